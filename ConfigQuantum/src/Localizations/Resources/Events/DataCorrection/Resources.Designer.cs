namespace ConfigQuantum.Localizations.Resources.Events.DataCorrection {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, используемый этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ConfigQuantum.Localizations.Resources.Events.DataCorrection.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Событие.
        /// </summary>
        internal static string _001 {
            get {
                return ResourceManager.GetString("001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Возможные манипуляции: вскрытие крышки.
        /// </summary>
        internal static string _002 {
            get {
                return ResourceManager.GetString("002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Возможные манипуляции: воздействие магнитом.
        /// </summary>
        internal static string _003 {
            get {
                return ResourceManager.GetString("003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ErrorRegister.
        /// </summary>
        internal static string _004 {
            get {
                return ResourceManager.GetString("004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отменить.
        /// </summary>
        internal static string _005 {
            get {
                return ResourceManager.GetString("005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Время.
        /// </summary>
        internal static string _006 {
            get {
                return ResourceManager.GetString("006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Условия свободного хода в запрещенном направлении.
        /// </summary>
        internal static string _007 {
            get {
                return ResourceManager.GetString("007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Превышение скорости вращения ротора.
        /// </summary>
        internal static string _008 {
            get {
                return ResourceManager.GetString("008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Реле на выходе.
        /// </summary>
        internal static string _009 {
            get {
                return ResourceManager.GetString("009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка часов реального времени.
        /// </summary>
        internal static string _010 {
            get {
                return ResourceManager.GetString("010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Энергия на первое число.
        /// </summary>
        internal static string _011 {
            get {
                return ResourceManager.GetString("011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Энергия на текущее число.
        /// </summary>
        internal static string _012 {
            get {
                return ResourceManager.GetString("012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Энергия (прямая сумма всех фаз).
        /// </summary>
        internal static string _013 {
            get {
                return ResourceManager.GetString("013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Энергия.
        /// </summary>
        internal static string _014 {
            get {
                return ResourceManager.GetString("014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Энергия 1 тарифа.
        /// </summary>
        internal static string _015 {
            get {
                return ResourceManager.GetString("015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Энергия 2 тарифа.
        /// </summary>
        internal static string _016 {
            get {
                return ResourceManager.GetString("016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Энергия 3 тарифа.
        /// </summary>
        internal static string _017 {
            get {
                return ResourceManager.GetString("017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Энергия 4 тарифа.
        /// </summary>
        internal static string _018 {
            get {
                return ResourceManager.GetString("018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Энергия фаза L1.
        /// </summary>
        internal static string _019 {
            get {
                return ResourceManager.GetString("019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Энергия фаза L2.
        /// </summary>
        internal static string _020 {
            get {
                return ResourceManager.GetString("020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Энергия фаза L3.
        /// </summary>
        internal static string _021 {
            get {
                return ResourceManager.GetString("021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Энергия фаза LР.
        /// </summary>
        internal static string _022 {
            get {
                return ResourceManager.GetString("022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тариф пробуждения.
        /// </summary>
        internal static string _023 {
            get {
                return ResourceManager.GetString("023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Превышено разрешённое время магнита.
        /// </summary>
        internal static string _024 {
            get {
                return ResourceManager.GetString("024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка чтения памяти.
        /// </summary>
        internal static string _025 {
            get {
                return ResourceManager.GetString("025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка записи памяти.
        /// </summary>
        internal static string _026 {
            get {
                return ResourceManager.GetString("026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на GMT5.
        /// </summary>
        internal static string _027 {
            get {
                return ResourceManager.GetString("027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на GMT4.
        /// </summary>
        internal static string _028 {
            get {
                return ResourceManager.GetString("028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на GMT3.
        /// </summary>
        internal static string _029 {
            get {
                return ResourceManager.GetString("029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на GMT2.
        /// </summary>
        internal static string _030 {
            get {
                return ResourceManager.GetString("030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на GMT1.
        /// </summary>
        internal static string _031 {
            get {
                return ResourceManager.GetString("031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на GMT0.
        /// </summary>
        internal static string _032 {
            get {
                return ResourceManager.GetString("032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на GMT+1.
        /// </summary>
        internal static string _033 {
            get {
                return ResourceManager.GetString("033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на GMT+2.
        /// </summary>
        internal static string _034 {
            get {
                return ResourceManager.GetString("034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на GMT+3.
        /// </summary>
        internal static string _035 {
            get {
                return ResourceManager.GetString("035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на GMT+4.
        /// </summary>
        internal static string _036 {
            get {
                return ResourceManager.GetString("036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на GMT+5.
        /// </summary>
        internal static string _037 {
            get {
                return ResourceManager.GetString("037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на GMT+6.
        /// </summary>
        internal static string _038 {
            get {
                return ResourceManager.GetString("038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на GMT+7.
        /// </summary>
        internal static string _039 {
            get {
                return ResourceManager.GetString("039", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на GMT+8.
        /// </summary>
        internal static string _040 {
            get {
                return ResourceManager.GetString("040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на GMT+9.
        /// </summary>
        internal static string _041 {
            get {
                return ResourceManager.GetString("041", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на GMT+10.
        /// </summary>
        internal static string _042 {
            get {
                return ResourceManager.GetString("042", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на GMT+11.
        /// </summary>
        internal static string _043 {
            get {
                return ResourceManager.GetString("043", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на GMT+12.
        /// </summary>
        internal static string _044 {
            get {
                return ResourceManager.GetString("044", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неисправность измерительной схемы фаза 1.
        /// </summary>
        internal static string _045 {
            get {
                return ResourceManager.GetString("045", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неисправность измерительной схемы фаза 2.
        /// </summary>
        internal static string _046 {
            get {
                return ResourceManager.GetString("046", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неисправность измерительной схемы фаза 3.
        /// </summary>
        internal static string _047 {
            get {
                return ResourceManager.GetString("047", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не подключена фаза 1.
        /// </summary>
        internal static string _048 {
            get {
                return ResourceManager.GetString("048", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не подключена фаза 2.
        /// </summary>
        internal static string _049 {
            get {
                return ResourceManager.GetString("049", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не подключена фаза 3.
        /// </summary>
        internal static string _050 {
            get {
                return ResourceManager.GetString("050", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изменены коэффициенты фазы 1.
        /// </summary>
        internal static string _051 {
            get {
                return ResourceManager.GetString("051", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изменены коэффициенты фазы 2.
        /// </summary>
        internal static string _052 {
            get {
                return ResourceManager.GetString("052", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изменены коэффициенты фазы 3.
        /// </summary>
        internal static string _053 {
            get {
                return ResourceManager.GetString("053", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия фаза 1 на первое число.
        /// </summary>
        internal static string _054 {
            get {
                return ResourceManager.GetString("054", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия фаза 2 на первое число.
        /// </summary>
        internal static string _055 {
            get {
                return ResourceManager.GetString("055", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия фаза 3 на первое число.
        /// </summary>
        internal static string _056 {
            get {
                return ResourceManager.GetString("056", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия фаза 1 на текущее число.
        /// </summary>
        internal static string _057 {
            get {
                return ResourceManager.GetString("057", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия фаза 2 на текущее число.
        /// </summary>
        internal static string _058 {
            get {
                return ResourceManager.GetString("058", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия фаза 3 на текущее число.
        /// </summary>
        internal static string _059 {
            get {
                return ResourceManager.GetString("059", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия фаза 1.
        /// </summary>
        internal static string _060 {
            get {
                return ResourceManager.GetString("060", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия фаза 2.
        /// </summary>
        internal static string _061 {
            get {
                return ResourceManager.GetString("061", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия фаза 3.
        /// </summary>
        internal static string _062 {
            get {
                return ResourceManager.GetString("062", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 1 тарифа фаза 1 на первое число.
        /// </summary>
        internal static string _063 {
            get {
                return ResourceManager.GetString("063", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 2 тарифа фаза 1 на первое число.
        /// </summary>
        internal static string _064 {
            get {
                return ResourceManager.GetString("064", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 3 тарифа фаза 1 на первое число.
        /// </summary>
        internal static string _065 {
            get {
                return ResourceManager.GetString("065", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 4 тарифа фаза 1 на первое число.
        /// </summary>
        internal static string _066 {
            get {
                return ResourceManager.GetString("066", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 1 тарифа фаза 2 на первое число.
        /// </summary>
        internal static string _067 {
            get {
                return ResourceManager.GetString("067", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 2 тарифа фаза 2 на первое число.
        /// </summary>
        internal static string _068 {
            get {
                return ResourceManager.GetString("068", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 3 тарифа фаза 2 на первое число.
        /// </summary>
        internal static string _069 {
            get {
                return ResourceManager.GetString("069", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 4 тарифа фаза 2 на первое число.
        /// </summary>
        internal static string _070 {
            get {
                return ResourceManager.GetString("070", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 1 тарифа фаза 1 на текущее число.
        /// </summary>
        internal static string _071 {
            get {
                return ResourceManager.GetString("071", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 2 тарифа фаза 1 на текущее число.
        /// </summary>
        internal static string _072 {
            get {
                return ResourceManager.GetString("072", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 3 тарифа фаза 1 на текущее число.
        /// </summary>
        internal static string _073 {
            get {
                return ResourceManager.GetString("073", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 4 тарифа фаза 1 на текущее число.
        /// </summary>
        internal static string _074 {
            get {
                return ResourceManager.GetString("074", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 1 тарифа фаза 2 на текущее число.
        /// </summary>
        internal static string _075 {
            get {
                return ResourceManager.GetString("075", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 2 тарифа фаза 2 на текущее число.
        /// </summary>
        internal static string _076 {
            get {
                return ResourceManager.GetString("076", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 3 тарифа фаза 2 на текущее число.
        /// </summary>
        internal static string _077 {
            get {
                return ResourceManager.GetString("077", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 4 тарифа фаза 2 на текущее число.
        /// </summary>
        internal static string _078 {
            get {
                return ResourceManager.GetString("078", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 1 тарифа фаза 3.
        /// </summary>
        internal static string _079 {
            get {
                return ResourceManager.GetString("079", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 2 тарифа фаза 3.
        /// </summary>
        internal static string _080 {
            get {
                return ResourceManager.GetString("080", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 3 тарифа фаза 3.
        /// </summary>
        internal static string _081 {
            get {
                return ResourceManager.GetString("081", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 4 тарифа фаза 3.
        /// </summary>
        internal static string _082 {
            get {
                return ResourceManager.GetString("082", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия фаза 1 на первое число.
        /// </summary>
        internal static string _083 {
            get {
                return ResourceManager.GetString("083", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия фаза 2 на первое число.
        /// </summary>
        internal static string _084 {
            get {
                return ResourceManager.GetString("084", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия фаза 3 на первое число.
        /// </summary>
        internal static string _085 {
            get {
                return ResourceManager.GetString("085", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия фаза 1 на текущее число.
        /// </summary>
        internal static string _086 {
            get {
                return ResourceManager.GetString("086", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия фаза 2 на текущее число.
        /// </summary>
        internal static string _087 {
            get {
                return ResourceManager.GetString("087", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия фаза 3 на текущее число.
        /// </summary>
        internal static string _088 {
            get {
                return ResourceManager.GetString("088", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия фаза 1.
        /// </summary>
        internal static string _089 {
            get {
                return ResourceManager.GetString("089", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия фаза 2.
        /// </summary>
        internal static string _090 {
            get {
                return ResourceManager.GetString("090", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия фаза 3.
        /// </summary>
        internal static string _091 {
            get {
                return ResourceManager.GetString("091", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 1 тарифа фаза 1 на первое число.
        /// </summary>
        internal static string _092 {
            get {
                return ResourceManager.GetString("092", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 2 тарифа фаза 1 на первое число.
        /// </summary>
        internal static string _093 {
            get {
                return ResourceManager.GetString("093", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 3 тарифа фаза 1 на первое число.
        /// </summary>
        internal static string _094 {
            get {
                return ResourceManager.GetString("094", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 4 тарифа фаза 1 на первое число.
        /// </summary>
        internal static string _095 {
            get {
                return ResourceManager.GetString("095", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 1 тарифа фаза 2 на первое число.
        /// </summary>
        internal static string _096 {
            get {
                return ResourceManager.GetString("096", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 2 тарифа фаза 2 на первое число.
        /// </summary>
        internal static string _097 {
            get {
                return ResourceManager.GetString("097", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 3 тарифа фаза 2 на первое число.
        /// </summary>
        internal static string _098 {
            get {
                return ResourceManager.GetString("098", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 4 тарифа фаза 2 на первое число.
        /// </summary>
        internal static string _099 {
            get {
                return ResourceManager.GetString("099", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 1 тарифа фаза 1 на текущее число.
        /// </summary>
        internal static string _100 {
            get {
                return ResourceManager.GetString("100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 2 тарифа фаза 1 на текущее число.
        /// </summary>
        internal static string _101 {
            get {
                return ResourceManager.GetString("101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 3 тарифа фаза 1 на текущее число.
        /// </summary>
        internal static string _102 {
            get {
                return ResourceManager.GetString("102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 4 тарифа фаза 1 на текущее число.
        /// </summary>
        internal static string _103 {
            get {
                return ResourceManager.GetString("103", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 1 тарифа фаза 2 на текущее число.
        /// </summary>
        internal static string _104 {
            get {
                return ResourceManager.GetString("104", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 2 тарифа фаза 2 на текущее число.
        /// </summary>
        internal static string _105 {
            get {
                return ResourceManager.GetString("105", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 3 тарифа фаза 2 на текущее число.
        /// </summary>
        internal static string _106 {
            get {
                return ResourceManager.GetString("106", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 4 тарифа фаза 2 на текущее число.
        /// </summary>
        internal static string _107 {
            get {
                return ResourceManager.GetString("107", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 1 тарифа фаза 3.
        /// </summary>
        internal static string _108 {
            get {
                return ResourceManager.GetString("108", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 2 тарифа фаза 3.
        /// </summary>
        internal static string _109 {
            get {
                return ResourceManager.GetString("109", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 3 тарифа фаза 3.
        /// </summary>
        internal static string _110 {
            get {
                return ResourceManager.GetString("110", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обратно зафиксированая энергия 4 тарифа фаза 3.
        /// </summary>
        internal static string _111 {
            get {
                return ResourceManager.GetString("111", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Время.
        /// </summary>
        internal static string _112 {
            get {
                return ResourceManager.GetString("112", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Значение до манипуляций.
        /// </summary>
        internal static string _113 {
            get {
                return ResourceManager.GetString("113", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Значение до использования датчиков движения.
        /// </summary>
        internal static string _114 {
            get {
                return ResourceManager.GetString("114", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Время.
        /// </summary>
        internal static string _115 {
            get {
                return ResourceManager.GetString("115", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Возможные манипуляции.
        /// </summary>
        internal static string _116 {
            get {
                return ResourceManager.GetString("116", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Абсолютные значения фазы 1.
        /// </summary>
        internal static string _117 {
            get {
                return ResourceManager.GetString("117", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Абсолютные значения фазы 2.
        /// </summary>
        internal static string _118 {
            get {
                return ResourceManager.GetString("118", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Абсолютные значения фазы 3.
        /// </summary>
        internal static string _119 {
            get {
                return ResourceManager.GetString("119", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сбоев караул сеть или ошибка NTP сеть.
        /// </summary>
        internal static string _120 {
            get {
                return ResourceManager.GetString("120", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сумма коррекции зимнего и летнего времени.
        /// </summary>
        internal static string _121 {
            get {
                return ResourceManager.GetString("121", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Значение угла.
        /// </summary>
        internal static string _122 {
            get {
                return ResourceManager.GetString("122", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Значение максимальной мощности.
        /// </summary>
        internal static string _123 {
            get {
                return ResourceManager.GetString("123", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Значение минимального напряжения.
        /// </summary>
        internal static string _124 {
            get {
                return ResourceManager.GetString("124", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Время.
        /// </summary>
        internal static string _125 {
            get {
                return ResourceManager.GetString("125", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Манипуляции: вскрытие крышки в выключенном состоянии.
        /// </summary>
        internal static string _126 {
            get {
                return ResourceManager.GetString("126", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Манипуляции: воздействие магнитом в выключенном состоянии.
        /// </summary>
        internal static string _127 {
            get {
                return ResourceManager.GetString("127", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Время.
        /// </summary>
        internal static string _128 {
            get {
                return ResourceManager.GetString("128", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Событие.
        /// </summary>
        internal static string _129 {
            get {
                return ResourceManager.GetString("129", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Интервал осреднения запроса интервала рассчитанных средних.
        /// </summary>
        internal static string _130 {
            get {
                return ResourceManager.GetString("130", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Интервал осреднения потребляемой мощности.
        /// </summary>
        internal static string _131 {
            get {
                return ResourceManager.GetString("131", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Время.
        /// </summary>
        internal static string _132 {
            get {
                return ResourceManager.GetString("132", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Событие.
        /// </summary>
        internal static string _133 {
            get {
                return ResourceManager.GetString("133", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Телефон.
        /// </summary>
        internal static string _134 {
            get {
                return ResourceManager.GetString("134", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Время.
        /// </summary>
        internal static string _135 {
            get {
                return ResourceManager.GetString("135", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Событие.
        /// </summary>
        internal static string _136 {
            get {
                return ResourceManager.GetString("136", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Причина.
        /// </summary>
        internal static string _137 {
            get {
                return ResourceManager.GetString("137", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Время.
        /// </summary>
        internal static string _138 {
            get {
                return ResourceManager.GetString("138", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка.
        /// </summary>
        internal static string _139 {
            get {
                return ResourceManager.GetString("139", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Время.
        /// </summary>
        internal static string _140 {
            get {
                return ResourceManager.GetString("140", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Аварии.
        /// </summary>
        internal static string _141 {
            get {
                return ResourceManager.GetString("141", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Время.
        /// </summary>
        internal static string _142 {
            get {
                return ResourceManager.GetString("142", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип события.
        /// </summary>
        internal static string _143 {
            get {
                return ResourceManager.GetString("143", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Счетчик Q2.
        /// </summary>
        internal static string _144 {
            get {
                return ResourceManager.GetString("144", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Окончание магнита.
        /// </summary>
        internal static string _145 {
            get {
                return ResourceManager.GetString("145", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отсутствие магнита.
        /// </summary>
        internal static string _146 {
            get {
                return ResourceManager.GetString("146", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка часов.
        /// </summary>
        internal static string _147 {
            get {
                return ResourceManager.GetString("147", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отсутствие третьего датчика движения.
        /// </summary>
        internal static string _148 {
            get {
                return ResourceManager.GetString("148", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выкл. из-за превышения температуры.
        /// </summary>
        internal static string _149 {
            get {
                return ResourceManager.GetString("149", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выкл. из-за обратного хода.
        /// </summary>
        internal static string _150 {
            get {
                return ResourceManager.GetString("150", resourceCulture);
            }
        }
    }
}

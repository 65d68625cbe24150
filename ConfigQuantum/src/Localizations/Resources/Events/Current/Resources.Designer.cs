namespace ConfigQuantum.Localizations.Resources.Events.Current {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ConfigQuantum.Localizations.Resources.Events.Current.Resources", typeof(Resources).Assembly);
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
        ///   Ищет локализованную строку, похожую на Время.
        /// </summary>
        internal static string _002 {
            get {
                return ResourceManager.GetString("002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Важное событие.
        /// </summary>
        internal static string _003 {
            get {
                return ResourceManager.GetString("003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не преобразовано.
        /// </summary>
        internal static string _004 {
            get {
                return ResourceManager.GetString("004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Состояние фаз.
        /// </summary>
        internal static string _005 {
            get {
                return ResourceManager.GetString("005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вкл.
        /// </summary>
        internal static string _006 {
            get {
                return ResourceManager.GetString("006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вкл.
        /// </summary>
        internal static string _007 {
            get {
                return ResourceManager.GetString("007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Вкл.
        /// </summary>
        internal static string _008 {
            get {
                return ResourceManager.GetString("008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выкл.
        /// </summary>
        internal static string _009 {
            get {
                return ResourceManager.GetString("009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выкл.
        /// </summary>
        internal static string _010 {
            get {
                return ResourceManager.GetString("010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выкл.
        /// </summary>
        internal static string _011 {
            get {
                return ResourceManager.GetString("011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Состояние фаз на последнем управлении.
        /// </summary>
        internal static string _012 {
            get {
                return ResourceManager.GetString("012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Состояние крышки клемм.
        /// </summary>
        internal static string _013 {
            get {
                return ResourceManager.GetString("013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Открыто.
        /// </summary>
        internal static string _014 {
            get {
                return ResourceManager.GetString("014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Закрыто.
        /// </summary>
        internal static string _015 {
            get {
                return ResourceManager.GetString("015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Завершить сеанс пользователя с кодом.
        /// </summary>
        internal static string _016 {
            get {
                return ResourceManager.GetString("016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Явное закрытие крышки клемм.
        /// </summary>
        internal static string _017 {
            get {
                return ResourceManager.GetString("017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка проверки пароля.
        /// </summary>
        internal static string _018 {
            get {
                return ResourceManager.GetString("018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Детскурсор программного прерывания.
        /// </summary>
        internal static string _019 {
            get {
                return ResourceManager.GetString("019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изменения даты, времени, DST, UTC перед датой программирования.
        /// </summary>
        internal static string _020 {
            get {
                return ResourceManager.GetString("020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка часов реального времени.
        /// </summary>
        internal static string _021 {
            get {
                return ResourceManager.GetString("021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неверная позиция указателяInput.
        /// </summary>
        internal static string _022 {
            get {
                return ResourceManager.GetString("022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Смены конфигурации.
        /// </summary>
        internal static string _023 {
            get {
                return ResourceManager.GetString("023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изменения в самоуправляемоститребований.
        /// </summary>
        internal static string _024 {
            get {
                return ResourceManager.GetString("024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка декодирования сообщения.
        /// </summary>
        internal static string _025 {
            get {
                return ResourceManager.GetString("025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Фаза L1.
        /// </summary>
        internal static string _026 {
            get {
                return ResourceManager.GetString("026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Фаза L2.
        /// </summary>
        internal static string _027 {
            get {
                return ResourceManager.GetString("027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Фаза L3.
        /// </summary>
        internal static string _028 {
            get {
                return ResourceManager.GetString("028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Фаза LP.
        /// </summary>
        internal static string _029 {
            get {
                return ResourceManager.GetString("029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Список фаз.
        /// </summary>
        internal static string _030 {
            get {
                return ResourceManager.GetString("030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на События.
        /// </summary>
        internal static string _031 {
            get {
                return ResourceManager.GetString("031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Все события.
        /// </summary>
        internal static string _032 {
            get {
                return ResourceManager.GetString("032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Важные события.
        /// </summary>
        internal static string _033 {
            get {
                return ResourceManager.GetString("033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Доп. события.
        /// </summary>
        internal static string _034 {
            get {
                return ResourceManager.GetString("034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Экспорт.
        /// </summary>
        internal static string _035 {
            get {
                return ResourceManager.GetString("035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отменить.
        /// </summary>
        internal static string _036 {
            get {
                return ResourceManager.GetString("036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ErrorRegister.
        /// </summary>
        internal static string _037 {
            get {
                return ResourceManager.GetString("037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Id.
        /// </summary>
        internal static string _038 {
            get {
                return ResourceManager.GetString("038", resourceCulture);
            }
        }
    }
}

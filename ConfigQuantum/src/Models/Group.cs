using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using Gurux.DLMS.Enums;
using Connection.Enums;

namespace ConfigQuantum.Models
{
    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class Group
    {
        //Название группы.
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string Text { get; set; }

        //Иконка
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string Icon { get; set; }

        //Список с дочерними элементами.
        [XmlArray(Form = XmlSchemaForm.Unqualified)]
        [XmlArrayItem("Item", typeof(Item), Form = XmlSchemaForm.Unqualified, IsNullable = false)]
        public Item[] Items { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public VisibleSettings VisibleSettings{ get; set; }
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class VisibleSettings
    {
        // Глобальные настройки для всех страниц, Если установлен null,
        // значит эта настройка не важна, иначе установить view в true или false
        
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public Authentication? Authentication { get; set; }
        
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int? OnePhaseVersion { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)] 
        public int? OnePhaseEndVersion { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int? ThreePhaseVersion { get; set; }
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int? ThreePhaseEndVersion { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool? NeedRelay { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool? NeedDisplay { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public bool? NeedFactoryMode { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public MeterType? MeterType { get; set; }

    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class Item
    {
        //Название подгруппы либо страницы.
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string Text { get; set; }

        //Если имеет значение null, значит это подгруппа, в противном случае класс страницы
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string View { get; set; }

        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public VisibleSettings VisibleSettings { get; set; }

        /// <summary>
        /// Загружает файл групп.
        /// </summary>
        /// <returns></returns>
        public static Groups Load(Stream inputStream)
        {
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(Groups));
                return (Groups)xmlSerializer.Deserialize(inputStream);
            }
            finally
            {
                inputStream.Close();
            }

        }
    }
}

// Stand-in for the DLMS library: a list of COSEM objects, loadable from an association table.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Gurux.DLMS.Objects
{
    public class GXDLMSObjectCollection : List<GXDLMSObject>
    {
        public GXDLMSObject FindByLN(Gurux.DLMS.Enums.ObjectType type, string ln) =>
            this.FirstOrDefault(x => x.ObjectType == type && x.LogicalName == ln);

        /// <summary>
        /// Adds the objects of an association table to target:
        /// &lt;Objects&gt;&lt;GXDLMSRegister&gt;&lt;LN&gt;..&lt;/LN&gt;&lt;Scaler&gt;0.01&lt;/Scaler&gt;&lt;Unit&gt;27&lt;/Unit&gt;&lt;/GXDLMSRegister&gt;...
        /// The element name is the class name. A null stream loads nothing.
        /// </summary>
        public static void Load(Stream stream, GXDLMSObjectCollection target)
        {
            if (stream == null)
                return;
            foreach (XElement element in XDocument.Load(stream).Root.Elements())
            {
                Type type = typeof(GXDLMSObject).Assembly.GetType(typeof(GXDLMSObject).Namespace + "." + element.Name.LocalName);
                if (type == null || !typeof(GXDLMSObject).IsAssignableFrom(type))
                    throw new InvalidDataException("Unknown object " + element.Name.LocalName + ".");
                GXDLMSObject obj = (GXDLMSObject)Activator.CreateInstance(type);
                obj.LogicalName = (string)element.Element("LN");
                if (obj is GXDLMSRegister register)
                {
                    string scaler = (string)element.Element("Scaler");
                    if (scaler != null)
                        register.Scaler = double.Parse(scaler, CultureInfo.InvariantCulture);
                    register.Unit = (int?)element.Element("Unit") ?? 0;
                }
                target.Add(obj);
            }
        }
    }
}

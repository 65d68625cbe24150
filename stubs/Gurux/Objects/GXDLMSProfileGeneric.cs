// Stand-in for the DLMS library: Profile generic (class 7).
using System.Collections.Generic;
using System.Linq;
using Gurux.DLMS.Enums;

namespace Gurux.DLMS.Objects
{
    public class GXDLMSProfileGeneric : GXDLMSObject
    {
        public GXDLMSProfileGeneric() : this(null)
        {
        }

        public GXDLMSProfileGeneric(string ln) : base(ObjectType.ProfileGeneric, ln)
        {
        }

        /// <summary>Rows of the buffer (attribute 2), one cell per capture object.</summary>
        public List<object[]> Buffer { get; set; } = new List<object[]>();

        /// <summary>Captured objects (attribute 3).</summary>
        public List<GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject>> CaptureObjects { get; set; } = new List<GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject>>();

        /// <summary>Capture period in seconds (attribute 4).</summary>
        public uint CapturePeriod { get; set; }

        /// <summary>Column of each captured logical name; a name captured twice keeps its first column.</summary>
        public Dictionary<string, int> DictCaptureObjects
        {
            get
            {
                Dictionary<string, int> columns = new Dictionary<string, int>();
                for (int i = 0; i < CaptureObjects.Count; i++)
                {
                    string ln = CaptureObjects[i].Key?.LogicalName;
                    if (ln != null && !columns.ContainsKey(ln))
                        columns.Add(ln, i);
                }
                return columns;
            }
        }

        public override object GetValue(int index)
        {
            switch (index)
            {
                case 2: return Buffer.Cast<object>().ToArray();
                case 3: return CaptureObjects.Select(x => (object)CaptureToWire(x.Key, x.Value)).ToArray();
                case 4: return CapturePeriod;
                // Attributes 5 to 8 of a COSEM profile generic (sort method, sort object, entries
                // in use and profile entries) throw here. Reads always give the whole buffer, with
                // no selective access by range or entry.
                default: return base.GetValue(index);
            }
        }

        public override void SetValue(int index, object value)
        {
            switch (index)
            {
                case 2:
                    Buffer = ((object[])value ?? new object[0]).Cast<object[]>().ToList();
                    break;
                case 3:
                    CaptureObjects = ((object[])value ?? new object[0]).Select(CaptureFromWire)
                        .Select(x => new GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject>(x.Key, x.Value)).ToList();
                    break;
                case 4:
                    CapturePeriod = System.Convert.ToUInt32(value);
                    break;
                default:
                    base.SetValue(index, value);
                    break;
            }
        }
    }
}

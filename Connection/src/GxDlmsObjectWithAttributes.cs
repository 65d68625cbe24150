/*
 * Describes what one read job should fetch from a DLMS object. Each job holds the object and an
 * ordered list of attribute requests, and each request carries its own retry count, optional time
 * range, callback and error flags. The device's read loop walks these requests in list order.
 */
using Gurux.DLMS.Objects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Connection
{
    public class GxDlmsObjectRead
    {
        public GXDLMSObject GxObject { get; }
        public List<GxAttributesRead> Attributes { get; }
        /// <summary>
        /// By default the job has one request for attribute 2 with three tries. For example, new
        /// GxDlmsObjectRead(obj) reads only attribute 2.
        /// </summary>
        public GxDlmsObjectRead(GXDLMSObject gxObject, int attribute = 2, int tryCount = 3)
        {
            GxObject = gxObject;
            Attributes = new List<GxAttributesRead> { new GxAttributesRead(attribute, tryCount) };
        }
        public GxDlmsObjectRead(GXDLMSObject gxObject, int[] arrayInt, int tryCount = 3)
        {
            GxObject = gxObject;
            // Builds one request per array entry, in array order, all sharing tryCount. An empty
            // array gives an empty list, so nothing is read for the object.
            Attributes = arrayInt.Select(x => new GxAttributesRead(x, tryCount)).ToList();
        }
        public GxDlmsObjectRead(GXDLMSObject gxObject, int attribute, DateTime dtBegin, DateTime dtEnd, int tryCount = 3)
        {
            GxObject = gxObject;
            Attributes = new List<GxAttributesRead> { new GxAttributesRead(attribute, tryCount, dtBegin, dtEnd) };
        }
        public GxDlmsObjectRead(GXDLMSObject gxObject, List<GxAttributesRead> attributes)
        {
            GxObject = gxObject;
            // The caller's list is stored by reference, so changes the caller makes later are seen
            // by the reader.
            Attributes = attributes;
        }
    }
    public class GxAttributesRead
    {
        /// <summary>
        /// The device invokes this only after a successful read of a non-profile object.
        /// </summary>
        public Action DoAfterRead;
        public int TryCount { get; }
        public int Attribute { get; }
        public DateTime? BeginDt { get; }
        public DateTime? EndDt { get; }
        /// <summary>
        /// When true, a register's scaler is taken from the cache or read as attribute 3 before its
        /// value.
        /// </summary>
        public bool ReadScaler = true;
        /// <summary>
        /// When false, a failed read is skipped instead of ending the whole job.
        /// </summary>
        public bool ThrowException = true;
        public GxAttributesRead(int attribute, int tryCount = 3, DateTime? startDt = null, DateTime? stopDt = null)
        {
            Attribute = attribute;
            BeginDt = startDt;
            EndDt = stopDt;
            TryCount = tryCount;
        }
    }
}

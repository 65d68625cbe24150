using Gurux.DLMS.Objects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Connection
{
    /// <summary>
    /// Groups one object with the attributes to write, or holds a custom action that replaces the
    /// attribute writes; each constructor gives every attribute the same retry count.
    /// </summary>
    public class GxDlmsObjectWrite
    {
        public GXDLMSObject GxObject { get; }
        /// <summary>
        /// Null for a custom action.
        /// </summary>
        public List<GxAttributeWrite> Attributes { get; }
        /// <summary>
        /// Null for attribute writes.
        /// </summary>
        public WriteCustomAction WriteCustomAction { get; }

        public GxDlmsObjectWrite(GXDLMSObject gxObject, int attribute, int tryCount = 3)
        {
            GxObject = gxObject;
            Attributes = new List<GxAttributeWrite> { new GxAttributeWrite(attribute, tryCount) };
        }
        public GxDlmsObjectWrite(GXDLMSObject gxObject, int[] arrayInt, int tryCount = 3)
        {
            GxObject = gxObject;
            Attributes = arrayInt.Select(x => new GxAttributeWrite(x, tryCount)).ToList();
        }
        public GxDlmsObjectWrite(GXDLMSObject gxObject, List<GxAttributeWrite> attributes)
        {
            GxObject = gxObject;
            Attributes = attributes;
        }
        public GxDlmsObjectWrite(Action customAction, Action actionAfterWrite = null)
        {
            WriteCustomAction = new WriteCustomAction(customAction, actionAfterWrite);
        }
    }

    /// <summary>
    /// A write done by the caller's own code instead of attribute writes, with an optional action
    /// run after it.
    /// </summary>
    public class WriteCustomAction
    {
        public Action CustomAction { get; }
        public Action ActionAfterWrite { get; private set; }

        public WriteCustomAction(Action customAction, Action actionAfterWrite)
        {
            CustomAction = customAction;
            ActionAfterWrite = actionAfterWrite;
        }

        public void SetActionAfterWrite(Action actionAfterWrite)
        {
            ActionAfterWrite = actionAfterWrite;
        }
    }

    /// <summary>
    /// Settings for writing one attribute; the attribute is read back after the write.
    /// </summary>
    public class GxAttributeWrite
    {
        public Action DoAfterWrite;
        public int TryCount { get; }
        public int Attribute { get; }

        public GxAttributeWrite(int attribute, int tryCount)
        {
            Attribute = attribute;
            TryCount = tryCount;
        }
    }

    /// <summary>
    /// A method call with its parameter; Attribute is read back afterwards only when positive.
    /// </summary>
    public class GxAttributeMethod : GxAttributeWrite
    {
        public int Method { get; }
        public object Value { get; }

        public GxAttributeMethod(int method, object value, int attribute, int tryCount) : base(attribute, tryCount)
        {
            Method = method;
            Value = value;
        }
    }

    /// <summary>
    /// Calls one method of an object; by default with the parameter (sbyte)0 and no read-back.
    /// </summary>
    public class GxDlmsObjectMethod : GxDlmsObjectWrite
    {
        public GxDlmsObjectMethod(GXDLMSObject gxObject, int method, object value = null, int attribute = -1, int tryCount = 3)
            : base(gxObject, new List<GxAttributeWrite> { new GxAttributeMethod(method, value ?? (sbyte)0, attribute, tryCount) })
        {
        }
    }
}

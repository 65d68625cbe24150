/*
 * Callback signatures for progress counts, traced messages with raw bytes and an error flag
 * defaulting to false, DeviceState changes, and indexed object reads.
 */
using Gurux.DLMS.Objects;

namespace Connection
{
    public delegate void ProgressEventHandler(object sender, string description, int current, int maximium);
    public delegate void MessageTraceEventHandler(GXDLMSDevice sender, string trace, byte[] data, bool isError = false);
    public delegate void StatusEventHandler(object sender, DeviceState status);
    public delegate void ReadEventHandler(GXDLMSObject sender, int index);
}

/*
 * Contract for manufacturer-specific handling: Read takes an object, columns, attribute and
 * communicator and returns a bool; Refresh returns a profile's capture-object pairs.
 */
using System.Collections.Generic;
using Gurux.DLMS.Objects;
using Gurux.DLMS;

namespace Connection
{
    public interface IGXManufacturerExtension
    {
        bool Read(object sender, GXDLMSObject item
                  , GXDLMSObjectCollection columns, int attribute, GXDLMSCommunicator comm);

        List<GXKeyValuePair<GXDLMSObject, GXDLMSCaptureObject>> Refresh(GXDLMSProfileGeneric item
            , GXDLMSCommunicator comm);
    }
}

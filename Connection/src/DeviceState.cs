/*
 * Connection states: Connected is 16, set apart from the activity values 0 to 6.
 */
namespace Connection
{
    public enum DeviceState
    {
        None = 0,
        Initialized = 1,
        Connecting = 2,
        Disconnecting = 3,
        Reading = 4,
        Writing = 5,
        Aborting = 6,
        Connected = 16
    }
}

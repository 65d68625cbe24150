/*
 * Two transport kinds, Serial and Net, with implicit values 0 and 1.
 */
namespace Connection.Enums
{
    public enum MediaType
    {
        Serial,
        Net
    }
}

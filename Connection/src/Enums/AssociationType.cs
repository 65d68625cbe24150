/*
 * Association kinds, each a distinct multiple of 0x10 from 0x10 to 0x30.
 */
namespace Connection.Enums
{
    public enum AssociationType
    {
        Public = 0x10,
        Read = 0x20,
        Configurator = 0x30
    }
}

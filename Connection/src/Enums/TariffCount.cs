/*
 * Byte-backed tariff counts whose values equal the count itself, four or eight.
 */
namespace Connection.Enums
{
    public enum TariffCount : byte
    {
        Four = 4,
        Eight = 8,
    }
}

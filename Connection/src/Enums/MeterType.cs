/*
 * Meter phase kind; SinglePhase is 0, so it is the default.
 */
namespace Connection.Enums
{
    public enum MeterType
    {
        SinglePhase,
        PolyPhase
    }
}

/*
 * Meter model identifiers; Unknown takes the implicit value 0, so a default or unset model reads
 * as Unknown.
 */
namespace Connection.Enums
{
    public enum MeterModel
    {
        Unknown,
        ST10009W,
        ST10009W2,
        ST10009D,
        ST10009C,
        ST200012W,
        ST200012W2,
        ST200012D,
        ST200012C,
        ST200012W_ST,
        ST200012W2_ST,
        ST101D,
        ST101C,
        ST301D,
        ST301C,
        ST302D,
        ST303D
    }
}

namespace Connection.Enums
{
    /// <summary>
    /// Access levels passed as retry counts to reads and writes; Advanced gives the same three
    /// tries the other views pass as a literal.
    /// </summary>
    public enum MeterAccessLevel
    {
        Advanced = 3
    }
}

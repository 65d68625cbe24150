namespace ConfigQuantum.Views
{
    /// <summary>
    /// Event codes a screen treats specially.
    /// </summary>
    public enum EventCode : uint
    {
        /// <summary>
        /// Data correction log: manipulation from outside; its record also captures the time as
        /// it was before ("value before manipulation", key "113" of the data correction texts).
        /// </summary>
        ExternalDataCorruption = 113
    }
}

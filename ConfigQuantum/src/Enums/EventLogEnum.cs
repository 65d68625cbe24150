namespace ConfigQuantum.Enums
{
    /// <summary>
    ///     Перечисление с полями групп событий. Используется при чтении архивов событий.
    /// </summary>
    public enum EventLogEnum
    {
        /// <summary>
        /// Twelve groups numbered 0 to 11 in declaration order; inserting one shifts those after
        /// it.
        /// </summary>
        AccessControl,
        Current,
        DataCorrection,
        ExternalInfluences,
        LoadRelayBlockerControl,
        NetworkQualityParameters,
        PowerControl,
        PowerOnOff,
        TimeCorrection,
        SelfDiagnosis,
        Tangent,
        Voltage
    }
}

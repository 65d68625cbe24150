namespace ConfigQuantum.Enums
{
    /// <summary>
    ///     Перечисление с полями энергии и мощности. Используется для графиков.
    /// </summary>
    public enum EnergyPowerSelectEnum
    {
        /// <summary>
        /// Energy is 0 and Power is 1, set by declaration order.
        /// </summary>
        Energy,
        Power
    }
}

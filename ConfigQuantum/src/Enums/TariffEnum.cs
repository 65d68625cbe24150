namespace ConfigQuantum.Enums
{
    /// <summary>
    ///     Перечисление с полями тарифов. Используется для графиков.
    /// </summary>
    public enum TariffEnum
    {
        /// <summary>
        /// Sum is 0, so Tariff1 to Tariff4 have the values 1 to 4.
        /// </summary>
        Sum,
        Tariff1,
        Tariff2,
        Tariff3,
        Tariff4
    }
}

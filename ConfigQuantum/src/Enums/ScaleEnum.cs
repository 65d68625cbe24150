namespace ConfigQuantum.Enums
{
    /// <summary>
    ///     Перечисление с полями единых размерностей. Используется при чтении итоговых значений по тарифам.
    /// </summary>
    public enum ScaleEnum
    {
        /// <summary>
        /// Members are numbered 0 to 2 in declaration order, so reordering changes them.
        /// </summary>
        NoScale,
        Kilo,
        Mega
    }
}

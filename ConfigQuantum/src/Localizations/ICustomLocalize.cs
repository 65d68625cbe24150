namespace ConfigQuantum.Localizations
{
    /// <summary>
    ///     Интерфейс локализации объекта.
    /// </summary>
    interface ICustomLocalize
    {
        /// <summary>
        ///     Локализация объекта.
        /// </summary>
        /// <param name="obj">Объект</param>
        object Localize(object obj);
    }
}

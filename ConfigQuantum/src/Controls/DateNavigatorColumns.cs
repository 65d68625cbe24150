namespace ConfigQuantum.Controls
{
    /// <summary>
    /// Column order of the day profile table (tariff switch points) in TariffScheduleView.
    /// </summary>
    public enum EDayProfileInfo
    {
        Time = 0,
        Tariff = 1
    }

    /// <summary>
    /// Column order of the week profile table: the week name, then Monday to Sunday.
    /// </summary>
    public enum EWeekProfileInfo
    {
        WeekName = 0,
        Day1 = 1,
        Day2 = 2,
        Day3 = 3,
        Day4 = 4,
        Day5 = 5,
        Day6 = 6,
        Day7 = 7
    }

    /// <summary>
    /// Column order of the season profile table.
    /// </summary>
    public enum ESeasonProfileInfo
    {
        SeasonName = 0,
        Time = 1,
        WeekName = 2
    }

    /// <summary>
    /// Column order of the special days table.
    /// </summary>
    public enum ESpecialDaysInfo
    {
        Date = 0,
        DayProfile = 1
    }
}

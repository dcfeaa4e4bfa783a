using Alvimex.Comm;
using System;

public static class SummaryPeriodExtensions
{
    /// <summary>
    /// The first moment of the period: today, this week (from Monday), this month, this year;
    /// All has no start.
    /// </summary>
    public static DateTime ToBeginTime(this SummaryPeriod period)
    {
        DateTime today = DateTime.Today;
        switch (period)
        {
            case SummaryPeriod.Today: return today;
            case SummaryPeriod.ThisWeek: return today.AddDays(-(((int)today.DayOfWeek + 6) % 7));
            case SummaryPeriod.ThisMonth: return new DateTime(today.Year, today.Month, 1);
            case SummaryPeriod.ThisYear: return new DateTime(today.Year, 1, 1);
            default: return DateTime.MinValue;
        }
    }
}

/*
 * Gives the time left until the next UTC midnight; at 23:00 UTC that is one hour.
 */
using System;

public static class DateTimeUTCData
{
    public static TimeSpan GetTimeSpanToNextDay()
    {
        return DateTime.UtcNow.Date.AddDays(1) - DateTime.UtcNow;
    }
}

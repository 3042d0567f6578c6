using System;

public static class DateTimeUTCData
{
    public static TimeSpan GetTimeSpanToNexDay()
    {
        return DateTime.UtcNow.Date.AddDays(1) - DateTime.UtcNow;
    }
}

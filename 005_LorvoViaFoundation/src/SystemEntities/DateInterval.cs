namespace LorvoVia.Foundation.SystemEntities
{ 
    /// <summary>
    /// Date: 16 April 2021 Interval for DateDifference
    /// </summary>
    public enum DateInterval
        {
            /// <summary>
            /// Year
            /// </summary>
            Year = 0,
            /// <summary>
            /// Month
            /// </summary>
            Month = 1,
            /// <summary>
            /// WeekDay
            /// </summary>
            Weekday = 2,
            /// <summary>
            /// Day
            /// </summary>
            Day = 3,
            /// <summary>
            /// Hour
            /// </summary>
            Hour = 4,
            /// <summary>
            /// Minute
            /// </summary>
            Minute = 5,
            /// <summary>
            /// Second
            /// </summary>
            Second = 6
        }
}

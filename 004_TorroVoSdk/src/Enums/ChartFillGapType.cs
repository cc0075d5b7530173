/*
 * Enumerates ways to fill gaps in chart data: fixed week, month or year ranges, or general gap
 * filling by dates or months. Unknown is zero.
 */
namespace TorroVo.Sdk.Enums
{
    public enum ChartFillGapType
    {
        Unknown = 0,
        ThisWeekDates = 1,
        LastWeekDates = 2,
        NextWeekDates = 3,
        ThisMonthDates = 4,
        LastMonthDates = 5,
        NextMonthDates = 6,
        FillGapsDates = 7,
        ThisYearMonths = 8,
        LastYearMonths = 9,
        NextYearMonths = 10,
        FillGapsMonths = 11
    }
}

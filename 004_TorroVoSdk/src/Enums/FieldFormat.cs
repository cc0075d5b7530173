using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities.Charts
{
    /// <summary>
    /// Period formats of a chart category field (CategoryConfiguration.FieldFormat). They are the
    /// group-by formats of the chart query, so the numbers are GroupByFieldFormat's.
    /// </summary>
    public enum FieldFormat
    {
        PeriodMonth = GroupByFieldFormat.Month,
        PeriodYear = GroupByFieldFormat.Year
    }
}

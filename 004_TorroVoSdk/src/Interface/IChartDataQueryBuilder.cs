/*
 * Builds a chart's data query from the request, configuration, data view and chart type, and
 * returns a drill-through query through the out parameter.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.SystemEntities.Charts;

namespace TorroVo.Sdk.Interface
{
    public interface IChartDataQueryBuilder
    {
        DataQuery BuildQuery(ChartRequest request, ChartConfiguration config, PublishedDataView dataView, out DataQuery drillThroughQuery, ChartResponse response, ChartType chartType);
    }
}

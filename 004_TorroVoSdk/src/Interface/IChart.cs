/*
 * Declares chart rendering over a typed data list; T must implement IBusinessData and have a
 * parameterless constructor.
 */
using System.Collections.Generic;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.SystemEntities.Charts;
using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.Interface
{
    public interface IChart
    {
        ChartBase Render<T>(ChartConfiguration config, IUserSetting setting, List<T> data, FieldInfoDictionary fieldsInformation) where T : IBusinessData, new();
    }
}

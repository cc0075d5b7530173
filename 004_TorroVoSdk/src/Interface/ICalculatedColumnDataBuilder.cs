/*
 * Declares evaluation of published data view columns against a list of business data records, with
 * no return value.
 */
using System.Collections.Generic;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Interface for calculated column
    /// </summary>
    public interface ICalculatedColumnDataBuilder
    {
        void Evaluate(List<PublishedDataViewColumn> columns, List<BusinessData> collection);
    }
}

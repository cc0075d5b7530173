/*
 * Declares one call that runs a data query to fetch medication records.
 */
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceResponse;

namespace TorroVo.Sdk.Interface
{
    public interface IMedicationDataManager
    {
        BusinessDataCollectionResponse RetrieveMedications(DataQuery dataQuery);
    }
}

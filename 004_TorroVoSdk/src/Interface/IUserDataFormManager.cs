/*
 * Returns the DataFormDisplay described by a RetrieveDataFormDisplayRequest through one Retrieve
 * method.
 */
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;

namespace TorroVo.Sdk.Interface
{
    public interface IUserDataFormManager
    {
        DataFormDisplay Retrieve(RetrieveDataFormDisplayRequest request);
    }
}

/*
 * Adds no members to the base service response, so saving answers reports only the inherited
 * state.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [Serializable]
    [DataContract]
    public class SaveAnswersResponse : BaseServiceResponse
    {
        public SaveAnswersResponse()
        {

        }
    }
}

/*
 * Returns duplicate records as BusinessDataJson items together with a list of field labels, on top
 * of the base service response state.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [Serializable]
    [DataContract]
    public class FindDuplicateResponse : BaseServiceResponse
    {
        [DataMember]
        public List<BusinessDataJson> Duplicates { get; set; }

        [DataMember]
        public List<FieldLabel> Fields { get; set; }
    }
}

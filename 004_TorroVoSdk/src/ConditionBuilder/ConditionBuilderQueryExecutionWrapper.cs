/*
 * Pairs a saved user data view id with the Guid ids of its selected columns, keyed userDataViewId
 * and columns in JSON.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ConditionBuilder
{
    [DataContract]
    public class ConditionBuilderQueryExecutionWrapper
    {
        [JsonProperty("userDataViewId")]
        [DataMember]
        public Guid UserDataViewId { get; set; }

        [JsonProperty("columns")]
        [DataMember]
        public Guid[] Columns { get; set; }
    }
}

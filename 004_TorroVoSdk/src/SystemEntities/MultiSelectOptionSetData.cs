/*
 * Data-contract item for one chosen option: its value, its text and an optional Id.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class MultiSelectOptionSetData
    {
        [DataMember]
        public Guid? Id { get; set; }
        [DataMember]
        public int OptionSetValue { get; set; }
        [DataMember]
        public string OptionSetText { get; set; }
        /// <summary>
        /// Checked has no DataMember, so DataContractSerializer leaves it out.
        /// </summary>
        public bool Checked { get; set; }
    }
}

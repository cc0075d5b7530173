/*
 * Two serializable data contracts carry a default lookup selection as a Guid value with its
 * display text; the multi-lookup form also carries the business object's name and icon.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    public class LookupDefaultValue
    {
        [DataMember]
        public Guid Value { get; set; }
        [DataMember]
        public string Text { get; set; }
    }

    [Serializable]
    [DataContract]
    public class MultiLookupDefaultValue
    {
        [DataMember]
        public Guid Value { get; set; }
        [DataMember]
        public string Text { get; set; }
        [DataMember]
        public string BusinessObjectName { get; set; }
        [DataMember]
        public string BusinessObjectIcon { get; set; }
    }
}

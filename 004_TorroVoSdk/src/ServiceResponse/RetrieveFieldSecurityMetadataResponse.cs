/*
 * Returns field-level security records for one profile, named by ProfileName and ProfileId, with a
 * read-only flag. The collection starts empty, so callers can add records without a null check.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class RetrieveFieldSecurityMetadataResponse : BaseServiceResponse
    {
        public RetrieveFieldSecurityMetadataResponse()
        {
            Collection = new List<SystemEntities.FieldLevelSecurityRecord>();
        }

        [DataMember]
        public string ProfileName { get; set; }
        [DataMember]
        public Guid ProfileId { get; set; }
        [DataMember]
        public bool IsReadOnly { get; set; }

        [DataMember]
        public List<SystemEntities.FieldLevelSecurityRecord> Collection { get; set; }
    }
}

/*
 * Serializable record tying a field name and its alias to a business object and the table alias it
 * is queried under.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using System.Runtime.Serialization;

    [DataContract]
    public class FieldTableAlias
    {
        [DataMember]
        public string BusinessObjectName { get; set; }

        [DataMember]
        public string TableAlias { get; set; }

        [DataMember]
        public string FieldAlias { get; set; }

        [DataMember]
        public string FieldName { get; set; }

    }
}

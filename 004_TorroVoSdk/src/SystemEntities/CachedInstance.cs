/*
 * Abstract base for cached copies of business records, holding the object name, key name, ids and
 * logical name. Subclasses supply the queries, the setting of field values and the conversion back
 * to BusinessData.
 */
using TorroVo.Sdk.Helpers;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Extensions;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract()]
    public abstract class CachedInstance
    {
        /// <summary>
        /// These members are internal abstract, so a concrete subclass can only be written inside
        /// this assembly.
        /// </summary>
        internal abstract DataQuery RetrieveByIdQuery(Guid id);
        internal abstract DataQuery RetrieveMultipleQuery(bool includeInactive);
        internal abstract void SetValue(string field, object value);
        public abstract T ToBusinessData<T>() where T : BusinessData, new();

        /// <summary>
        /// The private constructor forces subclasses through the protected one, which also starts
        /// LogicalName equal to businessObjectName.
        /// </summary>
        private CachedInstance() { }
        protected CachedInstance(string businessObjectName, string primaryKeyName)
        {
            this.BusinessObjectName = businessObjectName;
            this.PrimaryKeyName = primaryKeyName;
            this.LogicalName = businessObjectName;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BusinessObjectName { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrimaryKeyName { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Guid DataId { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Guid? Id { get; set; }

        /// <summary>
        /// XmlIgnore leaves this member out of XmlSerializer output, while DataMember keeps it for
        /// data-contract serialization.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [XmlIgnore()]
        public string LogicalName { get; set; }

        internal virtual Guid? GetIdValue(string fieldName)
        {
            return null;
        }

        /// <summary>
        /// Returns null for null. Values that TypeHelper classes as Text are parsed with the ToGuid
        /// string extension. Anything else is unboxed as Guid?, which works for a boxed Guid and
        /// throws InvalidCastException for other types.
        /// </summary>
        protected Guid? ToGuid(object value)
        {
            if (value == null) return null;
            if (TypeHelper.GetType(value) == DataType.Text)
            {
                return value.ToString().ToGuid();
            }
            return (Guid?)value;
        }
    }
}

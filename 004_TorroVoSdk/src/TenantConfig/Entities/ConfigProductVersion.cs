/*
 * Maps a product-version record onto the "productversion" table through the BusinessData base.
 * Each typed property reads and writes the base record under a field key, and both query builders
 * select the columns listed in GetFields. RetriveByIdQuery narrows the result to one primary key
 * value, while RetriveMultipleQuery applies no filter. SetCoreValues only stamps timestamps during
 * audit.
 */
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    [Serializable]
    [DataContract]
    public class ConfigProductVersion : BusinessData
    {
        public const string DatabaseTableName = "productversion";
        public const string DatabasePrimaryKeyName = "productversionid";
        
        /// <summary>
        /// Column list shared by both query builders; every key an accessor below uses belongs
        /// here, or those queries will not fill that property.
        /// </summary>
        private string[] GetFields()
        {
            return new string[]
            {
                "ProductVersionId",
                "VersionName",
                "MajorVersion",
                "MinorVersion",
                "RevisionNumber",
                "HotfixNumber",
                "BuildNumber",
            };
        }

        /// <summary>
        /// Hands the table and key names to the base, so the record knows which table and primary
        /// key it belongs to.
        /// </summary>
        public ConfigProductVersion() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }



        /// <summary>
        /// Values are not held in fields of this class: the getter reads from, and the setter
        /// writes into, the base record under the key VersionName, and every property below follows
        /// the same pattern.
        /// </summary>
        [DataMember]
        public string VersionName
        {
            get { return GetFieldValue<string>("VersionName"); }
            set { this["VersionName"] = value; }
        }

        [DataMember]
        public int? MajorVersion
        {
            get { return GetFieldValue<int?>("MajorVersion"); }
            set { this["MajorVersion"] = value; }
        }

        [DataMember]
        public int? MinorVersion
        {
            get { return GetFieldValue<int?>("MinorVersion"); }
            set { this["MinorVersion"] = value; }
        }

        [DataMember]
        public int? RevisionNumber
        {
            get { return GetFieldValue<int?>("RevisionNumber"); }
            set { this["RevisionNumber"] = value; }
        }

        [DataMember]
        public int? HotfixNumber
        {
            get { return GetFieldValue<int?>("HotfixNumber"); }
            set { this["HotfixNumber"] = value; }
        }

        [DataMember]
        public int? BuildNumber
        {
            get { return GetFieldValue<int?>("BuildNumber"); }
            set { this["BuildNumber"] = value; }
        }





        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            
            // Equality on productversionid inside the AND filter restricts the result to the
            // single row with this id.
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        public override DataQuery RetriveMultipleQuery()
        {
            // An empty AND filter and an empty order list mean the query returns every row, with
            // no sort applied.
            DataQuery query = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
                Orders = new System.Collections.Generic.List<OrderBy>()
            };
            
            return query;
        }


        internal override void SetCoreValues(Guid userId, string userFullName, AuditOperation operation)
        {
            this.SetTimeStampValues(operation);
        }
        
    }
}

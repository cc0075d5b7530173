/*
 * Defines a dashboard record whose typed properties are views over the field store of the
 * BusinessData base. Each getter reads by lowercase column name through GetFieldValue or
 * GetGuidValue, and each setter writes through the indexer, so a property and the indexer see the
 * same value. GetFieldNames is the column list that this class's queries and
 * BusinessObjectDashboard's queries select. Apart from DashboardLayout, the typed properties are
 * marked IgnoreDataMember and are left out of data contract serialization.
 */
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Interface;

namespace TorroVo.Sdk.SystemEntities {
    [DataContract]
    public class BusinessObjectDashboardRecord : BusinessData {
        public const string DatabaseTableName = "businessobjectdashboard";
        public const string DatabasePrimaryKeyName = "businessobjectdashboardid";
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Returns a new array on each call, so a caller may change it without affecting anyone
        /// else. It also lists the primary key, the createdby, createdon, modifiedby and modifiedon
        /// columns, and validforexport, none of which has a typed property here, so those values
        /// are fetched but reach callers only through the base field store.
        /// </summary>
        public static string[] GetFieldNames() {
            return new string[] { "autorefresh", "businessmoduleid", DatabasePrimaryKeyName, "businessobjectid", "createdby", "createdon", "inactive", "labelid", "layoutxml", "modifiedby", "modifiedon", PrimaryFieldName, "refreshtime", "securityprofileid", "validforexport", "visible" };
        }

        [DataMember]
        public DashboardLayout DashboardLayout { get; set; }

        /// <summary>
        /// Column-name constants for callers; each value equals the string its property uses. The
        /// primary key and the audit columns are not included.
        /// </summary>
        public static class Fields {
             public static readonly string AutoRefresh = "autorefresh";
             public static readonly string BusinessModuleId = "businessmoduleid";
             public static readonly string BusinessObjectId = "businessobjectid";
             public static readonly string Inactive = "inactive";
             public static readonly string LabelId = "labelid";
             public static readonly string LayoutXml = "layoutxml";
             public static readonly string Name = "name";
             public static readonly string RefreshTime = "refreshtime";
             public static readonly string SecurityProfileId = "securityprofileid";
             public static readonly string Visible = "visible";
        }

        [IgnoreDataMember]
        public bool? AutoRefresh {
            get { return GetFieldValue<bool?>("autorefresh"); }
            set { this["autorefresh"] = value; }
        }

        [IgnoreDataMember]
        public Guid? BusinessModuleId {
            get { return GetGuidValue("businessmoduleid"); }
            set { this["businessmoduleid"] = value; }
        }

        [IgnoreDataMember]
        public Guid? BusinessObjectId {
            get { return GetGuidValue("businessobjectid"); }
            set { this["businessobjectid"] = value; }
        }

        [IgnoreDataMember]
        public bool? Inactive {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        [IgnoreDataMember]
        public Guid? LabelId {
            get { return GetGuidValue("labelid"); }
            set { this["labelid"] = value; }
        }

        [IgnoreDataMember]
        public string LayoutXml {
            get { return GetFieldValue<string>("layoutxml"); }
            set { this["layoutxml"] = value; }
        }

        [IgnoreDataMember]
        public string Name {
            get { return GetFieldValue<string>(PrimaryFieldName); }
            set { this[PrimaryFieldName] = value; }
        }

        [IgnoreDataMember]
        public int? RefreshTime {
            get { return GetFieldValue<int?>("refreshtime"); }
            set { this["refreshtime"] = value; }
        }

        [IgnoreDataMember]
        public Guid? SecurityProfileId {
            get { return GetGuidValue("securityprofileid"); }
            set { this["securityprofileid"] = value; }
        }

        [IgnoreDataMember]
        public bool? Visible {
            get { return GetFieldValue<bool?>("visible"); }
            set { this["visible"] = value; }
        }

        /// <summary>
        /// A display name tied to the businessmoduleid reference column, read and written through
        /// the base class's reference-name helpers.
        /// </summary>
        [IgnoreDataMember]
        public string BusinessModuleIdName {
            get { return GetReferenceFieldValueName("businessmoduleid"); }
            set { SetReferenceFieldValueName("businessmoduleid", value); }
        }

        [IgnoreDataMember]
        public string BusinessObjectIdName {
            get { return GetReferenceFieldValueName("businessobjectid"); }
            set { SetReferenceFieldValueName("businessobjectid", value); }
        }

        [IgnoreDataMember]
        public string SecurityProfileIdName {
            get { return GetReferenceFieldValueName("securityprofileid"); }
            set { SetReferenceFieldValueName("securityprofileid", value); }
        }

        public BusinessObjectDashboardRecord() : base(DatabaseTableName, DatabasePrimaryKeyName) {}

        /// <summary>
        /// Selects only the columns named in fields. For example, RetriveByIdQuery(id, true,
        /// "name", "visible") asks for those two columns plus display-name data for the row whose
        /// key equals id.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields) {
            DataQuery q = new DataQuery(DatabaseTableName, fields) {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };

            q.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return q;
        }

        /// <summary>
        /// Selects every column from GetFieldNames, and passes includeFormattedData through as the
        /// display-name flag.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData) {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// Sets no filter, so, unlike BusinessObjectDashboard.RetrieveMultipleQuery, this query
        /// does not exclude inactive rows.
        /// </summary>
        public override DataQuery RetriveMultipleQuery() {
            return new DataQuery(DatabaseTableName, GetFieldNames()) {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
        }
    }
}

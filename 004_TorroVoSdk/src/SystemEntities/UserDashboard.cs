/*
 * Holds one user dashboard row as a cached, serializable object and converts it to and from the
 * other forms the SDK uses. SetValue fills the typed properties from column-name/value pairs, and
 * ToBusinessData copies them back into a UserDashboardRecord keyed by the same column names.
 * RetrieveByIdQuery and RetrieveMultipleQuery build DataQuery objects over the GetFields column
 * list. UserDashboardProperties exposes the column names and length limits as static strings and
 * integers for callers building queries or validating input.
 */
using System;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Exceptions;
using TorroVo.Sdk.Enums;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Has a parameterless constructor only, which hands the table and key names to CachedInstance;
    /// deserialization restores the same two names in OnDeserializing.
    /// </summary>
    [Serializable]
    [DataContract]
    public class UserDashboard : CachedInstance
    {
        public const string DatabaseTableName = "userdashboard";
        /// <summary>
        /// Must stay a lowercase const, because SetValue uses it directly as a case label after
        /// lowercasing the incoming field name.
        /// </summary>
        public const string DatabasePrimaryKeyName = "userdashboardid";

        /// <summary>
        /// Both query builders select exactly these ten columns, with the primary key first and the
        /// rest in alphabetical order; the audit columns are not included.
        /// </summary>
        private string[] GetFields()
        {
            return new string[] { "userdashboardid",
            "autorefresh",
            "inactive",
            "isdefault",
            "labelid",
            "layoutxml",
            "name",
            "owninguserid",
            "refreshtime",
            "validforexport" };
        }

        /// <summary>
        /// Returns the same ten columns in alphabetical order plus createdby, createdon, modifiedby
        /// and modifiedon, fourteen in all.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[] { "autorefresh",
            "createdby",
            "createdon",
            "inactive",
            "isdefault",
            "labelid",
            "layoutxml",
            "modifiedby",
            "modifiedon",
            "name",
            "owninguserid",
            "refreshtime",
            "userdashboardid",
            "validforexport" };
        }
        public UserDashboard() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #region Fields

        /// <summary>
        /// The "isdefault" column.
        /// </summary>
        [DataMember]
        public bool? IsDefault { get; set; }

        /// <summary>
        /// The "layoutxml" column.
        /// </summary>
        [DataMember]
        public string LayoutXml { get; set; }

        /// <summary>
        /// The "owninguserid" column.
        /// </summary>
        [DataMember]
        public Guid? OwningUserId { get; set; }

        /// <summary>
        /// The "labelid" column.
        /// </summary>
        [DataMember]
        public Guid? LabelId { get; set; }

        /// <summary>
        /// The "name" column.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// The "inactive" column.
        /// </summary>
        [DataMember]
        public bool? Inactive { get; set; }

        /// <summary>
        /// The "validforexport" column.
        /// </summary>
        [DataMember]
        public bool? ValidForExport { get; set; }

        /// <summary>
        /// The "autorefresh" column.
        /// </summary>
        [DataMember]
        public bool? AutoRefresh { get; set; }

        /// <summary>
        /// The "refreshtime" column.
        /// </summary>
        [DataMember]
        public int? RefreshTime { get; set; }

        /// <summary>
        /// Newtonsoft.Json calls these ShouldSerialize methods by naming convention, so a null
        /// nullable value is left out of the JSON. LayoutXml and Name have no such method and are
        /// written even when null.
        /// </summary>
        public bool ShouldSerializeIsDefault()
        {
            return IsDefault.HasValue;
        }

        public bool ShouldSerializeOwningUserId()
        {
            return OwningUserId.HasValue;
        }

        public bool ShouldSerializeLabelId()
        {
            return LabelId.HasValue;
        }

        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }

        public bool ShouldSerializeValidForExport()
        {
            return ValidForExport.HasValue;
        }

        public bool ShouldSerializeAutoRefresh()
        {
            return AutoRefresh.HasValue;
        }

        public bool ShouldSerializeRefreshTime()
        {
            return RefreshTime.HasValue;
        }
        #endregion

        /// <summary>
        /// A null value returns at once, so loading a null column keeps the previous property value
        /// instead of clearing it. Field names are lowercased before matching, so "IsDefault" and
        /// "isdefault" behave alike, and unknown names are ignored. The bool? and int? casts unbox
        /// directly: a boxed int 30 sets RefreshTime to 30, but a boxed long 30 throws
        /// InvalidCastException.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null) return;
            switch (field.ToLower())
            {
                case "isdefault":
                    IsDefault = (bool?)value;
                    break;
                case "layoutxml":
                    LayoutXml = (string)value;
                    break;
                case "owninguserid":
                    OwningUserId = ToGuid(value);
                    break;
                case "labelid":
                    LabelId = ToGuid(value);
                    break;
                case "name":
                    Name = (string)value;
                    break;
                case "inactive":
                    Inactive = (bool?)value;
                    break;
                case "validforexport":
                    ValidForExport = (bool?)value;
                    break;
                case "autorefresh":
                    AutoRefresh = (bool?)value;
                    break;
                case "refreshtime":
                    RefreshTime = (int?)value;
                    break;
                // Sets both DataId and Id from the key, keeping the two identifiers in step.
                case DatabasePrimaryKeyName:
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Only the two lookup columns resolve; any other name, including the primary key, yields
        /// null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "owninguserid":
                    return OwningUserId;
                case "labelid":
                    return LabelId;
            }

            return null;
        }

        /// <summary>
        /// Every column is written, null ones included. The key is added only when DataId is not
        /// Guid.Empty, so an instance whose key was never loaded yields a record without one. The
        /// "as T" cast returns null when T is not UserDashboardRecord or one of its base types.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var record = new UserDashboardRecord();
            record["isdefault"] = IsDefault;
            record["layoutxml"] = LayoutXml;
            record["owninguserid"] = OwningUserId;
            record["labelid"] = LabelId;
            record["name"] = Name;
            record["inactive"] = Inactive;
            record["validforexport"] = ValidForExport;
            record["autorefresh"] = AutoRefresh;
            record["refreshtime"] = RefreshTime;
            if (DataId != Guid.Empty) { record[DatabasePrimaryKeyName] = DataId; }
            return record as T;
        }

        /// <summary>
        /// The AND filter holds a single equality condition on the primary key, so at most the
        /// matching row is selected.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            DataQuery qry = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            qry.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return qry;
        }

        /// <summary>
        /// When includeInactive is false, the query keeps only rows whose inactive column is false.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            DataQuery qry = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            if (!includeInactive) { qry.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false); }
            return qry;
        }

        /// <summary>
        /// Constructors do not run during data-contract deserialization, so the table and key names
        /// that the constructor would pass to the base class are set here before the members are
        /// read.
        /// </summary>
        [OnDeserializing]
        void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }
    }

    /// <summary>
    /// Mirrors the column names as static strings. It has no entry for the inactive column.
    /// </summary>
    public static class UserDashboardProperties
    {
        public static readonly string DatabaseTableName = "userdashboard";
        public static readonly string DatabasePrimaryKeyName = "userdashboardid";
        public static readonly string PrimaryFieldName = "name";
        public static readonly string IsDefault = "isdefault";
        public static readonly string LayoutXml = "layoutxml";
        public static readonly string OwningUserId = "owninguserid";
        public static readonly string LabelId = "labelid";
        public static readonly string Name = "name";
        public static readonly string ValidForExport = "validforexport";
        public static readonly string AutoRefresh = "autorefresh";
        public static readonly string RefreshTime = "refreshtime";
        /// <summary>
        /// These "_cwname" names match the aliases that UserDashboardRecord's formatted-data
        /// queries give to the joined label text and owning user's full name.
        /// </summary>
        public static readonly string LabelIdName = "labelid_cwname";
        public static readonly string OwningUserIdName = "owninguserid_cwname";
        /// <summary>
        /// UserDashboardRecord.ValidateMaxLength checks Name against this limit before both create
        /// and update.
        /// </summary>
        public static readonly int Name_MaxLength = 450;

        public static readonly int LabelIdName_MaxLength = 4000;

        public static readonly int OwningUserIdName_MaxLength = 200;
    }
}

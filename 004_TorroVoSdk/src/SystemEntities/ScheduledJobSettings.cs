/*
 * Represents one scheduledjobsettings row, a named description and string value linked to a
 * scheduled job by a Guid reference, over the string-keyed storage of BusinessData. As in the
 * other entities, each property uses one lower-case key that is also listed in Fields and
 * GetFieldNames. Queries are built the same way: a static RetriveByIdQuery that filters on
 * scheduledjobsettingsid with a chosen column list, an override that passes every name from
 * GetFieldNames, and RetriveMultipleQuery with no condition.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using TorroVo.Sdk;
    using TorroVo.Sdk.Interface;
    using TorroVo.Sdk.Query;
    using System;
    using System.Runtime.Serialization;
    using LorvoVia.Foundation.Enums;

    /// <summary>
    /// Auto generated code
    /// </summary>
    [DataContract]
    public class ScheduledJobSettings : BusinessData
    {
        public const string DatabaseTableName = "scheduledjobsettings";
        public const string DatabasePrimaryKeyName = "scheduledjobsettingsid";
        public const string PrimaryFieldName = "name";

        public ScheduledJobSettings() : base(DatabaseTableName, DatabasePrimaryKeyName)
        { }
      
        public static class Fields
        {
            public static readonly string Description = "description";
            public static readonly string Inactive = "inactive";
            public static readonly string Name = "name";
            public static readonly string ScheduledJobId = "scheduledjobid";
            public static readonly string Value = "value";
        }

        /// <summary>
        /// Builds a new array on each call, including the audit columns, validforexport and the
        /// key, which have no typed properties here.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] { "createdby", "createdon", "description", "inactive", "modifiedby", "modifiedon", "name", "scheduledjobid", "scheduledjobsettingsid", "validforexport", "value" };
        }


        [IgnoreDataMember]
        public string Description
        {            
            get
            {
                return GetFieldValue<string>("description");
            }
            set
            {
                this["description"] = value;
            }
        }
                
        [IgnoreDataMember]
        public bool? Inactive
        {            
            get
            {
                return GetFieldValue<bool?>("inactive");
            }
            set
            {
                this["inactive"] = value;
            }
        }
                
        [IgnoreDataMember]
        public string Name
        {            
            get
            {
                return GetFieldValue<string>("name");
            }
            set
            {
                this["name"] = value;
            }
        }
                
        /// <summary>
        /// Read with GetGuidValue. The same key backs ScheduledJobIdName.
        /// </summary>
        [IgnoreDataMember]
        public Guid? ScheduledJobId
        {            
            get
            {
                return GetGuidValue("scheduledjobid");
            }
            set
            {
                this["scheduledjobid"] = value;
            }
        }
                
        /// <summary>
        /// Held only as a string; this class does not parse or check it, so any typed reading is
        /// left to the caller.
        /// </summary>
        [IgnoreDataMember]
        public string Value
        {            
            get
            {
                return GetFieldValue<string>("value");
            }
            set
            {
                this["value"] = value;
            }
        }
        
        /// <summary>
        /// Reference-name view of scheduledjobid. Setting it goes through
        /// SetReferenceFieldValueName and does not assign the Guid in this class.
        /// </summary>
        [IgnoreDataMember]
        public string ScheduledJobIdName
        {
            get
            {
                return GetReferenceFieldValueName("scheduledjobid");
            }
            set
            {
                SetReferenceFieldValueName("scheduledjobid", value);
            }
        }

        /// <summary>
        /// Builds a single-record query from the chosen columns, the key name, an AND filter, the
        /// display-name flag and an equality condition of scheduledjobsettingsid against id.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, Boolean includeDisplayNameData, params string[] fields)
        {
            DataQuery q = new DataQuery(DatabaseTableName, fields);
            q.PrimaryKeyName = DatabasePrimaryKeyName;
            q.Filter = new DataFilter(Enums.LogicalOperator.And);
            q.IncludeDisplayNameData = includeDisplayNameData;
            q.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return q;
        }

        /// <summary>
        /// Passes every column from GetFieldNames; includeFormattedData becomes
        /// IncludeDisplayNameData.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, Boolean includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// Selects the same columns as the override above but adds no filter or condition.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            DataQuery q = new DataQuery(DatabaseTableName, GetFieldNames());
            q.PrimaryKeyName = DatabasePrimaryKeyName;
            return q; 
        }

    }

}

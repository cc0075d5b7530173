/*
 * Gives typed access to one scheduledjobresult row. The row holds start and end times, a response
 * text, a result id with name and pick-list views, and a scheduled-job reference held as a Guid.
 * Values live in BusinessData under lower-case column keys that Fields, GetFieldNames and each
 * property repeat literally. The two time columns also have helpers that convert or format them
 * for a given IUserSetting. The query builders select every listed column, either for one key or
 * with no condition.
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
    public class ScheduledJobResult : BusinessData
    {
        public const string DatabaseTableName = "scheduledjobresult";
        public const string DatabasePrimaryKeyName = "scheduledjobresultid";
        /// <summary>
        /// Here the primary field is name, whereas the document template and the recurrence pattern
        /// use title.
        /// </summary>
        public const string PrimaryFieldName = "name";

        public ScheduledJobResult() : base(DatabaseTableName, DatabasePrimaryKeyName)
        { }
      
        public static class Fields
        {
            public static readonly string ExecutionEndDateTime = "executionenddatetime";
            public static readonly string ExecutionStartDateTime = "executionstartdatetime";
            public static readonly string Inactive = "inactive";
            public static readonly string Name = "name";
            public static readonly string Response = "response";
            public static readonly string ResultId = "resultid";
            public static readonly string ScheduledJobId = "scheduledjobid";
        }

        /// <summary>
        /// Builds a new array on each call. The audit columns, validforexport and the
        /// scheduledjobresultid key are listed here even though no typed property reads them.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] { "createdby", "createdon", "executionenddatetime", "executionstartdatetime", "inactive", "modifiedby", "modifiedon", "name", "response", "resultid", "scheduledjobid", "scheduledjobresultid", "validforexport" };
        }


        /// <summary>
        /// Returned as the stored DateTime? with no conversion. GetLocalExecutionEndDateTime and
        /// its formatted partner give the value adjusted for a user setting.
        /// </summary>
        [IgnoreDataMember]
        public DateTime? ExecutionEndDateTime
        {            
            get
            {
                return GetFieldValue<DateTime?>("executionenddatetime");
            }
            set
            {
                this["executionenddatetime"] = value;
            }
        }
                
        [IgnoreDataMember]
        public DateTime? ExecutionStartDateTime
        {            
            get
            {
                return GetFieldValue<DateTime?>("executionstartdatetime");
            }
            set
            {
                this["executionstartdatetime"] = value;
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
                
        [IgnoreDataMember]
        public string Response
        {            
            get
            {
                return GetFieldValue<string>("response");
            }
            set
            {
                this["response"] = value;
            }
        }
                
        /// <summary>
        /// Integer id whose key, resultid, is also read by ResultIdName through the reference
        /// helpers and by ResultIdCode through GetPickListCode.
        /// </summary>
        [IgnoreDataMember]
        public int? ResultId
        {            
            get
            {
                return GetFieldValue<int?>("resultid");
            }
            set
            {
                this["resultid"] = value;
            }
        }
                
        /// <summary>
        /// Read via GetGuidValue, like the template file reference. ScheduledJobIdName gives the
        /// name view over the same key.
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
        /// Name side of resultid. The getter and setter call the reference-name helpers with the
        /// id's key, so this is a second view of that column and not a column of its own.
        /// </summary>
        [IgnoreDataMember]
        public string ResultIdName
        {
            get
            {
                return GetReferenceFieldValueName("resultid");
            }
            set
            {
                SetReferenceFieldValueName("resultid", value);
            }
        }
        
        /// <summary>
        /// Getter only; the code comes from GetPickListCode for resultid and cannot be assigned
        /// here.
        /// </summary>
        [IgnoreDataMember]
        public string ResultIdCode
        {
            get
            {
                return GetPickListCode("resultid");
            }
        }

        /// <summary>
        /// Name view of the job reference. Its setter writes through SetReferenceFieldValueName and
        /// does not change the Guid in this class.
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
        /// Passes the raw executionstartdatetime key and the caller's IUserSetting to
        /// GetLocalDateTimeValue, skipping the typed property, and returns the converted DateTime?.
        /// </summary>
        public DateTime? GetLocalExecutionStartDateTime(IUserSetting userSetting)
        {
            return GetLocalDateTimeValue("executionstartdatetime", userSetting);
        }

        /// <summary>
        /// String form of the same start value, produced by GetFormattedLocalDateTimeValue for the
        /// given setting.
        /// </summary>
        public string GetFormattedLocalExecutionStartDateTime(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("executionstartdatetime", userSetting);
        }

        /// <summary>
        /// End-time counterpart of GetLocalExecutionStartDateTime, using the executionenddatetime
        /// key.
        /// </summary>
        public DateTime? GetLocalExecutionEndDateTime(IUserSetting userSetting)
        {
            return GetLocalDateTimeValue("executionenddatetime", userSetting);
        }

        /// <summary>
        /// Formatted end time for the given setting.
        /// </summary>
        public string GetFormattedLocalExecutionEndDateTime(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("executionenddatetime", userSetting);
        }

        /// <summary>
        /// Single-record query: the chosen columns, the key name, an AND filter, the display-name
        /// flag and an equality condition of scheduledjobresultid against id.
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
        /// Forwards every name from GetFieldNames, with includeFormattedData as the display-name
        /// flag.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, Boolean includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// Same table and columns as the override above, with no filter or condition.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            DataQuery q = new DataQuery(DatabaseTableName, GetFieldNames());
            q.PrimaryKeyName = DatabasePrimaryKeyName;
            return q; 
        }

    }

}

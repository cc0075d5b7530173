/*
 * Represents an asyncprocessnotification row as a BusinessData record. Each typed property reads
 * its column through GetFieldValue or GetGuidValue and writes it through the indexer, under the
 * lowercase column name that Fields and GetFieldNames also list. It defines no query builders or
 * local-time methods of its own, so callers work with the constructor, the properties and the
 * column lists.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// AsyncProcessNotification definition and record interface
    /// </summary>
    [DataContract]
    public class AsyncProcessNotification : BusinessData
    {
        /// <summary>
        /// Passed to the base constructor along with the key name below.
        /// </summary>
        public const string DatabaseTableName = "asyncprocessnotification";
        public const string DatabasePrimaryKeyName = "asyncprocessnotificationid";
        /// <summary>
        /// processname is the primary field and holds the same string as Fields.ProcessName.
        /// </summary>
        public const string PrimaryFieldName = "processname";

        /// <summary>
        /// Entity columns only; the primary key, audit columns and validforexport appear just in
        /// GetFieldNames.
        /// </summary>
        public static class Fields
        {
            public static readonly string FileId = "fileid";
            public static readonly string Finished = "finished";
            public static readonly string Inactive = "inactive";
            public static readonly string LogText = "logtext";
            public static readonly string Message = "message";
            public static readonly string ProcessedRecords = "processedrecords";
            public static readonly string ProcessName = "processname";
            public static readonly string Status = "status";
            public static readonly string TotalRecords = "totalrecords";
        }

        /// <summary>
        /// GetAllFieldName
        /// </summary>
        /// <returns></returns>
        public static string[] GetFieldNames()
        {
            // Returns a fresh alphabetical array of all fifteen columns on each call, so callers
            // may modify it freely.
            return new string[] {
                "asyncprocessnotificationid",
                "createdby",
                "createdon",
                "fileid",
                "finished",
                "inactive",
                "logtext",
                "message",
                "modifiedby",
                "modifiedon",
                "processedrecords",
                "processname",
                "status",
                "totalrecords",
                "validforexport"
              };
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public AsyncProcessNotification() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        ///  <summary>
        /// Gets or sets FileId
        /// </summary>
        [IgnoreDataMember]
        public Guid? FileId
        {
            // FileId is a Guid? read through GetGuidValue; it is held as an id only, with no
            // reference-name property.
            get
            {
                return GetGuidValue("fileid");
            }
            set
            {
                this["fileid"] = value;
            }
        }
        ///  <summary>
        /// Gets or sets Finished
        /// </summary>
        [IgnoreDataMember]
        public bool? Finished
        {
            // Finished is a bool? kept apart from Status; nothing here keeps the two consistent.
            get
            {
                return GetFieldValue<bool?>("finished");
            }
            set
            {
                this["finished"] = value;
            }
        }
        ///  <summary>
        /// Gets or sets Inactive
        /// </summary>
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
        ///  <summary>
        /// Gets or sets LogText
        /// </summary>
        [IgnoreDataMember]
        public string LogText
        {
            get
            {
                return GetFieldValue<string>("logtext");
            }
            set
            {
                this["logtext"] = value;
            }
        }
        ///  <summary>
        /// Gets or sets Message
        /// </summary>
        [IgnoreDataMember]
        public string Message
        {
            get
            {
                return GetFieldValue<string>("message");
            }
            set
            {
                this["message"] = value;
            }
        }
        ///  <summary>
        /// Gets or sets ProcessedRecords
        /// </summary>
        [IgnoreDataMember]
        public int? ProcessedRecords
        {
            // ProcessedRecords and TotalRecords are separate int? columns, and no ratio between
            // them is computed or checked; a caller working out progress for 50 of 200 gets 25
            // percent.
            get
            {
                return GetFieldValue<int?>("processedrecords");
            }
            set
            {
                this["processedrecords"] = value;
            }
        }
        ///  <summary>
        /// Gets or sets ProcessName
        /// </summary>
        [IgnoreDataMember]
        public string ProcessName
        {
            get
            {
                return GetFieldValue<string>("processname");
            }
            set
            {
                this["processname"] = value;
            }
        }
        ///  <summary>
        /// Gets or sets Status
        /// </summary>
        [IgnoreDataMember]
        public int? Status
        {
            get
            {
                // Status is a plain int? with no name or pick-list code property, so the meaning
                // of its values is defined outside this class.
                return GetFieldValue<int?>("status");
            }
            set
            {
                this["status"] = value;
            }
        }
        ///  <summary>
        /// Gets or sets TotalRecords
        /// </summary>
        [IgnoreDataMember]
        public int? TotalRecords
        {
            get
            {
                return GetFieldValue<int?>("totalrecords");
            }
            set
            {
                this["totalrecords"] = value;
            }
        }
    }
}

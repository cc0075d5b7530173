/*
 * Typed record for the documentsectionquestionapplicationaccess table, which links an application
 * id and a document section question id with a can-edit flag. Each property reads and writes the
 * BusinessData field store by column name. The Previous* and *HasChanged members pass the same
 * names to the base helpers that report earlier values and changes. The static and override query
 * builders produce DataQuery objects keyed on this table's primary key.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class DocumentSectionQuestionApplicationAccessRecord : BusinessData
    {
        public const string DatabaseTableName = "documentsectionquestionapplicationaccess";
        public const string DatabasePrimaryKeyName = "documentsectionquestionapplicationaccessid";

        /// <summary>
        /// A new array is built on each call, so a caller may change the result without affecting
        /// later callers.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]
            {
                "applicationid",
                "canedit",
                DatabasePrimaryKeyName,
                "documentsectionquestionid"
            };
        }

        public DocumentSectionQuestionApplicationAccessRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {

        }

        /// <summary>
        /// The setter stores the value, null included, under "applicationid" through the indexer;
        /// the getter reads it back through GetGuidValue rather than the generic GetFieldValue that
        /// CanEdit uses.
        /// </summary>
        [IgnoreDataMember]
        public Guid? ApplicationId
        {
            get
            {
                return GetGuidValue("applicationid");
            }
            set
            {
                this["applicationid"] = value;
            }
        }

        [IgnoreDataMember]
        public bool? CanEdit
        {
            get
            {
                return GetFieldValue<bool?>("canedit");
            }
            set
            {
                this["canedit"] = value;
            }
        }

        [IgnoreDataMember]
        public Guid? DocumentSectionQuestionId
        {
            get
            {
                return GetGuidValue("documentsectionquestionid");
            }
            set
            {
                this["documentsectionquestionid"] = value;
            }
        }

        /// <summary>
        /// This holds the display name for the referenced application separately from its id,
        /// through the reference-name helpers, under the same column key.
        /// </summary>
        [IgnoreDataMember]
        public string ApplicationIdName
        {
            get
            {
                return GetReferenceFieldValueName("applicationid");
            }
            set
            {
                SetReferenceFieldValueName("applicationid", value);
            }
        }

        [IgnoreDataMember]
        public string DocumentSectionQuestionIdName
        {
            get
            {
                return GetReferenceFieldValueName("documentsectionquestionid");
            }
            set
            {
                SetReferenceFieldValueName("documentsectionquestionid", value);
            }
        }

        /// <summary>
        /// The Previous* properties are read-only and pass the column name to the base helpers;
        /// only the three columns and the two reference names have them.
        /// </summary>
        public Guid? PreviousApplicationId
        {
            get
            {
                return GetPreviousGuidValue("applicationid");
            }
        }

        public string PreviousApplicationIdName
        {
            get
            {
                return GetPreviousReferenceFieldValueName("applicationid");
            }
        }

        public bool? PreviousCanEdit
        {
            get
            {
                return GetPreviousFieldValue<bool?>("canedit");
            }
        }

        public Guid? PreviousDocumentSectionQuestionId
        {
            get
            {
                return GetPreviousGuidValue("documentsectionquestionid");
            }
        }

        public string PreviousDocumentSectionQuestionIdName
        {
            get
            {
                return GetPreviousReferenceFieldValueName("documentsectionquestionid");
            }
        }

        /// <summary>
        /// Each *HasChanged property asks the base about one column; the display-name properties
        /// have no counterpart.
        /// </summary>
        public bool ApplicationIdHasChanged => HasChanged("applicationid");

        public bool CanEditHasChanged => HasChanged("canedit");

        public bool DocumentSectionQuestionIdHasChanged => HasChanged("documentsectionquestionid");

        /// <summary>
        /// The fields are passed to DataQuery exactly as given, so the caller chooses the columns.
        /// The filter is an AND with a single equality test of the primary key against id.
        /// </summary>
        public static TorroVo.Sdk.Query.DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            var query = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// The override selects the full GetFieldNames list and forwards includeFormattedData as
        /// the includeDisplayNameData argument.
        /// </summary>
        public override TorroVo.Sdk.Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// No filter or inactive condition is added, unlike
        /// DocumentSectionQuestion.RetrieveMultipleQuery, which can leave inactive rows out.
        /// </summary>
        public override TorroVo.Sdk.Query.DataQuery RetriveMultipleQuery()
        {
            var query = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            return query;
        }
        
        /// <summary>
        /// Fields names "inactive", which GetFieldNames does not select, and has no entry for the
        /// primary key.
        /// </summary>
        public static class Fields
        {
            public static readonly string ApplicationId = "applicationid";
            public static readonly string CanEdit = "canedit";
            public static readonly string DocumentSectionQuestionId = "documentsectionquestionid";
            public static readonly string Inactive = "inactive";
        }
    }
}

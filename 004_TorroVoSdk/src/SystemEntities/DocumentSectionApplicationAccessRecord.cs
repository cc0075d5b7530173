/*
 * DocumentSectionApplicationAccessRecord is a BusinessData record for the
 * documentsectionapplicationaccess table. Each row links an application to a document section and
 * carries a canedit flag. Its typed properties read and write the base field store by column name,
 * and companion properties expose reference display names, previous values and change flags for
 * the same columns. The RetriveByIdQuery overloads and RetriveMultipleQuery build DataQuery
 * objects over the GetFieldNames column list.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class DocumentSectionApplicationAccessRecord : BusinessData
    {
        /// <summary>
        /// Column names as constants. Inactive is listed here but not in GetFieldNames, so the
        /// queries built below do not select it.
        /// </summary>
        public static class Fields
        {
            public static readonly string ApplicationId = "applicationid";
            public static readonly string CanEdit = "canedit";
            public static readonly string DocumentSectionId = "documentsectionid";
            public static readonly string Inactive = "inactive";
        }

        // table information
        public const string DatabaseTableName = "documentsectionapplicationaccess";
        public const string DatabasePrimaryKeyName = "documentsectionapplicationaccessid";

        /// <summary>
        /// Returns a new array on each call; this is the column list every query below uses by
        /// default.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] {
            "applicationid",
            "canedit",
            DatabasePrimaryKeyName,
            "documentsectionid"
            };
        }

        public DocumentSectionApplicationAccessRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #region persistent properties

        /// <summary>
        /// Values live in the base field store under their column name rather than as separate data
        /// members.
        /// </summary>
        [IgnoreDataMember]
        public Guid? ApplicationId
        {
            get { return GetGuidValue("applicationid"); }
            set { this["applicationid"] = value; }
        }

        [IgnoreDataMember]
        public bool? CanEdit
        {
            get { return GetFieldValue<bool?>("canedit"); }
            set { this["canedit"] = value; }
        }

        [IgnoreDataMember]
        public Guid? DocumentSectionId
        {
            get { return GetGuidValue("documentsectionid"); }
            set { this["documentsectionid"] = value; }
        }

        #endregion

        #region reference name properties
        /// <summary>
        /// Display names for referenced rows, stored by the base under the same column keys as the
        /// ids.
        /// </summary>
        [IgnoreDataMember]
        public string ApplicationIdName
        {
            get { return GetReferenceFieldValueName("applicationid"); }
            set { SetReferenceFieldValueName("applicationid", value); }
        }

        [IgnoreDataMember]
        public string DocumentSectionIdName
        {
            get { return GetReferenceFieldValueName("documentsectionid"); }
            set { SetReferenceFieldValueName("documentsectionid", value); }
        }

        #endregion

        #region previous value properties
        /// <summary>
        /// Read-only views of the values the base holds as previous values for each column.
        /// </summary>
        public Guid? PreviousApplicationId
        {
            get { return GetPreviousGuidValue("applicationid"); }
        }

        public string PreviousApplicationIdName
        {
            get { return GetPreviousReferenceFieldValueName("applicationid"); }
        }

        public bool? PreviousCanEdit
        {
            get { return GetPreviousFieldValue<bool?>("canedit"); }
        }

        public Guid? PreviousDocumentSectionId
        {
            get { return GetPreviousGuidValue("documentsectionid"); }
        }

        public string PreviousDocumentSectionIdName
        {
            get { return GetPreviousReferenceFieldValueName("documentsectionid"); }
        }

        #endregion

        #region has changed properties

        /// <summary>
        /// Change flags come from the base HasChanged check on each column name.
        /// </summary>
        public bool ApplicationIdHasChanged
        {
            get { return HasChanged("applicationid"); }
        }

        public bool CanEditHasChanged
        {
            get { return HasChanged("canedit"); }
        }

        public bool DocumentSectionIdHasChanged
        {
            get { return HasChanged("documentsectionid"); }
        }

        #endregion

        /// <summary>
        /// The caller picks the columns; the fields array goes to DataQuery as given.
        /// includeDisplayNameData asks the query to return reference display names as well.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {

            var query = new DataQuery(DatabaseTableName,fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new Query.DataFilter(Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };

            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }
        /// <summary>
        /// Passes includeFormattedData on as the display-name flag and selects the full column
        /// list.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }
        /// <summary>
        /// Adds no filter or conditions, unlike DocumentSection.RetrieveMultipleQuery, which
        /// excludes inactive rows by default.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
        }
    }
}

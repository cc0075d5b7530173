/*
 * Represents a documentcategorysdequery row on top of BusinessData, storing each column in the
 * base indexer behind typed properties. DocumentCategorySdeQuery reads GetFieldNames and
 * Fields.Inactive from this class to build its own queries. ToBusinessData fills an instance
 * through the indexer keys used here, so these keys and that class's keys must stay in step.
 * Previous and HasChanged properties report earlier values, and the query builders produce id and
 * list queries.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// SystemEntities.DocumentCategorySdeQueryRecord class, inherits BusinessData
    /// </summary>
    [DataContract]
    public class DocumentCategorySdeQueryRecord : BusinessData
    {
        #region Constants and Fields

        public new const string DatabaseTableName = "documentcategorysdequery";
        public new const string DatabasePrimaryKeyName = "documentcategorysdequeryid";
        public const string PrimaryFieldName = "name";
        /// <summary>
        /// Column-name constants. GetFieldNames and the properties use their own literals with the
        /// same text.
        /// </summary>
        public static class Fields
        {
            public static readonly string DocumentCategoryId = "documentcategoryid";
            public static readonly string Inactive = "inactive";
            public static readonly string Name = "name";
            public static readonly string QueryXml = "queryxml";
        }
        /// <summary>
        /// Returns a new five-entry array on each call: the four data columns plus the primary key.
        /// It has no audit or display-name columns.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new [] 
            {
                "documentcategoryid",
                "documentcategorysdequeryid",
                "inactive",
                "name",
                "queryxml"
            };
        }
        #endregion

        #region Class Constructor

        /// <summary>
        /// Passes this table and key to BusinessData.
        /// </summary>
        public DocumentCategorySdeQueryRecord(): base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #endregion

        #region Standard Field Properties

            [IgnoreDataMember]
			public Guid? DocumentCategoryId
			{
				// Reads the category reference as a nullable Guid, and the setter writes it back
				// under the same key.
				get { return GetGuidValue("documentcategoryid");}
				set { this["documentcategoryid"] = value; }
			}

            [IgnoreDataMember]
			public bool? Inactive
			{
				// Returns bool?, so an unset flag stays distinct from false.
				get { return GetFieldValue<bool?>("inactive");}
				set { this["inactive"] = value; }
			}

            [IgnoreDataMember]
			public string Name
			{
				get { return GetFieldValue<string>("name");}
				set { this["name"] = value; }
			}

            [IgnoreDataMember]
			public string QueryXml
			{
				get { return GetFieldValue<string>("queryxml");}
				set { this["queryxml"] = value; }
			}

        #endregion
        
        #region Virtual Field Properties

            /// <summary>
            /// The display name of documentcategoryid goes through the single-reference helpers.
            /// AssessmentPrintRecord's lookup instead uses the multilookup helpers.
            /// </summary>
            [IgnoreDataMember]
            public string DocumentCategoryIdName
            {
                get { return GetReferenceFieldValueName("documentcategoryid");}
                set { SetReferenceFieldValueName("documentcategoryid", value); }
            }
        
        #endregion

        #region Previous Field Values

            /// <summary>
            /// These read the value recorded before the current one, through the base helpers.
            /// </summary>
            public Guid? PreviousDocumentCategoryId { get { return GetPreviousGuidValue("documentcategoryid");}}
            public string PreviousDocumentCategoryIdName { get { return GetPreviousReferenceFieldValueName("documentcategoryid");}}
            public bool? PreviousInactive { get { return GetPreviousFieldValue<bool?>("inactive");}}
            public string PreviousName { get { return GetPreviousFieldValue<string>("name");}}
            public string PreviousQueryXml { get { return GetPreviousFieldValue<string>("queryxml");}}
            /// <summary>
            /// Each of these passes its column key to HasChanged. A misspelled key would silently
            /// report on a different or missing column.
            /// </summary>
            public bool DocumentCategoryIdHasChanged { get { return HasChanged("documentcategoryid");}}
            public bool InactiveHasChanged { get { return HasChanged("inactive");}}
            public bool NameHasChanged { get { return HasChanged("name");}}
            public bool QueryXmlHasChanged { get { return HasChanged("queryxml");}}

        #endregion

        #region BusinessData Abstract Methods

        /// <summary>
        /// Builds an And-filtered query for the given columns where primary key equals id.
        /// IncludeDisplayNameData controls whether display-name data is included.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            var query = new DataQuery(DatabaseTableName, fields) {PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And),IncludeDisplayNameData = includeDisplayNameData};
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Eq, id);
            return query;
        }
        /// <summary>
        /// Requests every column from GetFieldNames, and includeFormattedData is passed as
        /// IncludeDisplayNameData.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            var query =  RetriveByIdQuery(id,includeFormattedData, GetFieldNames());
            return query;
            
        }
        
        /// <summary>
        /// Sets no filter, so the query lists every row, inactive ones included.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            var query = new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
            return query;
        }
        #endregion
    }
}

/*
 * Maps one record of the synchronizationstage table onto BusinessData. Each typed property reads
 * and writes the base's per-field storage under its lowercase column name. Reference columns pair
 * a raw value with a Name property kept through the base's reference-name accessors, and stageid
 * also has a read-only picklist code. RetriveByIdQuery and RetriveMultipleQuery build DataQuery
 * objects from the table and key constants and the 15-name list in GetFieldNames.
 */
using System;
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Query;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Every typed property is marked IgnoreDataMember, so none adds its own member to the data
    /// contract.
    /// </summary>
    [DataContract()]
    public class ApplicationDataSyncStage : BusinessData
    {
        #region constant
        /// <summary>
        /// This must match the first literal passed to the base constructor, because the queries
        /// use this constant while the record uses the literal.
        /// </summary>
        public const string DatabaseTableName = "synchronizationstage";
        /// <summary>
        /// The same pairing holds for the key, which names the RetriveByIdQuery condition column
        /// and the PrimaryKeyName of every query built here.
        /// </summary>
        public const string DatabasePrimaryKeyName = "synchronizationstageid";
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Return array of field name belongs this business data
        /// </summary>
        /// <returns>string[]</returns>
        public static string[] GetFieldNames()
        {
            // Returns a new array with 15 names on each call. createdby, createdon, modifiedby,
            // modifiedon, validforexport and the synchronizationstageid key have no typed property
            // but are still selected by the queries.
            return new[]{
                "applicationdatasyncid",
                "code",
                "comments",
                "continueonerror",
                "createdby",
                "createdon",
                "handlerid",
                "inactive",
                "modifiedby",
                "modifiedon",
                "name",
                "processorder",
                "stageid",
                "synchronizationstageid",
                "validforexport"
            };
        }
        #endregion

        #region constructor
        /// <summary>
        /// Application Data Sync Stage
        /// </summary>
        public ApplicationDataSyncStage()
            : base("synchronizationstage", "synchronizationstageid")
        {
        }
        #endregion

        #region property
        /// <summary>
        /// Field [applicationdatasyncid]
        /// </summary>
        [IgnoreDataMember()]
        public System.Guid? ApplicationDataSyncId
        {
            get { return this.GetGuidValue("applicationdatasyncid"); }
            set { this["applicationdatasyncid"] = value; }
        }
        /// <summary>
        /// Field [code]
        /// </summary>
        [IgnoreDataMember()]
        public string Code
        {
            get { return this.GetFieldValue<string>("code"); }
            set { this["code"] = value; }
        }
        /// <summary>
        /// Field [comments]
        /// </summary>
        [IgnoreDataMember()]
        public string Comments
        {
            get { return this.GetFieldValue<string>("comments"); }
            set { this["comments"] = value; }
        }
        /// <summary>
        /// Field [continueonerror]
        /// </summary>
        [IgnoreDataMember()]
        public System.Boolean? ContinueonError
        {
            get { return this.GetFieldValue<System.Boolean?>("continueonerror"); }
            set { this["continueonerror"] = value; }
        }
        /// <summary>
        /// Field [handlerid]
        /// </summary>
        [IgnoreDataMember()]
        public System.Guid? HandlerId
        {
            // HandlerId holds the raw Guid, while HandlerIdName below holds the display name for
            // the same column through separate base accessors.
            get { return this.GetGuidValue("handlerid"); }
            set { this["handlerid"] = value; }
        }
        /// <summary>
        /// Field [inactive]
        /// </summary>
        [IgnoreDataMember()]
        public System.Boolean? Inactive
        {
            get { return this.GetFieldValue<System.Boolean?>("inactive"); }
            set { this["inactive"] = value; }
        }
        /// <summary>
        /// Field [name]
        /// </summary>
        [IgnoreDataMember()]
        public string Name
        {
            get { return this.GetFieldValue<System.String>("name"); }
            set { this["name"] = value; }
        }
        /// <summary>
        /// Field [processorder]
        /// </summary>
        [IgnoreDataMember()]
        public System.Decimal? ProcessOrder
        {
            // ProcessOrder is typed decimal rather than an integer, so fractional values can be
            // stored and read back.
            get { return this.GetFieldValue<System.Decimal?>("processorder"); }
            set { this["processorder"] = value; }
        }
        /// <summary>
        /// Field [stageid]
        /// </summary>
        [IgnoreDataMember()]
        public System.Int32? StageId
        {
            // stageid is an Int32 rather than a Guid, and it has both a reference display name and
            // a picklist code below.
            get { return this.GetFieldValue<System.Int32?>("stageid"); }
            set { this["stageid"] = value; }
        }

        /// <summary>
        /// Reference display name for field [applicationdatasyncid]
        /// </summary>
        [IgnoreDataMember()]
        public string ApplicationDataSyncIdName
        {
            get { return this.GetReferenceFieldValueName("applicationdatasyncid"); }
            set { this.SetReferenceFieldValueName("applicationdatasyncid", value); }
        }
        /// <summary>
        /// Reference display name for field [handlerid]
        /// </summary>
        [IgnoreDataMember()]
        public string HandlerIdName
        {
            get { return this.GetReferenceFieldValueName("handlerid"); }
            set { this.SetReferenceFieldValueName("handlerid", value); }
        }
        /// <summary>
        /// Reference display name for field [stageid]
        /// </summary>
        [IgnoreDataMember()]
        public string StageIdName
        {
            get { return this.GetReferenceFieldValueName("stageid"); }
            set { this.SetReferenceFieldValueName("stageid", value); }
        }
        /// <summary>
        /// Picklist code for field [stageid]
        /// </summary>
        [IgnoreDataMember()]
        public string StageIdCode
        {
            // Has no setter, so the picklist code can only be read through this class, never
            // assigned.
            get { return this.GetPickListCode("stageid"); }
        }
        #endregion

        #region method
        /// <summary>
        /// Builds a query for one record by key over the chosen columns, copying the display-name
        /// flag into IncludeDisplayNameData.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            var query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            // Runs after the initializer, so the And filter is already assigned when the key
            // condition is added. For id X, the query targets synchronizationstageid equal to X.
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Create base's query for relation method RetriveById() (override method)
        /// </summary>
        /// <param name="id">Target primary key field value</param>
        /// <returns>Sdk.Query.DataQuery</returns>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // Supplies all 15 names from GetFieldNames and forwards includeFormattedData as the
            // display-name flag.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }
        /// <summary>
        /// Create base's query for relation method RetriveMultiple() (override method)
        /// </summary>
        /// <returns>Sdk.Query.DataQuery</returns>
        public override DataQuery RetriveMultipleQuery()
        {
            // No filter or display-name flag is set here. Unlike RetriveByIdQuery, the query is
            // not narrowed to one key.
            var query = new DataQuery(DatabaseTableName, GetFieldNames())
            { PrimaryKeyName = DatabasePrimaryKeyName };
            return query;
        }
        #endregion

        #region field-list
        /// <summary>
        /// Nine names, one per typed field; the audit columns, validforexport and the key are not
        /// included.
        /// </summary>
        public static class Fields
        {
            public static readonly string ApplicationDataSyncId = "applicationdatasyncid";
            public static readonly string Code = "code";
            public static readonly string Comments = "comments";
            public static readonly string ContinueonError = "continueonerror";
            public static readonly string HandlerId = "handlerid";
            public static readonly string Inactive = "inactive";
            public static readonly string Name = "name";
            public static readonly string ProcessOrder = "processorder";
            public static readonly string StageId = "stageid";
        }
        #endregion
    }
}

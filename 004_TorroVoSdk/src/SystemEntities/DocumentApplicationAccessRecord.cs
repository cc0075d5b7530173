/*
 * Typed row wrapper over BusinessData for the documentapplicationaccess table, pairing an
 * applicationid Guid and a documentid Guid with a canedit flag. Properties read and write their
 * columns through the base class under lowercase keys. Previous and HasChanged companions report
 * the value before the current change and whether it changed. Both query builders share the table,
 * the key and the GetFieldNames column list.
 */
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class DocumentApplicationAccessRecord : BusinessData
    {
        public const string DatabaseTableName = "documentapplicationaccess";
        public const string DatabasePrimaryKeyName = "documentapplicationaccessid";

        public static class Fields
        {
            /// <summary>
            /// Lookup keys for callers; they are static readonly, so they are not usable as switch
            /// labels, and Inactive has a key here but no typed property in this class.
            /// </summary>
            public static readonly string ApplicationId = "applicationid";
            public static readonly string CanEdit = "canedit";
            public static readonly string DocumentId = "documentid";
            public static readonly string Inactive = "inactive";
        }

        public static string[] GetFieldNames()
        {
            // A fresh array on each call, holding the three data columns plus the primary key;
            // both query builders request exactly these.
            return new string[]{"applicationid", "canedit", DatabasePrimaryKeyName, "documentid"};
        }

        public DocumentApplicationAccessRecord() : base(DatabaseTableName, DatabasePrimaryKeyName){}

        [IgnoreDataMember]
        public Guid? ApplicationId
        {
            // The getter goes through GetGuidValue and the setter through the indexer, both under
            // the same key; IgnoreDataMember keeps it out of data-contract serialization.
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
        public Guid? DocumentId
        {
            get { return GetGuidValue("documentid"); }
            set { this["documentid"] = value; }
        }

        [IgnoreDataMember]
        public string ApplicationIdName
        {
            // Display name of the referenced application, stored apart from the Guid but under the
            // same column key.
            get { return GetReferenceFieldValueName("applicationid"); }
            set { SetReferenceFieldValueName("applicationid", value); }
        }

        [IgnoreDataMember]
        public string DocumentIdName
        {
            get { return GetReferenceFieldValueName("documentid"); }
            set { SetReferenceFieldValueName("documentid", value); }
        }


        public Guid? PreviousApplicationId
        { 
            // The Previous getters ask the base class for the column's value before the current
            // change.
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

        public Guid? PreviousDocumentId
        { 
            get { return GetPreviousGuidValue("documentid"); } 
        }

        public string PreviousDocumentIdName 
        { 
            get { return GetPreviousReferenceFieldValueName("documentid"); } 
        }

        public bool ApplicationIdHasChanged
        { 
            // Each flag uses the same key as its live property and its Previous getter.
            get { return HasChanged("applicationid"); } 
        }

        public bool CanEditHasChanged
        { 
            get { return HasChanged("canedit"); } 
        }

        public bool DocumentIdHasChanged
        { 
            get { return HasChanged("documentid"); } 
        }

        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            // An And filter with one equality on the primary key; passing fields narrows the
            // columns, e.g. RetriveByIdQuery(id, true, "canedit") requests only that column, with
            // display-name data.
            var query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter( Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            // includeFormattedData becomes IncludeDisplayNameData, and all GetFieldNames columns
            // are requested.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        public override DataQuery RetriveMultipleQuery()
        {
            // Adds no condition and sets no Filter, so nothing narrows the query to a key.
            return new DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
            };
        }
    }
}

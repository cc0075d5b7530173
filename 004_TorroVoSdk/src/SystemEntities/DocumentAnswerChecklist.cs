/*
 * Typed row wrapper over the base BusinessData field store for the documentanswerchecklist table,
 * which holds two Guid reference columns, documentanswerid and multioptionanswerid, plus checked
 * and inactive flags. Each typed property reads and writes its column through the base class under
 * a lowercase key. Its Previous and HasChanged companions ask the base about the value before the
 * current change. The query builders name the same table and key and take their column list from
 * GetFieldNames, so a new column needs a Fields entry, a GetFieldNames entry and a property, all
 * with the same string.
 */
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class DocumentAnswerChecklist : BusinessData
    {
        public const string DatabaseTableName = "documentanswerchecklist";
        public const string DatabasePrimaryKeyName = "documentanswerchecklistid";

        public static class Fields
        {
            /// <summary>
            /// Static readonly rather than const, so these keys cannot serve as switch case labels
            /// or attribute arguments; the properties below use literal strings that must match
            /// them.
            /// </summary>
            public static readonly string Checked = "checked";
            public static readonly string DocumentAnswerId = "documentanswerid";
            public static readonly string Inactive = "inactive";
            public static readonly string MultiOptionAnswerId = "multioptionanswerid";
        }

        public static string[] GetFieldNames()
        {
            // Builds a new array on each call, so a caller can change it freely; both query
            // builders request exactly these columns, and the primary key is in the list so
            // fetched rows carry their id.
            return new string[]{"checked", DatabasePrimaryKeyName, "documentanswerid", "inactive", "multioptionanswerid"};
        }

        public DocumentAnswerChecklist() : base(DatabaseTableName, DatabasePrimaryKeyName){}

        [IgnoreDataMember]
        public bool? Checked
        {
            // The getter reads through GetFieldValue and the setter writes through the indexer
            // under the same key; IgnoreDataMember keeps the property out of data-contract
            // serialization.
            get { return GetFieldValue<bool?>("checked"); }
            set { this["checked"] = value; }
        }

        [IgnoreDataMember]
        public Guid? DocumentAnswerId
        {
            // Guid columns are read with GetGuidValue instead of GetFieldValue, unlike the bool?
            // columns.
            get { return GetGuidValue("documentanswerid"); }
            set { this["documentanswerid"] = value; }
        }

        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        [IgnoreDataMember]
        public Guid? MultiOptionAnswerId
        {
            get { return GetGuidValue("multioptionanswerid"); }
            set { this["multioptionanswerid"] = value; }
        }

        [IgnoreDataMember]
        public string DocumentAnswerIdName
        {
            // Display name of the referenced row, kept under the same column key as the Guid; the
            // Guid and its name are set separately.
            get { return GetReferenceFieldValueName("documentanswerid"); }
            set { SetReferenceFieldValueName("documentanswerid", value); }
        }

        [IgnoreDataMember]
        public string MultiOptionAnswerIdName
        {
            get { return GetReferenceFieldValueName("multioptionanswerid"); }
            set { SetReferenceFieldValueName("multioptionanswerid", value); }
        }


        public bool? PreviousChecked
        { 
            // Delegates to the base class for the value the column had before the current change,
            // typed like the live property.
            get { return GetPreviousFieldValue<bool?>("checked"); } 
        }

        public Guid? PreviousDocumentAnswerId
        { 
            get { return GetPreviousGuidValue("documentanswerid"); } 
        }

        public string PreviousDocumentAnswerIdName 
        { 
            get { return GetPreviousReferenceFieldValueName("documentanswerid"); } 
        }

        public bool? PreviousInactive
        { 
            get { return GetPreviousFieldValue<bool?>("inactive"); } 
        }

        public Guid? PreviousMultiOptionAnswerId
        { 
            get { return GetPreviousGuidValue("multioptionanswerid"); } 
        }

        public string PreviousMultiOptionAnswerIdName 
        { 
            get { return GetPreviousReferenceFieldValueName("multioptionanswerid"); } 
        }

        public bool CheckedHasChanged
        { 
            // Each HasChanged flag passes the same key as its live property, so renaming a column
            // means changing all three members.
            get { return HasChanged("checked"); } 
        }

        public bool DocumentAnswerIdHasChanged
        { 
            get { return HasChanged("documentanswerid"); } 
        }

        public bool InactiveHasChanged
        { 
            get { return HasChanged("inactive"); } 
        }

        public bool MultiOptionAnswerIdHasChanged
        { 
            get { return HasChanged("multioptionanswerid"); } 
        }

        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            // An And filter with a single equality on the primary key selects the row with that
            // id; fields may be a subset, e.g. RetriveByIdQuery(id, false, "checked") asks only
            // for the checked column.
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
            // includeFormattedData becomes IncludeDisplayNameData, and the full GetFieldNames list
            // is requested.
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        public override DataQuery RetriveMultipleQuery()
        {
            // Adds no condition, so unlike the by-id query this one is not narrowed to a key.
            return new DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
            };
        }
    }
}

/*
 * Represents one row of the synchronizationfieldmap table as a BusinessData record that pairs a
 * source field with a target business-object field. Every typed property is a thin view over the
 * base's column-keyed storage. Getters read through GetFieldValue<T> or GetGuidValue, and setters
 * write through the indexer under the same lowercase column name. GetFieldNames supplies the
 * column list that both query builders combine with the table and key constants: one fetches a row
 * by id, and the other sets no filter.
 */
using TorroVo.Sdk.Query;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class ApplicationDataSyncFieldMap : BusinessData
    {
        public const string DatabaseTableName = "synchronizationfieldmap";
        public const string DatabasePrimaryKeyName = "synchronizationfieldmapid";

        /// <summary>
        /// Hides rather than overrides the base member, so a call made through a BusinessData
        /// reference gets the base's list, while the unqualified calls inside this class bind here.
        /// A fresh 21-element array is built on each call. The audit columns, the primary key and
        /// validforexport are requested by the queries but have no typed property.
        /// </summary>
        public new static string[] GetFieldNames()
        {
            return new string[] {
                    "applicationdatasyncoptionsetmapid",
                    "comments",
                    "createdby",
                    "createdon",
                    "fieldlabel",
                    "fieldmaphandlerid",
                    "inactive",
                    "modifiedby",
                    "modifiedon",
                    "optionsetstartingcode",
                    "sourcefieldlength",
                    "sourcefieldname",
                    "sourcefieldtype",
                    "sourcelookup",
                    "synchronizationfieldmapid",
                    "synchronizationtableid",
                    "targetbusinessobjectfieldname",
                    "targetfieldlength",
                    "targetfieldtype",
                    "targetlookup",
                    "validforexport"
            };
        }

        public ApplicationDataSyncFieldMap() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        /// <summary>
        /// IgnoreDataMember keeps DataContractSerializer from writing these wrappers as members of
        /// their own; the values live in the base's storage under the key each accessor repeats. A
        /// property whose key is absent from GetFieldNames would read a column these queries never
        /// fetch.
        /// </summary>
        [IgnoreDataMember]
        public Guid? ApplicationDataSyncOptionSetMapId { get { return GetGuidValue("applicationdatasyncoptionsetmapid"); } set { this["applicationdatasyncoptionsetmapid"] = value; } }
        [IgnoreDataMember]
        public string Comments { get { return GetFieldValue<string>("comments"); } set { this["comments"] = value; } }
        [IgnoreDataMember]
        public string FieldLabel { get { return GetFieldValue<string>("fieldlabel"); } set { this["fieldlabel"] = value; } }
        [IgnoreDataMember]
        public Guid? FieldMapHandlerId { get { return GetGuidValue("fieldmaphandlerid"); } set { this["fieldmaphandlerid"] = value; } }
        [IgnoreDataMember]
        public bool? Inactive { get { return GetFieldValue<bool?>("inactive"); } set { this["inactive"] = value; } }
        [IgnoreDataMember]
        public int? OptionSetStartingCode { get { return GetFieldValue<int?>("optionsetstartingcode"); } set { this["optionsetstartingcode"] = value; } }
        [IgnoreDataMember]
        public int? SourceFieldLength { get { return GetFieldValue<int?>("sourcefieldlength"); } set { this["sourcefieldlength"] = value; } }
        [IgnoreDataMember]
        public string SourceFieldName { get { return GetFieldValue<string>("sourcefieldname"); } set { this["sourcefieldname"] = value; } }
        [IgnoreDataMember]
        public string SourceFieldType { get { return GetFieldValue<string>("sourcefieldtype"); } set { this["sourcefieldtype"] = value; } }
        [IgnoreDataMember]
        public string SourceLookup { get { return GetFieldValue<string>("sourcelookup"); } set { this["sourcelookup"] = value; } }
        [IgnoreDataMember]
        public Guid? SynchronizationTableId { get { return GetGuidValue("synchronizationtableid"); } set { this["synchronizationtableid"] = value; } }
        [IgnoreDataMember]
        public string TargetBusinessObjectFieldName { get { return GetFieldValue<string>("targetbusinessobjectfieldname"); } set { this["targetbusinessobjectfieldname"] = value; } }
        [IgnoreDataMember]
        public int? TargetFieldLength { get { return GetFieldValue<int?>("targetfieldlength"); } set { this["targetfieldlength"] = value; } }
        [IgnoreDataMember]
        public string TargetFieldType { get { return GetFieldValue<string>("targetfieldtype"); } set { this["targetfieldtype"] = value; } }
        [IgnoreDataMember]
        public string TargetLookup { get { return GetFieldValue<string>("targetlookup"); } set { this["targetlookup"] = value; } }
        /// <summary>
        /// Column-name strings for the 15 typed properties, leaving out the primary key, the audit
        /// columns and validforexport. Being static readonly rather than const, they cannot serve
        /// as switch case labels or attribute arguments.
        /// </summary>
        public static class Fields
        {
            public static readonly string ApplicationDataSyncOptionSetMapId = "applicationdatasyncoptionsetmapid";
            public static readonly string Comments = "comments";
            public static readonly string FieldLabel = "fieldlabel";
            public static readonly string FieldMapHandlerId = "fieldmaphandlerid";
            public static readonly string Inactive = "inactive";
            public static readonly string OptionSetStartingCode = "optionsetstartingcode";
            public static readonly string SourceFieldLength = "sourcefieldlength";
            public static readonly string SourceFieldName = "sourcefieldname";
            public static readonly string SourceFieldType = "sourcefieldtype";
            public static readonly string SourceLookup = "sourcelookup";
            public static readonly string SynchronizationTableId = "synchronizationtableid";
            public static readonly string TargetBusinessObjectFieldName = "targetbusinessobjectfieldname";
            public static readonly string TargetFieldLength = "targetfieldlength";
            public static readonly string TargetFieldType = "targetfieldtype";
            public static readonly string TargetLookup = "targetlookup";
        }

        /// <summary>
        /// Display name for the option-set-map reference, kept through the base's reference-name
        /// helpers under the same column key, so it is read and set apart from the Guid property.
        /// </summary>
        [IgnoreDataMember]
        public string ApplicationDataSyncOptionSetMapIdName { get { return GetReferenceFieldValueName("applicationdatasyncoptionsetmapid"); } set { SetReferenceFieldValueName("applicationdatasyncoptionsetmapid", value); } }
        [IgnoreDataMember]
        public string FieldMapHandlerIdName { get { return GetReferenceFieldValueName("fieldmaphandlerid"); } set { SetReferenceFieldValueName("fieldmaphandlerid", value); } }
        [IgnoreDataMember]
        public string SynchronizationTableIdName { get { return GetReferenceFieldValueName("synchronizationtableid"); } set { SetReferenceFieldValueName("synchronizationtableid", value); } }

        /// <summary>
        /// Selects the one row whose synchronizationfieldmapid equals id and requests only the
        /// listed columns; for example, RetriveByIdQuery(id, true, Fields.FieldLabel,
        /// Fields.TargetLookup) asks for two columns with IncludeDisplayNameData set. The filter is
        /// created with And, so any condition later added to it narrows the key match instead of
        /// widening it.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            DataQuery query = new DataQuery(DatabaseTableName, fields) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(Enums.LogicalOperator.And), IncludeDisplayNameData = includeDisplayNameData };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Base-required form: forwards includeFormattedData as the display-name flag and requests
        /// every column from GetFieldNames.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// Sets no filter and no display-name flag, and requests every listed column.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
        }
    }
}

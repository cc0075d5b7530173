/*
 * Maps rows of the producttypetranslation table onto a BusinessData record. Each row links a
 * product type code to a documentfile row through translationid. Typed properties read and write
 * named fields, report change flags and previous values, and build DataQuery objects for id lookup
 * and lists. Every builder inner joins optionsetvalue on a fixed option set id, with numericcode
 * matched to producttypeid. When names are selected, the builders also inner join documentfile on
 * translationid and left join configuser for the creator and modifier. The deserialization hook
 * restores the table and key names.
 */
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Xml.Serialization;


namespace TorroVo.Sdk.TenantConfig.Entities
{

    [DataContract]
    [Serializable]
    public class ProductTypeTranslation : BusinessData
    {

        #region Entity Attributes

        public const string DatabaseTableName = "producttypetranslation";
        public const string DatabasePrimaryKeyName = "producttypetranslationid";

        /// <summary>
        /// Minimal columns: the key, producttypeid and translationid.
        /// </summary>
        private string[] GetFields()
        {
            return new string[]
            {
                DatabasePrimaryKeyName
, "producttypeid"
, "translationid"
            };
        }

        /// <summary>
        /// Full list: the minimal set plus createdby, createdon, modifiedby and modifiedon. The
        /// request-driven list always selects it.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[]
            {
                "createdby"
, "createdon"
, "modifiedby"
, "modifiedon"
, "producttypeid"
, DatabasePrimaryKeyName
, "translationid"
            };
        }

        /// <summary>
        /// Gives BusinessData the table and key names. OnDeserializing repeats this because
        /// deserialization bypasses constructors.
        /// </summary>
        public ProductTypeTranslation() : base(DatabaseTableName, DatabasePrimaryKeyName)
        { }

        #endregion

        #region Properties

        /// <summary>
        /// Values sit in the base field store under the column name. IgnoreDataMember keeps the
        /// wrappers out of data contract output.
        /// </summary>
        [IgnoreDataMember]
        public int? ProductTypeId
        {
            get { return GetFieldValue<int?>("producttypeid"); }
            set { this["producttypeid"] = value; }
        }
        [IgnoreDataMember]
        public Guid? TranslationId
        {
            get { return GetGuidValue("translationid"); }
            set { this["translationid"] = value; }
        }

        /// <summary>
        /// Returns the reference name the base class holds for translationid. It has no setter and
        /// no change flag.
        /// </summary>
        [IgnoreDataMember]
        public string TranslationIdName
        {
            get { return GetReferenceFieldValueName("translationid"); }
        }

        /// <summary>
        /// Change flags ask the base class whether the named column was modified.
        /// </summary>
        [XmlIgnore]
        public bool ProductTypeIdHasChanged
        {
            get { return HasChanged("producttypeid"); }
        }
        [XmlIgnore]
        public bool TranslationIdHasChanged
        {
            get { return HasChanged("translationid"); }
        }

        /// <summary>
        /// Previous values are read per column from the base class and typed like the properties.
        /// </summary>
        [XmlIgnore]
        public int? ProductTypeIdOldValue
        {
            get { return GetPreviousFieldValue<int?>("producttypeid"); }
        }
        [XmlIgnore]
        public Guid? TranslationIdOldValue
        {
            get { return GetPreviousGuidValue("translationid"); }
        }

        /// <summary>
        /// Lets serializers leave out null ProductTypeId and TranslationId values.
        /// </summary>
        public bool ShouldSerializeProductTypeId()
        {
            return ProductTypeId.HasValue;
        }
        public bool ShouldSerializeTranslationId()
        {
            return TranslationId.HasValue;
        }
        #endregion

        #region Data Provider

        /// <summary>
        /// Single-record query: minimal columns plus equality on the key. Audit names, product type
        /// text, file name and size are added only when includeFormattedData is true.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            DataQuery dataQuery = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
            if (includeFormattedData)
            {
                // Attribs
                dataQuery.AddThisTableFields(GetAllFields());

                // Created By
                dataQuery.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
                // Modified By
                dataQuery.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));

                // Relationships
                dataQuery.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby");
                dataQuery.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");
                // An inner join, so a producttypeid with no matching numericcode in the option set
                // yields no row.
                dataQuery.AddFilteredRelationship("optionsetvalue", "optionsetproducttypeId", "optionsetid", JoinOperator.InnerJoin, Guid.Parse("1f3b850a-6c58-4124-8f50-b5dbf016fa59")).AddFieldJoin("numericcode", DatabaseTableName, "producttypeid");
                dataQuery.Fields.Add(new DataField("name", "documentfile", "translationid_cwname"));
                dataQuery.Fields.Add(new DataField("filesize", "documentfile", "translationid_cwfsize"));
                dataQuery.Fields.Add(new DataField("text", "optionsetproducttypeId", "producttypeid_cwname"));
                // An inner join, so a translationid with no documentfile row removes the record
                // from the formatted result.
                dataQuery.AddThisTableRelationship("documentfile", "documentfileid", "translationid", JoinOperator.InnerJoin, "documentfile");
            }
            dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return dataQuery;
        }

        public override DataQuery RetriveMultipleQuery()
        {
            // Parameterless list. Unlike the data package version, it also selects the product
            // type text and the file size.
            DataQuery dataQuery = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And), Fields = { new DataField("fullname", "configusercreatedby", "createdby_cwname") , new DataField("fullname", "configusermodifiedby", "modifiedby_cwname") } };
            dataQuery.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby");
            dataQuery.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");
            dataQuery.Fields.Add(new DataField("text", "optionsetproducttypeId", "producttypeid_cwname"));
            dataQuery.AddFilteredRelationship("optionsetvalue", "optionsetproducttypeId", "optionsetid", JoinOperator.InnerJoin, Guid.Parse("1f3b850a-6c58-4124-8f50-b5dbf016fa59")).AddFieldJoin("numericcode", DatabaseTableName, "producttypeid");
            dataQuery.Fields.Add(new DataField("name", "documentfile", "translationid_cwname"));
            dataQuery.Fields.Add(new DataField("filesize", "documentfile", "translationid_cwfsize"));
            dataQuery.AddThisTableRelationship("documentfile", "documentfileid", "translationid", JoinOperator.InnerJoin, "documentfile");
            return dataQuery;
        }

        /// <summary>
        /// Request-driven list query; it selects all columns, with joins only when formatted data
        /// is requested, except the product type join that the order and search need.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            // All columns, audit ones included, whether or not formatted data is requested.
            DataQuery dataQuery = new DataQuery(DatabaseTableName, GetAllFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };

            // A null IncludeFormattedData counts as false and takes the else branch.
            if (request.IncludeFormattedData == true)
            {
                // Created By
                dataQuery.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
                // Modified By
                dataQuery.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));

                // Relationships
                dataQuery.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby");
                dataQuery.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");
                dataQuery.Fields.Add(new DataField("text", "optionsetproducttypeId", "producttypeid_cwname"));
                dataQuery.AddFilteredRelationship("optionsetvalue", "optionsetproducttypeId", "optionsetid", JoinOperator.InnerJoin, Guid.Parse("1f3b850a-6c58-4124-8f50-b5dbf016fa59")).AddFieldJoin("numericcode", DatabaseTableName, "producttypeid");
                dataQuery.Fields.Add(new DataField("name", "documentfile", "translationid_cwname"));
                dataQuery.Fields.Add(new DataField("filesize", "documentfile", "translationid_cwfsize"));
                dataQuery.AddThisTableRelationship("documentfile", "documentfileid", "translationid", JoinOperator.InnerJoin, "documentfile");
                
            }
            else
            {
                // Kept so the default order and the search can use the optionsetproducttypeId
                // alias.
                dataQuery.AddFilteredRelationship("optionsetvalue", "optionsetproducttypeId", "optionsetid", JoinOperator.InnerJoin, Guid.Parse("1f3b850a-6c58-4124-8f50-b5dbf016fa59")).AddFieldJoin("numericcode", DatabaseTableName, "producttypeid");
            }

            // The default order uses product type text only. The primary key added at the end
            // breaks ties.
            dataQuery.AddRelatedTableOrder("text", SortOrder.Ascending, "optionsetproducttypeId");
            // Both PageNumber and RecordsPerPage must have values when UsePaging is true, since
            // .Value is read.
            if (request.UsePaging == true)
            {
                dataQuery.PageNumber = request.PageNumber.Value;
                dataQuery.RecordsPerPage = request.RecordsPerPage.Value;
            }

            if (request.SearchBy.IsNotEmpty())
                dataQuery.Filter.AddCondition("optionsetproducttypeId", "text", ConditionOperatorType.Like, request.SearchBy);

            // Caller sort options replace the default order completely.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                dataQuery.Orders.Clear();
                dataQuery.Orders.AddRange(request.SortOptions);
            }
            if (request.SearchBy.IsNotEmpty())
            {
                DataFilter searchFilter = dataQuery.Filter.AddFilter(LogicalOperator.Or);
                searchFilter.AddCondition("optionsetproducttypeId", "text", ConditionOperatorType.Like, request.SearchBy);
            }
            // Appended after any caller sort as the final tie-breaker, so paged results stay in a
            // fixed order.
            dataQuery.AddThisTableOrder(dataQuery.PrimaryKeyName, SortOrder.Ascending);
            return dataQuery;
        }
        #endregion
        /// <summary>
        /// Deserialization skips the constructor, so this sets the table and key names first.
        /// </summary>
        [OnDeserializing] // called before an object is deserialized.
        private void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }
    }
}

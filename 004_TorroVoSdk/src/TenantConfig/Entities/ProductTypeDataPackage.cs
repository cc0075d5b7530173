/*
 * Maps rows of the producttypedatapackage table onto a BusinessData record. Its typed properties
 * read and write named fields, report change flags and previous values, and build DataQuery
 * objects for single and list retrieval. All three query builders join optionsetvalue on a fixed
 * option set id, with numericcode matched to producttypeid. When names are wanted they also left
 * join configuser twice for the creator and modifier, and inner join documentfile on
 * datapackageid. GetFields supplies the short column list and GetAllFields the full one with audit
 * columns. The deserialization hook restores the table and key names that the constructor would
 * otherwise set.
 */
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace TorroVo.Sdk.TenantConfig.Entities
{

    [DataContract]
    [Serializable]
    public class ProductTypeDataPackage : BusinessData
    {

        #region Entity Attributes

        public const string DatabaseTableName = "producttypedatapackage";
        public const string DatabasePrimaryKeyName = "producttypedatapackageid";

        /// <summary>
        /// Minimal column set used by the id query and the parameterless list query. The id query
        /// adds the full set only when formatted data is requested.
        /// </summary>
        private string[] GetFields()
        {
            return new string[]
            {
                DatabasePrimaryKeyName
, "datapackageid"
, "importorder"
, "mintenantversion"
, "producttypeid"
            };
        }

        /// <summary>
        /// Full column list: the minimal set plus createdby, createdon, modifiedby and modifiedon.
        /// The request-driven list query always starts from it.
        /// </summary>
        private string[] GetAllFields()
        {
            return new string[]
            {
                "createdby"
, "createdon"
, "datapackageid"
, "importorder"
, "mintenantversion"
, "modifiedby"
, "modifiedon"
, DatabasePrimaryKeyName
, "producttypeid"
            };
        }

        /// <summary>
        /// Passes the table and key names to BusinessData. Data contract deserialization does not
        /// run constructors, so OnDeserializing sets the same names.
        /// </summary>
        public ProductTypeDataPackage() : base(DatabaseTableName, DatabasePrimaryKeyName)
        { }

        #endregion

        #region Properties

        /// <summary>
        /// Values live in the base field store keyed by column name and go through the indexer.
        /// IgnoreDataMember keeps these wrappers out of data contract serialization.
        /// </summary>
        [IgnoreDataMember]
        public int? ProductTypeId
        {
            get { return GetFieldValue<int?>("producttypeid"); }
            set { this["producttypeid"] = value; }
        }
        [IgnoreDataMember]
        public Guid? DataPackageId
        {
            get { return GetGuidValue("datapackageid"); }
            set { this["datapackageid"] = value; }
        }
        [IgnoreDataMember]
        public int? ImportOrder
        {
            get { return GetFieldValue<int?>("importorder"); }
            set { this["importorder"] = value; }
        }
        [IgnoreDataMember]
        public string MinTenantVersion
        {
            get { return GetFieldValue<string>("mintenantversion"); }
            set { this["mintenantversion"] = value; }
        }

        /// <summary>
        /// Change flags ask the base class about the same column name. XmlIgnore keeps them out of
        /// XML output.
        /// </summary>
        [XmlIgnore]
        public bool ProductTypeIdHasChanged
        {
            get { return HasChanged("producttypeid"); }
        }
        [XmlIgnore]
        public bool DataPackageIdHasChanged
        {
            get { return HasChanged("datapackageid"); }
        }
        [XmlIgnore]
        public bool ImportOrderHasChanged
        {
            get { return HasChanged("importorder"); }
        }
        [XmlIgnore]
        public bool MinTenantVersionHasChanged
        {
            get { return HasChanged("mintenantversion"); }
        }

        /// <summary>
        /// Previous values come from the base class per column and are typed like the matching
        /// property.
        /// </summary>
        [XmlIgnore]
        public int? ProductTypeIdOldValue
        {
            get { return GetPreviousFieldValue<int?>("producttypeid"); }
        }
        [XmlIgnore]
        public Guid? DataPackageIdOldValue
        {
            get { return GetPreviousGuidValue("datapackageid"); }
        }
        [XmlIgnore]
        public int? ImportOrderOldValue
        {
            get { return GetPreviousFieldValue<int?>("importorder"); }
        }
        [XmlIgnore]
        public string MinTenantVersionOldValue
        {
            get { return GetPreviousFieldValue<string>("mintenantversion"); }
        }

        /// <summary>
        /// ShouldSerialize methods follow the serializer naming pattern, so a null ProductTypeId,
        /// DataPackageId or ImportOrder is left out. MinTenantVersion has no such method.
        /// </summary>
        public bool ShouldSerializeProductTypeId()
        {
            return ProductTypeId.HasValue;
        }
        public bool ShouldSerializeDataPackageId()
        {
            return DataPackageId.HasValue;
        }
        public bool ShouldSerializeImportOrder()
        {
            return ImportOrder.HasValue;
        }

        #endregion

        #region Data Provider

        /// <summary>
        /// Builds the single-record query: the minimal columns plus an equality condition on the
        /// primary key. Audit names, product type text, file name and file size are added only when
        /// includeFormattedData is true.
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
                // An inner join, so a record whose producttypeid matches no numericcode in that
                // option set is not returned.
                dataQuery.AddFilteredRelationship("optionsetvalue", "optionsetproducttypeId", "optionsetid", JoinOperator.InnerJoin, Guid.Parse("1f3b850a-6c58-4124-8f50-b5dbf016fa59")).AddFieldJoin("numericcode", DatabaseTableName, "producttypeid");
                dataQuery.Fields.Add(new DataField("name", "documentfile", "datapackageid_cwname"));
                dataQuery.Fields.Add(new DataField("filesize", "documentfile", "datapackageid_cwfsize"));
                dataQuery.Fields.Add(new DataField("text", "optionsetproducttypeId", "producttypeid_cwname"));
                // Also an inner join, so a record whose datapackageid has no documentfile row
                // drops out of the formatted result.
                dataQuery.AddThisTableRelationship("documentfile", "documentfileid", "datapackageid", JoinOperator.InnerJoin, "documentfile");
            }
            // Added in both branches, so the query only matches the given id.
            dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return dataQuery;
        }

        public override DataQuery RetriveMultipleQuery()
        {
            // Parameterless list query. It selects the minimal columns and the creator and
            // modifier names, and always adds the joins. Unlike the id query it selects no product
            // type text and no file size, yet the option set join still filters rows.
            DataQuery dataQuery = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And), Fields = { new DataField("fullname", "configusercreatedby", "createdby_cwname") , new DataField("fullname", "configusermodifiedby", "modifiedby_cwname") } };
            dataQuery.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby");
            dataQuery.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");
            dataQuery.AddFilteredRelationship("optionsetvalue", "optionsetproducttypeId", "optionsetid", JoinOperator.InnerJoin, Guid.Parse("1f3b850a-6c58-4124-8f50-b5dbf016fa59")).AddFieldJoin("numericcode", DatabaseTableName, "producttypeid");
            dataQuery.Fields.Add(new DataField("name", "documentfile", "datapackageid_cwname"));
            dataQuery.AddThisTableRelationship("documentfile", "documentfileid", "datapackageid", JoinOperator.InnerJoin, "documentfile");
            return dataQuery;
        }

        /// <summary>
        /// Request-driven list query; it selects all columns, with joins only when formatted data
        /// is requested, except the product type join that the order and search need.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            // Starts from all columns, so audit values come back whether or not formatted data is
            // requested.
            DataQuery dataQuery = new DataQuery(DatabaseTableName, GetAllFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };

            // Compared with true, so a null IncludeFormattedData takes the else branch.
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
                dataQuery.Fields.Add(new DataField("name", "documentfile", "datapackageid_cwname"));
                dataQuery.AddThisTableRelationship("documentfile", "documentfileid", "datapackageid", JoinOperator.InnerJoin, "documentfile");
                
            }
            else
            {
                // Kept without formatted data because the default order and the search condition
                // both refer to the optionsetproducttypeId alias.
                dataQuery.AddFilteredRelationship("optionsetvalue", "optionsetproducttypeId", "optionsetid", JoinOperator.InnerJoin, Guid.Parse("1f3b850a-6c58-4124-8f50-b5dbf016fa59")).AddFieldJoin("numericcode", DatabaseTableName, "producttypeid");
            }

            // Default order sorts by product type text from the joined alias.
            dataQuery.AddRelatedTableOrder("text", SortOrder.Ascending, "optionsetproducttypeId");
            // Orders rows within a product type by importorder. Rows (B,1), (A,2), (A,1) come back
            // as (A,1), (A,2), (B,1).
            dataQuery.AddThisTableOrder("importorder", SortOrder.Ascending);
            // PageNumber and RecordsPerPage are read with .Value, so both must have values when
            // UsePaging is true.
            if (request.UsePaging == true)
            {
                dataQuery.PageNumber = request.PageNumber.Value;
                dataQuery.RecordsPerPage = request.RecordsPerPage.Value;
            }


            // Caller sort options replace both default orders rather than adding to them.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                dataQuery.Orders.Clear();
                dataQuery.Orders.AddRange(request.SortOptions);
            }
            if (request.SearchBy.IsNotEmpty())
            {
                // The search is a nested OR group under the AND filter, holding one LIKE condition
                // on the joined product type text with SearchBy as given.
                DataFilter searchFilter = dataQuery.Filter.AddFilter(LogicalOperator.Or);
                searchFilter.AddCondition("optionsetproducttypeId", "text", ConditionOperatorType.Like, request.SearchBy);
            }
            // Appended after any caller sort, so rows that tie on every other order keep a fixed
            // order across pages.
            dataQuery.AddThisTableOrder(dataQuery.PrimaryKeyName, SortOrder.Ascending);
            return dataQuery;
        }
        #endregion

        #region Validation Methods

        /// <summary>
        /// Caps MinTenantVersion at 50 characters.
        /// </summary>
        private void ValidateMaxLength()
        {
            ParameterHandler.ThrowIfMaxLengthExceed(MinTenantVersion, "MinTenantVersion", "Validation", 50);
        }

        #endregion

        /// <summary>
        /// Data contract deserialization skips the constructor. This hook sets the table and key
        /// names the base class needs before the fields are filled in.
        /// </summary>
        [OnDeserializing] // called before an object is deserialized.
        private void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }
    }
}

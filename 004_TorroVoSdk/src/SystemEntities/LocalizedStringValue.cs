/*
 * LocalizedStringValue holds one localizedstringvalue row as plain auto-properties. SetValue fills
 * them from column/value pairs, and GetIdValue exposes the two reference ids. ToBusinessData
 * copies them into a LocalizedStringValueRecord field bag. RetrieveById and RetrieveAll load
 * instances through the DbContext cache methods using the simple query builders. The request-based
 * query adds optional joins, paging, sorting, search and a parent filter. GetDependencies reports
 * the referenced localized string and product language, and DataView builds the default grid from
 * the LocalizedStringValueProperties column names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    public class LocalizedStringValue : MetadataBase
    {
        public const string DatabaseTableName = "localizedstringvalue";
        public const string DatabasePrimaryKeyName = "localizedstringvalueid";

        /// <summary>
        /// Unlike the field-bag record, these are ordinary properties marked DataMember, so they
        /// are serialized directly.
        /// </summary>
        [DataMember]
        public Guid? LocalizedStringId { get; set; }
        [DataMember]
        public Guid? ProductLanguageId { get; set; }
        [DataMember]
        public string PlainText { get; set; }

        /// <summary>
        /// A null id is left out of XmlSerializer and Json.NET output.
        /// </summary>
        public bool ShouldSerializeLocalizedStringId() { return LocalizedStringId.HasValue; }
        public bool ShouldSerializeProductLanguageId() { return ProductLanguageId.HasValue; }

        // constructor
        public LocalizedStringValue() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        /// <summary>
        /// GetAllFields is GetFields plus the four audit columns.
        /// </summary>
        private string[] GetFields() { return new[] {  DatabasePrimaryKeyName,"localizedstringid","plaintext","productlanguageid" }; }
        private string[] GetAllFields() { return new[] {  "createdby","createdon","localizedstringid",DatabasePrimaryKeyName,"modifiedby","modifiedon","plaintext","productlanguageid" }; }

        /// <summary>
        /// A null value returns at once, so an existing property value is kept. The field name is
        /// lowercased before matching, and any unrecognised column is ignored.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
                return;
            switch (field.ToLower())
            {
                case "localizedstringid":
                    LocalizedStringId = ToGuid(value);
                    break;
                case "productlanguageid":
                    ProductLanguageId = ToGuid(value);
                    break;
                case "plaintext":
                    // The cast throws InvalidCastException when the stored value is not a string.
                    PlainText = (string)value;
                    break;
                // The primary key sets both DataId and Id to the same Guid.
                case DatabasePrimaryKeyName:
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Only the two reference columns give an id. The primary key and any other name return
        /// null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "localizedstringid":
                    return LocalizedStringId;
                case "productlanguageid":
                    return ProductLanguageId;
                default:
                    return null;
            }
        }

        /// <summary>
        /// A LocalizedStringValueRecord is always built whatever T is, and the "as" cast returns
        /// null when T is not compatible with it. The reference columns and plaintext are always
        /// written, even when null.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var data = new LocalizedStringValueRecord();
            data["localizedstringid"] = LocalizedStringId;
            data["productlanguageid"] = ProductLanguageId;
            data["plaintext"] = PlainText;

            // The key column is written only after DataId has been set, so a value without an id
            // leaves the record's key unset.
            if (DataId != Guid.Empty)
            {
                data[DatabasePrimaryKeyName] = DataId;
            }

            return data as T;
        }

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(DatabaseTableName, GetFields())
                {
                    PrimaryKeyName = DatabasePrimaryKeyName,
                    Filter = new DataFilter(LogicalOperator.And)
                };

            query.AddThisTableCondition(DatabasePrimaryKeyName,ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// The query has no conditions or ordering, whatever includeInactive holds. RetrieveAll
        /// uses it to load every row.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            return new DataQuery(DatabaseTableName, GetFields())
                {
                    PrimaryKeyName = DatabasePrimaryKeyName,
                    Filter = new DataFilter(LogicalOperator.And)
                };
        }

        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            var query = new DataQuery(DatabaseTableName, GetAllFields())
                {
                    PrimaryKeyName = DatabasePrimaryKeyName,
                    Filter = new DataFilter(LogicalOperator.And)
                };

            // In import mode the audit user joins and their names are left out. The localized
            // string's simpletext and the language name are still joined under their _cwname
            // aliases.
            if (request.IncludeFormattedData == true)
            {
                if (!importMode) { query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname")); }
                if (!importMode) { query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname")); }
                query.Fields.Add(new DataField("simpletext", "localizedstringlocalizedstringid", "localizedstringid_cwname"));
                query.Fields.Add(new DataField("name", "productlanguageproductlanguageid", "productlanguageid_cwname"));
                if (!importMode) { query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby"); }
                if (!importMode) { query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby"); }
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "localizedstringid", JoinOperator.LeftJoin, "localizedstringlocalizedstringid");
                query.AddThisTableRelationship("productlanguage", "productlanguageid", "productlanguageid", JoinOperator.LeftJoin, "productlanguageproductlanguageid");
            }

            // plaintext is the default order, and non-empty SortOptions replace it. The key is
            // always appended last as a tiebreaker, and paging requires both nullable values as in
            // the record query.
            query.AddThisTableOrder("plaintext", SortOrder.Ascending);
            if (request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

            if (request.SearchBy.IsNotEmpty())
            {
               var dataFilter = query.Filter.AddFilter(LogicalOperator.Or);
               dataFilter.AddCondition(query.TableAlias, "PlainText", ConditionOperatorType.Like, request.SearchBy);
            }

            // A caller-supplied parent column is checked by ThrowIfInvalidDatabaseObjectName
            // before it is put into the condition. When no column is given, the parent defaults to
            // LocalizedStringId; for example, ParentId X alone gives LocalizedStringId = X.
            if (request.ParentId.HasValue)
            {
               if (request.ParentIdFieldName.IsNotEmpty())
               {
                    ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                    query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
               }
               else
               {
                    query.AddThisTableCondition("LocalizedStringId", ConditionOperatorType.Equal, request.ParentId.Value);
               }
            }

            return query;
        }
        
        /// <summary>
        /// The row is loaded with the key-only query through the cache-oriented retrieval.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            return platformManager.DbContext.RetrieveFirstForCache<LocalizedStringValue>(RetrieveByIdQuery(id));
        }
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            var metadataList = new List<MetadataBase>();
            metadataList.AddRange(platformManager.DbContext.RetrieveMultipleForCache<LocalizedStringValue>(RetrieveMultipleQuery(true)));
            return metadataList;
        }
        
        /// <summary>
        /// One dependency entry is attempted for each reference, the localized string and the
        /// product language, with the nullable ids passed as they are.
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            var dependencies = new List<Component>();
            AppendDependency(dependencies, LocalizedStringId, ProductComponentType.LocalizedString);
            AppendDependency(dependencies, ProductLanguageId, ProductComponentType.ProductLanguage);

            return dependencies;
        }

        /// <summary>
        /// DataContract deserialization skips the constructor, so the table and key names set by
        /// the base constructor are restored here.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }

        /// <summary>
        /// Each read builds a new view. The three columns are 250 wide and ordered 1 to 3, and
        /// AddStandardColumns appends the common columns after them. The two reference columns use
        /// the _cwname aliases produced by the formatted query.
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                var dataView = new PublishedDataView { DefaultView = true };
                dataView.AddColumn(LocalizedStringValueProperties.LocalizedStringIdName, "Localized String", 250, 1, true, TorroVo.Sdk.Enums.DataType.Unknown);
                dataView.AddColumn(LocalizedStringValueProperties.ProductLanguageIdName, "Language", 250, 2, false, TorroVo.Sdk.Enums.DataType.Unknown);
                dataView.AddColumn(LocalizedStringValueProperties.PlainText, "Plain Text", 250, 3, false, TorroVo.Sdk.Enums.DataType.Unknown);
                dataView.AddStandardColumns();
                return dataView;
            }
        }
    }
}

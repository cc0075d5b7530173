/*
 * LocalizedStringRecord is a field-bag entity for the localizedstring table: every typed property
 * reads from and writes to the base class's field store under a lowercase column name, and the
 * HasChanged and OldValue properties read that store's change tracking. The query builders turn an
 * id or a RetrieveMultipleRequest into a DataQuery. The list query only returns rows whose
 * inactive column equals false. The create and update hooks first run the base validation and then
 * this entity's required-field and length checks. IsValidForUpdate keeps a fixed set of columns
 * from being changed. OnDeserializing restores the table and key names, because DataContract
 * deserialization does not run the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    public class LocalizedStringRecord : BusinessData
    {
        /// <summary>
        /// These names are passed to the base constructor, restored by OnDeserializing and used as
        /// the table and key in every query built here.
        /// </summary>
        public const string DatabaseTableName = "localizedstring";
        public const string DatabasePrimaryKeyName = "localizedstringid";
        
        /// <summary>
        /// Each property has no backing field: it reads through GetFieldValue or GetGuidValue and
        /// writes through the indexer with the lowercase column name. IgnoreDataMember keeps the
        /// property itself out of the data contract.
        /// </summary>
        [IgnoreDataMember]
        public string Name { get => GetFieldValue<string>("name"); set => this["name"] = value; }
        [IgnoreDataMember]
        public string SimpleText { get => GetFieldValue<string>("simpletext"); set => this["simpletext"] = value; }
        [IgnoreDataMember]
        public Guid? ObjectId { get => GetGuidValue("objectid"); set => this["objectid"] = value; }
        [IgnoreDataMember]
        public string ObjectTableName { get => GetFieldValue<string>("objecttablename"); set => this["objecttablename"] = value; }
        [IgnoreDataMember]
        public string ObjectFieldName { get => GetFieldValue<string>("objectfieldname"); set => this["objectfieldname"] = value; }
        [IgnoreDataMember]
        public Guid? OriginatingProductId { get => GetGuidValue("originatingproductid"); set => this["originatingproductid"] = value; }
        [IgnoreDataMember]
        public bool? AvailableInMobile { get => GetFieldValue<bool?>("availableinmobile"); set => this["availableinmobile"] = value; }
        /// <summary>
        /// ContainTranslations and TranslationsJson are also kept out of XML serialization. Neither
        /// column is in GetFields or GetAllFields, so the queries built here never select them.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public bool? ContainTranslations { get => GetFieldValue<bool?>("containtranslations"); set => this["containtranslations"] = value; }
        [IgnoreDataMember]
        public bool? Inactive { get => GetFieldValue<bool?>("inactive"); set => this["inactive"] = value; }
        [XmlIgnore]
        [IgnoreDataMember]
        public string TranslationsJson { get => GetFieldValue<string>("translationsjson"); set => this["translationsjson"] = value; }


        /// <summary>
        /// Each flag asks the base change tracking about the column with the same name that the
        /// matching property writes.
        /// </summary>
        [XmlIgnore] public bool NameHasChanged { get { return HasChanged("name"); } }
        [XmlIgnore] public bool SimpleTextHasChanged { get { return HasChanged("simpletext"); } }
        [XmlIgnore] public bool ObjectIdHasChanged { get { return HasChanged("objectid"); } }
        [XmlIgnore] public bool ObjectTableNameHasChanged { get { return HasChanged("objecttablename"); } }
        [XmlIgnore] public bool ObjectFieldNameHasChanged { get { return HasChanged("objectfieldname"); } }
        [XmlIgnore] public bool OriginatingProductIdHasChanged { get { return HasChanged("originatingproductid"); } }
        [XmlIgnore] public bool AvailableInMobileHasChanged { get { return HasChanged("availableinmobile"); } }
        [XmlIgnore] public bool ContainTranslationsHasChanged { get { return HasChanged("containtranslations"); } }
        [XmlIgnore] public bool InactiveHasChanged { get { return HasChanged("inactive"); } }
        [XmlIgnore] public bool TranslationsJsonHasChanged { get { return HasChanged("translationsjson"); } }

        /// <summary>
        /// Each value is read from the previous field value that the base class keeps for that
        /// column.
        /// </summary>
        [XmlIgnore] public string NameOldValue { get { return GetPreviousFieldValue<string>("name"); } }
        [XmlIgnore] public string SimpleTextOldValue { get { return GetPreviousFieldValue<string>("simpletext"); } }
        [XmlIgnore] public Guid? ObjectIdOldValue { get { return GetPreviousGuidValue("objectid"); } }
        [XmlIgnore] public string ObjectTableNameOldValue { get { return GetPreviousFieldValue<string>("objecttablename"); } }
        [XmlIgnore] public string ObjectFieldNameOldValue { get { return GetPreviousFieldValue<string>("objectfieldname"); } }
        [XmlIgnore] public Guid? OriginatingProductIdOldValue { get { return GetPreviousGuidValue("originatingproductid"); } }
        [XmlIgnore] public bool? AvailableInMobileOldValue { get { return GetPreviousFieldValue<bool?>("availableinmobile"); } }
        [XmlIgnore] public bool? ContainTranslationsOldValue { get { return GetPreviousFieldValue<bool?>("containtranslations"); } }
        [XmlIgnore] public bool? InactiveOldValue { get { return GetPreviousFieldValue<bool?>("inactive"); } }
        [XmlIgnore] public string TranslationsJsonOldValue { get { return GetPreviousFieldValue<string>("translationsjson"); } }

        /// <summary>
        /// XmlSerializer and Json.NET skip a property when its ShouldSerialize method returns
        /// false, so a null nullable value is left out of the output.
        /// </summary>
        public bool ShouldSerializeObjectId() { return ObjectId.HasValue; }
        public bool ShouldSerializeOriginatingProductId() { return OriginatingProductId.HasValue; }
        public bool ShouldSerializeAvailableInMobile() { return AvailableInMobile.HasValue; }
        public bool ShouldSerializeContainTranslations() { return ContainTranslations.HasValue; }
        public bool ShouldSerializeInactive() { return Inactive.HasValue; }

        /// <summary>
        /// The display name of the referenced product is kept per reference column. The formatted
        /// queries below select the joined product name under the alias
        /// originatingproductid_cwname.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public string OriginatingProductIdName { get { return GetReferenceFieldValueName("originatingproductid"); } set { SetReferenceFieldValueName("originatingproductid", value);}}
        [XmlIgnore]
        public bool OriginatingProductIdNameHasChanged { get { return HasReferenceFieldValueNameChanged("originatingproductid"); } }
        [XmlIgnore]
        public string OriginatingProductIdNameOldValue { get { return GetPreviousReferenceFieldValueName("originatingproductid"); } }

        // constructor
        public LocalizedStringRecord() : base(DatabaseTableName, DatabasePrimaryKeyName) { }
        
        /// <summary>
        /// GetFields holds the key and the entity's own columns. GetAllFields adds the createdby,
        /// createdon, modifiedby and modifiedon audit columns.
        /// </summary>
        private string[] GetFields() { return new[] { DatabasePrimaryKeyName,"availableinmobile","inactive","name","objectfieldname","objectid","objecttablename","originatingproductid","simpletext" }; }
        private string[] GetAllFields() { return new[] { "availableinmobile","createdby","createdon","inactive",DatabasePrimaryKeyName,"modifiedby","modifiedon","name","objectfieldname","objectid","objecttablename","originatingproductid","simpletext" }; }

        /// <summary>
        /// The base query selects only GetFields. When formatted data is requested, it adds the
        /// audit columns and three display-name lookups. The primary-key condition is always ANDed
        /// on last.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            var query = new DataQuery(DatabaseTableName, GetFields())
                {
                    PrimaryKeyName = DatabasePrimaryKeyName,
                    Filter = new DataFilter(LogicalOperator.And)
                };

            // systemuser is joined twice under different aliases, so the creator and the modifier
            // each resolve to their own fullname. Left joins keep the row when a reference column
            // is null.
            if (includeFormattedData)
            {
                query.AddThisTableFields(GetAllFields());
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
            }

            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// The query has the column set and an empty AND filter, with no conditions, no inactive
        /// filter and no ordering.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery(DatabaseTableName, GetFields())
                {
                    PrimaryKeyName = DatabasePrimaryKeyName,
                    Filter = new DataFilter(LogicalOperator.And)
                };
        }

        /// <summary>
        /// Unlike the id query, this one always selects the audit columns. It also always restricts
        /// to inactive equal to false before any request options are applied.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
        {
            var query = new DataQuery(DatabaseTableName, GetAllFields())
                {
                    PrimaryKeyName = DatabasePrimaryKeyName,
                    Filter = new DataFilter(LogicalOperator.And)
                };
            query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

            if(request.IncludeFormattedData == true)
            {
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
            }

            query.AddThisTableOrder("name", SortOrder.Ascending);
            // When UsePaging is true, both PageNumber and RecordsPerPage must have values, because
            // reading Value on an empty nullable throws InvalidOperationException.
            if (request.UsePaging)
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Caller sort options replace the default name ordering entirely instead of being
            // added after it.
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            // The unique primary key is appended as the last sort key, so rows with equal sort
            // values keep a stable order from one page to the next.
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

            // The search terms go into a nested OR group inside the AND filter. A row matches when
            // Name or SimpleText is like SearchBy, and inactive must still be false.
            if (request.SearchBy.IsNotEmpty())
            {
               var dataFilter = query.Filter.AddFilter(LogicalOperator.Or);
               dataFilter.AddCondition(query.TableAlias, "Name", ConditionOperatorType.Like, request.SearchBy);
               dataFilter.AddCondition(query.TableAlias, "SimpleText", ConditionOperatorType.Like, request.SearchBy);
            }

            return query;
        }

        /// <summary>
        /// The limits are 450 for Name, 4000 for SimpleText and 128 for each object name. For
        /// example, a 451-character Name makes the first call throw.
        /// </summary>
        private void ValidateMaxLength()
        {
            ParameterHandler.ThrowIfMaxLengthExceed(Name, "Name", "Validation", 450);
            ParameterHandler.ThrowIfMaxLengthExceed(SimpleText, "SimpleText", "Validation", 4000);
            ParameterHandler.ThrowIfMaxLengthExceed(ObjectTableName, "ObjectTableName", "Validation", 128);
            ParameterHandler.ThrowIfMaxLengthExceed(ObjectFieldName, "ObjectFieldName", "Validation", 128);
        }

        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = DatabaseTableName;
            PrimaryKeyName = DatabasePrimaryKeyName;
        }

        internal override bool IsValidForUpdate(string field)
        {
            // The comparison ignores case, so "ObjectTableName" or "NAME" is rejected as well. Any
            // field not in the list is decided by the base class.
            if (new[] { "name", "stringtype", "objectid", "objectTableName" }.Any(x => x.Equals(field, StringComparison.OrdinalIgnoreCase)))
            {
                return false;
            }

            return base.IsValidForUpdate(field);
        }

        /// <summary>
        /// Base validation runs first. After it, creation alone requires a non-empty Name, and then
        /// the length limits are checked.
        /// </summary>
        internal override void ValidateForCreate()
        {
            base.ValidateForCreate();
            ParameterHandler.ThrowIfEmpty(Name, "Name", "CreateLocalizedString");
            ValidateMaxLength();
        }

        /// <summary>
        /// Updates skip the non-empty Name check and only enforce the length limits. Name itself is
        /// already blocked from update by IsValidForUpdate.
        /// </summary>
        internal override void ValidateForUpdate()
        {
            base.ValidateForUpdate();
            ValidateMaxLength();
        }

	}
}

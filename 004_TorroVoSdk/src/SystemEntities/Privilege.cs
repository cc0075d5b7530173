/*
 * Holds one privilege row as plain serializable auto-properties for metadata that is loaded into a
 * cache. Rows read from the database are pushed in column by column through SetValue, GetIdValue
 * exposes the reference ids by column name, and ToBusinessData copies the values into a
 * PrivilegeRecord. The query builders provide a lookup by id, an all-rows list for the cache, and
 * a request-driven list with optional display-name joins. Import mode trims that list by leaving
 * out the audit user lookups.
 */
using System;
using System.Collections.Generic;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Extensions;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LorvoVia.Foundation.Enums;
using Newtonsoft.Json;
using LorvoVia.Foundation.Exceptions;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Exposes business properties and methods that enable you to manage records in the privilege table. 
    /// </summary>
    [Serializable]
    [DataContract]
    public class Privilege : MetadataBase
    {
        /// <summary>
        /// Reused by the base constructor, every query and OnDeserializing; the key name is also a
        /// case label in SetValue, which compares against a lowercased field, so it must stay
        /// lowercase.
        /// </summary>
        public const string DatabaseTableName = "privilege";
        public const string DatabasePrimaryKeyName = "privilegeid";

        /// <summary>
        /// Columns for cache loading: the key first plus the business columns, with no audit or
        /// import columns; each name here has a case in SetValue, since a name without one would be
        /// dropped.
        /// </summary>
        private string[] GetFields()
        {
            return new[]{
                DatabasePrimaryKeyName 
                , "businessfeatureid"
                , "businessmoduleid"
                , "code"
                , "inactive"
                , "name"
                , "originatingproductid"
                , "privilegetype"
            };
        }
        
        /// <summary>
        /// Adds the audit, import-sequence and legacyid columns used by the request-based list.
        /// </summary>
        private string[] GetAllFields()
        {
            return new[]{
                "businessfeatureid"
                , "businessmoduleid"
                , "code"
                , "createdby"
                , "createdon"
                , "importcreatesequence"
                , "importupdatesequence"
                , "inactive"
                , "legacyid"
                , "modifiedby"
                , "modifiedon"
                , "name"
                , "originatingproductid"
                , DatabasePrimaryKeyName 
                , "privilegetype"
            };
        }
        
        public Privilege(): base(DatabaseTableName, DatabasePrimaryKeyName)
        { 
        }
        #region DataTable Schema Members

        [DataMember]
        public String Name { get; set; }
        
        /// <summary>
        /// Code is the default sort column for request lists.
        /// </summary>
        [DataMember]
        public int? Code { get; set; }
        
        [DataMember]
        public int? PrivilegeType { get; set; }
        
        [DataMember]
        public Guid? BusinessModuleId { get; set; }
        
        [DataMember]
        public Guid? BusinessFeatureId { get; set; }
        
        [DataMember]
        public bool? Inactive { get; set; }
        #endregion

        #region Should Serialize Members
        public bool ShouldSerializeCode()
        {
            return Code != null;
        }
        public bool ShouldSerializePrivilegeType()
        {
            return PrivilegeType != null;
        }
        public bool ShouldSerializeBusinessModuleId()
        {
            return BusinessModuleId != null;
        }
        public bool ShouldSerializeBusinessFeatureId()
        {
            return BusinessFeatureId != null;
        }
        public bool ShouldSerializeInactive()
        {
            return Inactive!=null;
        }
        #endregion

        /// <summary>
        /// Called per column with the raw database value. A null value returns early, so a null
        /// column leaves the property at its current value instead of clearing it. Field names are
        /// lowercased before matching, and unknown names fall through with no effect. The casts
        /// unbox, so Code, PrivilegeType and Inactive need exactly a boxed int or bool; a boxed
        /// long, for example, throws InvalidCastException.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null) return;

            switch (field.ToLower())
            { 
                case "name":
                    Name = (string)value;
                    break;
                case "code":
                    Code = (int?)value;
                    break;
                case "privilegetype":
                    PrivilegeType = (int?)value;
                    break;
                case "originatingproductid":
                    OriginatingProductId = ToGuid(value);
                    break;
                case "businessmoduleid":
                    BusinessModuleId = ToGuid(value);
                    break;
                case "businessfeatureid":
                    BusinessFeatureId = ToGuid(value);
                    break;
                case "inactive":
                    Inactive = (bool?)value;
                    break;
                // The key sets both DataId and Id to the same Guid so the two identity properties
                // agree.
                case DatabasePrimaryKeyName:
                    DataId = (Guid)ToGuid(value);
                    Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Returns the Guid held in a reference column by name, for example businessmoduleid; any
        /// other name, including the key and the non-Guid columns, yields null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                default:
                    return null;

                case "originatingproductid":
                    return this.OriginatingProductId;
			
                case "businessmoduleid":
                    return this.BusinessModuleId;
			
                case "businessfeatureid":
                    return this.BusinessFeatureId;
			
            }
        }

        /// <summary>
        /// Copies every business property into a new PrivilegeRecord through its indexer, nulls
        /// included. The key is set only for a non-empty DataId, so a privilege that never received
        /// an id produces a record without a key. The final as-cast returns null when T is not
        /// PrivilegeRecord or a base type of it.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            PrivilegeRecord record = new PrivilegeRecord();
            
            record["name"] = Name;
            record["code"] = Code;
            record["privilegetype"] = PrivilegeType;
            record["originatingproductid"] = OriginatingProductId;
            record["businessmoduleid"] = BusinessModuleId;
            record["businessfeatureid"] = BusinessFeatureId;
            record["inactive"] = Inactive;
            
            if (DataId!=Guid.Empty)
            {
                record[DatabasePrimaryKeyName] = DataId;
            }
            return record as T;
        }

        /// <summary>
        /// Plain-column query for one id, used by RetrieveById.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }
        
        /// <summary>
        /// With includeInactive false, rows with inactive = true are filtered out; RetrieveAll
        /// passes true so the cache holds every privilege.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
            if (includeInactive==false)
            {
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            }

            return query;
        }

        /// <summary>
        /// In import mode the creator and modifier name fields and their systemuser joins are
        /// skipped, while the module, feature, product and privilege type lookups stay. Each field
        /// and its join are guarded by the same condition, so a field never refers to a join alias
        /// that was not added.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            DataQuery query = new DataQuery(DatabaseTableName, GetAllFields()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new DataFilter(LogicalOperator.And) };
            
            if(request.IncludeFormattedData==true)
            {
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                query.Fields.Add(new DataField("name", "businessfeaturebusinessfeatureid", "businessfeatureid_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                if(!importMode) query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                if(!importMode) query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid");
                query.AddThisTableRelationship("businessfeature", "businessfeatureid", "businessfeatureid", JoinOperator.LeftJoin, "businessfeaturebusinessfeatureid");
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid");
                if(!importMode) query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
                if(!importMode) query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
                query.Fields.Add(new DataField("text", "optionsetvalueprivilegetype", "privilegetype_cwname"));
                // Restricted to one option set by its fixed id and matched on numericcode equal to
                // privilegetype, giving privilegetype_cwname the label text.
                query.AddFilteredRelationship("optionsetvalue", "optionsetvalueprivilegetype", "optionsetid", JoinOperator.LeftJoin,Guid.Parse("082c7e22-83e1-484f-bf96-6440db380395")).AddFieldJoin("numericcode",DatabaseTableName,"privilegetype");
            }
            // The default order is code ascending; non-empty SortOptions replace it, and the key
            // is appended last either way for a stable order.
            query.AddThisTableOrder("code", SortOrder.Ascending);
            if (request.UsePaging==true)
            {
                query.PageNumber = (int)request.PageNumber;
                query.RecordsPerPage = (int)request.RecordsPerPage;
            }
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);
            // Search checks only Name, inside an Or group nested in the And filter.
            if (request.SearchBy.IsNotEmpty())
            {
                query.Filter.AddFilter(LogicalOperator.Or).AddCondition(query.TableAlias, "Name", ConditionOperatorType.Contains, request.SearchBy);
            }

            return query;
        }
        
        /// <summary>
        /// Loads one privilege by id for the cache, returned as MetadataBase.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            return platformManager.DbContext.RetrieveFirstForCache<Privilege>(RetrieveByIdQuery(id));
        }

        /// <summary>
        /// Loads all privileges, inactive ones included, for the cache.
        /// </summary>
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            List<MetadataBase> records = new List<MetadataBase>();
            records.AddRange(platformManager.DbContext.RetrieveMultipleForCache<Privilege>(RetrieveMultipleQuery(true)));
            return records;
        }

        /// <summary>
        /// Restores the table and key names, since DataContract deserialization skips the
        /// constructor that normally supplies them.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }
        
        /// <summary>
        /// Enum view of PrivilegeType: null maps to Unknown, and an integer with no matching enum
        /// member is still cast and returned as that number.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public PrivilegeType Type
        {
            get
            {
                if (this.PrivilegeType != null) { return (PrivilegeType) this.PrivilegeType;}
                return TorroVo.Sdk.Enums.PrivilegeType.Unknown;
            }
        }
        
        /// <summary>
        /// Builds a new default view on every read, with Name, Type, Code, Module and Feature
        /// columns followed by the standard columns added by AddStandardColumns.
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                PublishedDataView dataView = new PublishedDataView { DefaultView = true };
                dataView.AddColumn(PrivilegeProperties.Name, "Name", 300, 1, true, DataType.Unknown);
                dataView.AddColumn(PrivilegeProperties.PrivilegeTypeName, "Type", 200, 2, false, DataType.Unknown);
                dataView.AddColumn(PrivilegeProperties.Code, "Code", 100, 3, false, DataType.Unknown);
                dataView.AddColumn(PrivilegeProperties.BusinessModuleIdName, "Module", 300, 3, false, DataType.Unknown);
                dataView.AddColumn(PrivilegeProperties.BusinessFeatureIdName, "Feature", 300, 3, false, DataType.Unknown);
                dataView.AddStandardColumns();
                return dataView;

            }
        }
    }
}

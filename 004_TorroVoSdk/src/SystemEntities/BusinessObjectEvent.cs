/*
 * Maps event records that tie a business object and a plugin type to an event type and an execute
 * order between database rows, a serializable metadata object and a business data record. SetValue
 * fills properties from column/value pairs, and ToBusinessData copies them back into a record. The
 * query builders produce DataQuery objects: RetrieveById and RetrieveAll run the lean ones to load
 * items for the cache, while the request-driven overload adds joined display names, paging,
 * sorting, search and parent filters. GetDependencies reports the referenced business object and
 * plugin type, and the companion static class holds column names and maximum lengths.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{

    [Serializable]
    [DataContract]
    public class BusinessObjectEvent : MetadataBase
    {

        /// <summary>
        /// Passed to the base constructor, restored in OnDeserializing and used as the table in
        /// every query below, so all of them must stay in step with this value.
        /// </summary>
        public const String DatabaseTableName = "businessobjectevent";
        public const String DatabasePrimaryKeyName = "businessobjecteventid";

        /// <summary>
        /// Columns read by the cache queries (RetrieveByIdQuery and RetrieveMultipleQuery(bool));
        /// the audit columns createdby, createdon, modifiedby and modifiedon are left out.
        /// </summary>
        private String[] GetFields()
        {
            return new String[] {
				DatabasePrimaryKeyName, 
				"businessmoduleid", 
				"businessobjectid", 
				"description", 
				"eventtypeid", 
				"executeorder", 
				"inactive", 
				"name", 
				"originatingproductid", 
				"plugintypeid"
			};
        }

        /// <summary>
        /// Same columns as GetFields plus the four audit columns, used only by the request-driven
        /// listing query, which can also join createdby and modifiedby to systemuser.
        /// </summary>
        private String[] GetAllFields()
        {
            return new String[] {
				"businessmoduleid", 
				DatabasePrimaryKeyName, 
				"businessobjectid", 
				"createdby", 
				"createdon", 
				"description", 
				"eventtypeid", 
				"executeorder", 
				"inactive", 
				"modifiedby", 
				"modifiedon", 
				"name", 
				"originatingproductid", 
				"plugintypeid"
			};
        }

        /// <summary>
        /// Hands the table and key names to the base so that queries and keys resolve without
        /// further setup.
        /// </summary>
        public BusinessObjectEvent() : base(BusinessObjectEvent.DatabaseTableName, BusinessObjectEvent.DatabasePrimaryKeyName) 
        {
        }

        [DataMember]
        public Guid? BusinessObjectId { get; set; }
        [DataMember]
        public Guid? PluginTypeId { get; set; }
        [DataMember]
        public Int32? EventTypeId { get; set; }
        [DataMember]
        public Int32? ExecuteOrder { get; set; }
        [DataMember]
        public String Name { get; set; }
        [DataMember]
        public String Description { get; set; }
        [DataMember]
        public Guid? BusinessModuleId { get; set; }
        [DataMember]
        public Boolean? Inactive { get; set; }

        /// <summary>
        /// These methods follow the Newtonsoft.Json ShouldSerialize convention: each nullable
        /// property is left out of the JSON when it has no value instead of being written as null.
        /// </summary>
        public Boolean ShouldSerializeBusinessObjectId()
        {
            return BusinessObjectId.HasValue;
        }
        public Boolean ShouldSerializePluginTypeId()
        {
            return PluginTypeId.HasValue;
        }
        public Boolean ShouldSerializeEventTypeId()
        {
            return EventTypeId.HasValue;
        }
        public Boolean ShouldSerializeExecuteOrder()
        {
            return ExecuteOrder.HasValue;
        }
        public Boolean ShouldSerializeBusinessModuleId()
        {
            return BusinessModuleId.HasValue;
        }
        public Boolean ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }

        /// <summary> Sets Property Value using field label name.</summary>
        internal override void SetValue(String field, Object value)
        {
            // A null value returns early, so a null column leaves the property at its current
            // value rather than clearing it.
            if (value == null) return;

            // Field names are matched case-insensitively; a name not listed here falls through the
            // switch and is ignored.
            switch (field.ToLower())
            {
                case "businessobjectid":
                    BusinessObjectId = ToGuid(value);
                    break;
                case "plugintypeid":
                    PluginTypeId = ToGuid(value);
                    break;
                case "eventtypeid":
                    // Direct casts unbox, so the value must be a boxed Int32 (or null); a boxed
                    // Int64 or Int16 throws InvalidCastException.
                    EventTypeId = (Int32?)value;
                    break;
                case "executeorder":
                    ExecuteOrder = (Int32?)value;
                    break;
                case "name":
                    Name = (String)value;
                    break;
                case "description":
                    Description = (String)value;
                    break;
                case "originatingproductid":
                    OriginatingProductId = ToGuid(value);
                    break;
                case "businessmoduleid":
                    BusinessModuleId = ToGuid(value);
                    break;
                case "inactive":
                    // As with the integer casts, this needs a boxed Boolean; any other type throws
                    // InvalidCastException.
                    Inactive = (Boolean?)value;
                    break;
                // The primary key sets both DataId and Id to the same Guid, so the two identifiers
                // stay aligned.
                case BusinessObjectEvent.DatabasePrimaryKeyName:
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Only Guid-valued reference columns return a value; eventtypeid, executeorder, name and
        /// any unknown field fall to default and return null.
        /// </summary>
        internal override System.Nullable<Guid> GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "businessobjectid":
                    return BusinessObjectId;
                case "plugintypeid":
                    return PluginTypeId;
                case "originatingproductid":
                    return OriginatingProductId;
                case "businessmoduleid":
                    return BusinessModuleId;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Every property is written, nulls included, so the record always carries all nine
        /// columns.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var record = new BusinessObjectEventRecord();
            
            record["businessobjectid"] = BusinessObjectId;
            record["plugintypeid"] = PluginTypeId;
            record["eventtypeid"] = EventTypeId;
            record["executeorder"] = ExecuteOrder;
            record["name"] = Name;
            record["description"] = Description;
            record["originatingproductid"] = OriginatingProductId;
            record["businessmoduleid"] = BusinessModuleId;
            record["inactive"] = Inactive;
            
            // An unsaved object with DataId equal to Guid.Empty produces a record without a key
            // column.
            if (DataId != Guid.Empty)
            {
                record[BusinessObjectEvent.DatabasePrimaryKeyName] = DataId;
            }
            
            // The as cast yields null when T is not compatible with BusinessObjectEventRecord.
            return record as T;
        }

        /// <summary>
        /// Builds an AND filter with a single equality condition on the primary key, so at most one
        /// row matches.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id) 
        {
            var query = new DataQuery(BusinessObjectEvent.DatabaseTableName, GetFields())
            {
                PrimaryKeyName = BusinessObjectEvent.DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            query.AddThisTableCondition(BusinessObjectEvent.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        internal override DataQuery RetrieveMultipleQuery(Boolean includeInactive) 
        {
            var query = new DataQuery(BusinessObjectEvent.DatabaseTableName, GetFields())
            {
                PrimaryKeyName = BusinessObjectEvent.DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // When inactive rows are excluded, the condition inactive = false is added;
            // RetrieveAll passes true, so the cache holds inactive events too.
            if (!includeInactive)
            {
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            }

            return query;
        }

        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, Boolean importMode) 
        {
            var query = new DataQuery(BusinessObjectEvent.DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = BusinessObjectEvent.DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // Only an explicit true adds the joined display-name columns; each third DataField
            // argument matches a *_cwname name in BusinessObjectEventProperties.
            if (request.IncludeFormattedData == true) 
            {
                query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                query.Fields.Add(new DataField("propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname"));
                query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                // Import mode skips both the systemuser fields and their joins, so the createdby
                // and modifiedby names are absent while the other display names still come back.
                if (!importMode) {
                    query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                }
                if (!importMode) {
                    query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                }
                query.Fields.Add(new DataField("displayname", "plugintypeplugintypeid", "plugintypeid_cwname"));

                // Left joins keep events whose reference columns are null or unmatched; their
                // display names then come back null.
                query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
                query.AddThisTableRelationship("businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
                query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
                if (!importMode) {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                }
                if (!importMode) {
                    query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                }
                query.AddThisTableRelationship("plugintype", "plugintypeid", "plugintypeid", JoinOperator.LeftJoin, "plugintypeplugintypeid", false);

                // The event type label comes from optionsetvalue rows limited to one fixed option
                // set and matched on numericcode = eventtypeid.
                query.Fields.Add(new DataField("text", "optionsetvalueeventtypeid", "eventtypeid_cwname"));
                query.AddFilteredRelationship("optionsetvalue", "optionsetvalueeventtypeid", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("9e1d80a1-57fb-4fc9-b3a6-56c686183c6f"), false)
                    .AddFieldJoin("numericcode", BusinessObjectEvent.DatabaseTableName, "eventtypeid");

            }
            
            // Default order groups rows by business object, then event type, then execute order.
            query.AddThisTableOrder("businessobjectid", SortOrder.Ascending);
            query.AddThisTableOrder("eventtypeid", SortOrder.Ascending);
			query.AddThisTableOrder("executeorder", SortOrder.Ascending);

            // Paging reads PageNumber.Value and RecordsPerPage.Value, so both must be set when
            // UsePaging is true or InvalidOperationException is thrown.
            if (request.UsePaging) {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Caller sort options replace the three default orders entirely rather than being
            // added to them.
            if (request.SortOptions != null && request.SortOptions.Count > 0) {
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }

            // The primary key is always appended last, so rows that tie on every other order
            // column still come back in a fixed order, which keeps pages from overlapping.
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);

            // Search adds an OR subgroup under the AND root holding one Contains condition on
            // Name, e.g. "save" matches "BeforeSave".
            if (request.SearchBy.IsNotEmpty())
            {
                var filter = query.Filter.AddFilter(LogicalOperator.Or);
                filter.AddCondition(query.TableAlias, "Name", ConditionOperatorType.Contains, request.SearchBy);
            }

            // The caller-supplied column name is checked before it is used in the query; without a
            // field name, a ParentId alone filters on PluginTypeId.
            if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId.HasValue) 
            {
                ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
            }
            else if (request.ParentId.HasValue) 
            {
                query.AddThisTableCondition("PluginTypeId", ConditionOperatorType.Equal, request.ParentId.Value);
            }

			return query;
        }

        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            // Returns the first row of the key query, loaded through the cache path of the data
            // context.
            return platformManager.DbContext.RetrieveFirstForCache<BusinessObjectEvent>(RetrieveByIdQuery(id));
        }

        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            var list = new List<MetadataBase>();

            list.AddRange(platformManager.DbContext.RetrieveMultipleForCache<BusinessObjectEvent>(RetrieveMultipleQuery(true)));

            return list;
        }
        
        /// <summary>
        /// Only the business object and the plugin type are reported; the business module and
        /// originating product are not.
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            var list = new List<Component>();

            AppendDependency(list, this.BusinessObjectId, ProductComponentType.BusinessObject);
            AppendDependency(list, this.PluginTypeId, ProductComponentType.PluginType);
			
            return list;
        }

        /// <summary> Sets some fields before deserializing.</summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            BusinessObjectName = BusinessObjectEvent.DatabaseTableName;
            PrimaryKeyName = BusinessObjectEvent.DatabasePrimaryKeyName;
        }

		/// <summary>
		/// A null EventTypeId maps to PluginEvent.Unknown; any other integer is cast directly, so a
		/// number not defined in PluginEvent still yields an enum value without error.
		/// </summary>
		[DataMember]
        public PluginEvent Event
        {
            get
            {
                if (this.EventTypeId.HasValue)
                {
                    return (PluginEvent)this.EventTypeId.Value;
                }
                else
                {
                    return PluginEvent.Unknown;
                }
            }
        }

        /// <summary>
        /// Builds a new view on each access; its display columns refer to the *_cwname fields that
        /// the request-driven query adds only when formatted data is requested.
        /// </summary>
        public static PublishedDataView DataView
        {
            get 
            { 
                var view = new PublishedDataView { DefaultView = true };

                view.AddColumn(BusinessObjectEventProperties.Name, "Name", 200, 1, true);
                view.AddColumn(BusinessObjectEventProperties.BusinessObjectIdName, "Business Object", 200, 2, false);
                view.AddColumn(BusinessObjectEventProperties.EventTypeIdName, "Event", 200, 3, false);
                view.AddColumn(BusinessObjectEventProperties.ExecuteOrder, "Execute Order", 200, 4);
                view.AddColumn(BusinessObjectEventProperties.BusinessModuleIdName, "Module", 200);
                view.AddColumn(BusinessObjectEventProperties.PluginTypeIdName, "Plugin Type", 200);
                view.AddStandardColumns();
                
                return view;
            }
        }
    }
    
    /// <summary>
    /// String names for the columns and for the joined *_cwname display fields, so callers can
    /// refer to them without hard-coding literals.
    /// </summary>
    public static class BusinessObjectEventProperties
    {
        public static readonly String DatabaseTableName = "businessobjectevent";
        public static readonly String DatabasePrimaryKeyName = "businessobjecteventid";
        public static readonly String PrimaryFieldName = "name";

        public static readonly String BusinessObjectId = "businessobjectid";
        public static readonly String PluginTypeId = "plugintypeid";
        public static readonly String EventTypeId = "eventtypeid";
        public static readonly String ExecuteOrder = "executeorder";
        public static readonly String Name = "name";
        public static readonly String Description = "description";
        public static readonly String OriginatingProductId = "originatingproductid";
        public static readonly String BusinessModuleId = "businessmoduleid";
        public static readonly String BusinessModuleIdName = "businessmoduleid_cwname";
        public static readonly String BusinessObjectIdName = "businessobjectid_cwname";
        public static readonly String OriginatingProductIdName = "originatingproductid_cwname";
        public static readonly String PluginTypeIdName = "plugintypeid_cwname";
        public static readonly String EventTypeIdName = "eventtypeid_cwname";

        /// <summary>
        /// Maximum lengths, e.g. Name up to 100 and Description up to 500 characters; the *IdName
        /// entries cover the joined display names.
        /// </summary>
        public static readonly Int32 Name_MaxLength = 100;
        public static readonly Int32 Description_MaxLength = 500;
        public static readonly Int32 BusinessModuleIdName_MaxLength = 200;
        public static readonly Int32 BusinessObjectIdName_MaxLength = 128;
        public static readonly Int32 PluginTypeIdName_MaxLength = 250;
        public static readonly Int32 OriginatingProductIdName_MaxLength = 200;
    }
}

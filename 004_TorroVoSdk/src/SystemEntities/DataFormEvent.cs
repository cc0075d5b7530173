/*
 * Maps rows of the dataformevent table to a serializable entity. SetValue fills its nullable
 * properties one column at a time, and ToBusinessData copies them back into a DataFormEventRecord
 * keyed by column name. The Retrieve*Query methods build DataQuery objects over the same column
 * names, and RetrieveById and RetrieveAll pass those queries to the platform DbContext for cached
 * loading. The request-driven query can add left joins that bring in display names under "_cwname"
 * aliases, which are the keys the DataView columns read. GetDependencies reports the referenced
 * form, rule and business object field as components.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using TorroVo.Sdk.Enums;
    using TorroVo.Sdk.Interface;
    using TorroVo.Sdk.Query;
    using TorroVo.Sdk.ServiceRequest;
    using LorvoVia.Foundation.Exceptions;
    using LorvoVia.Foundation.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Marked for both [Serializable] and data-contract serialization; only [DataMember] members
    /// take part in the data-contract form, and that includes both the raw Event number and the
    /// EventType view of it.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataFormEvent : MetadataBase
    {
#region Constants

        /// <summary>
        /// The constructor, OnDeserializing and every query builder use this value, and it matches
        /// DataFormEventProperties.DatabaseTableName.
        /// </summary>
        public const string DatabaseTableName = "dataformevent";
        public const string DatabasePrimaryKeyName = "dataformeventid";
#endregion
#region Get Fields

        /// <summary>
        /// Columns for the by-id and cache queries: the same set as GetAllFields minus the
        /// createdby, createdon, modifiedby and modifiedon audit columns.
        /// </summary>
        private String[] GetFields()
        {
            return new String[] { DatabasePrimaryKeyName, "businessmoduleid", "businessobjectfieldid", "canbecustomized",
            "dataformid", "dataformruleid", "enabled", "event",
            "executeorder", "functionname", "inactive",
            "issystemdisabled", "originatingproductid", "ruleversion" };
        }
        /// <summary>
        /// Used only by the request-driven RetrieveMultipleQuery, so listing results also carry the
        /// audit columns; SetValue below has no case for them, so this override ignores them.
        /// </summary>
        private String[] GetAllFields()
        {
            return new String[] { "businessmoduleid", "businessobjectfieldid", "canbecustomized",
            "createdby", "createdon", DatabasePrimaryKeyName, "dataformid",
            "dataformruleid", "enabled", "event", "executeorder",
            "functionname", "inactive", "issystemdisabled", "modifiedby",
            "modifiedon", "originatingproductid", "ruleversion" };
        }
#endregion

        /// <summary>
        /// Passes the same table and key names that OnDeserializing assigns, so both ways of
        /// creating an instance end up with matching names.
        /// </summary>
        public DataFormEvent()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
#region Public Properties
#region Public Properties - Plain

        [DataMember]
        public Guid? DataFormId { get; set; }
        [DataMember]
        public String FunctionName { get; set; }
        [DataMember]
        public Int32? ExecuteOrder { get; set; }
        [DataMember]
        public Int32? Event { get; set; }
        /// <summary>
        /// XmlSerializer calls these ShouldSerializeX methods to decide whether to write property
        /// X, so a null nullable value is left out rather than written as empty.
        /// </summary>
        public bool ShouldSerializeDataFormId()
        {
            return DataFormId.HasValue;
        }
        public bool ShouldSerializeExecuteOrder()
        {
            return ExecuteOrder.HasValue;
        }
        public bool ShouldSerializeEvent()
        {
            return Event.HasValue;
        }
        public bool ShouldSerializeBusinessObjectFieldId()
        {
            return BusinessObjectFieldId.HasValue;
        }
        public bool ShouldSerializeDataFormRuleId()
        {
            return DataFormRuleId.HasValue;
        }
        public bool ShouldSerializeCanBeCustomized()
        {
            return CanBeCustomized.HasValue;
        }
        public bool ShouldSerializeBusinessModuleId()
        {
            return BusinessModuleId.HasValue;
        }
        public bool ShouldSerializeEnabled()
        {
            return Enabled.HasValue;
        }
        public bool ShouldSerializeIsSystemDisabled()
        {
            return IsSystemDisabled.HasValue;
        }
        public bool ShouldSerializeInactive()
        {
            return Inactive.HasValue;
        }
        [DataMember]
        public Guid? BusinessObjectFieldId { get; set; }
        [DataMember]
        public Guid? DataFormRuleId { get; set; }
        [DataMember]
        public Boolean? CanBeCustomized { get; set; }
        [DataMember]
        public Guid? BusinessModuleId { get; set; }
        [DataMember]
        public Boolean? Enabled { get; set; }
        [DataMember]
        public Boolean? IsSystemDisabled { get; set; }
        [DataMember]
        public Boolean? Inactive { get; set; }        
        [DataMember]
        public String RuleVersion { get; set; }
        #endregion
        #region Public Properties - OptionSets

        /// <summary>
        /// Presents the stored Event integer as a FormEventType: a null Event reads as Unknown, and
        /// the setter writes the numeric enum value back into Event.
        /// </summary>
        [DataMember]
        public FormEventType EventType
        {
            get
            {
                if (Event.HasValue)
                {
                    return (FormEventType)Event.Value;
                }
                return FormEventType.Unknown;
            }
            set
            {
                // Assigning a zero-valued enum does not clear Event; Event keeps its previous
                // value, including null.
                if (value != 0)
                {
                    this.Event = (Int32)value;
                }
            }
        }

        #endregion
#endregion

        /// <summary>
        /// Receives one column value at a time from query results; the name is lower-cased and
        /// matched against the column names, and any unmatched name is ignored. A null value
        /// returns early, so a property that is already set keeps its value.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
            {
                return;
            }
            switch (field.ToLower())
            {
                case "dataformid":
                    {
                        DataFormId = ToGuid(value);
                        break;
                    }

                case "functionname":
                    {
                        FunctionName = (String)value;
                        break;
                    }

                case "executeorder":
                    {
                        // This is an unboxing cast, so the value must be a boxed Int32; a boxed
                        // Int64 or decimal throws InvalidCastException here, and the same holds
                        // for the Boolean casts below.
                        ExecuteOrder = (Int32?)value;
                        break;
                    }

                case "event":
                    {
                        Event = (Int32?)value;
                        break;
                    }

                case "businessobjectfieldid":
                    {
                        BusinessObjectFieldId = ToGuid(value);
                        break;
                    }

                case "dataformruleid":
                    {
                        DataFormRuleId = ToGuid(value);
                        break;
                    }

                case "canbecustomized":
                    {
                        CanBeCustomized = (Boolean?)value;
                        break;
                    }

                case "originatingproductid":
                    {
                        OriginatingProductId = ToGuid(value);
                        break;
                    }

                case "businessmoduleid":
                    {
                        BusinessModuleId = ToGuid(value);
                        break;
                    }

                case "enabled":
                    {
                        Enabled = (Boolean?)value;
                        break;
                    }

                case "issystemdisabled":
                    {
                        IsSystemDisabled = (Boolean?)value;
                        break;
                    }

                case "inactive":
                    {
                        Inactive = (Boolean?)value;
                        break;
                    }

                case "ruleversion":
                    {
                        RuleVersion = (String)value;
                        break;
                    }

                // The key column sets both DataId and Id to the same Guid.
                case DatabasePrimaryKeyName:
                    {
                        DataId = ToGuid(value).Value;
                        Id = DataId;
                        break;
                    }
            }
        }

        /// <summary>
        /// Returns the Guid held by a reference column; the primary key and any non-Guid or unknown
        /// name give null.
        /// </summary>
        internal override Guid? GetIdValue(string fieldName)
        {
            switch (fieldName.ToLower())
            {
                case "dataformid":
                    {
                        return DataFormId;
                    }

                case "businessobjectfieldid":
                    {
                        return BusinessObjectFieldId;
                    }

                case "dataformruleid":
                    {
                        return DataFormRuleId;
                    }

                case "originatingproductid":
                    {
                        return OriginatingProductId;
                    }

                case "businessmoduleid":
                    {
                        return BusinessModuleId;
                    }
            }
            return null;
        }

        /// <summary>
        /// Writes each property under its column name, and nulls are written as they are. The final
        /// "as T" gives null when T is not a type the DataFormEventRecord can be cast to.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            DataFormEventRecord record = new DataFormEventRecord();
            record["dataformid"] = DataFormId;
            record["functionname"] = FunctionName;
            record["executeorder"] = ExecuteOrder;
            record["event"] = Event;
            record["businessobjectfieldid"] = BusinessObjectFieldId;
            record["dataformruleid"] = DataFormRuleId;
            record["canbecustomized"] = CanBeCustomized;
            record["originatingproductid"] = OriginatingProductId;
            record["businessmoduleid"] = BusinessModuleId;
            record["enabled"] = Enabled;
            record["issystemdisabled"] = IsSystemDisabled;
            record["inactive"] = Inactive;
            record["ruleversion"] = RuleVersion;
            if (DataId != Guid.Empty)
            {
                record[DatabasePrimaryKeyName] = DataId;
            }
            return record as T;
        }

#region Data Queries

        /// <summary>
        /// Builds a query on the GetFields columns with an AND filter and a single condition:
        /// primary key equal to id.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            DataQuery dataq = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            dataq.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return dataq;
        }
        /// <summary>
        /// When includeInactive is false, the query adds inactive = false to the AND filter.
        /// RetrieveAll passes true, so the cache gets inactive rows as well.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            DataQuery dataq = new DataQuery(DatabaseTableName, GetFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            if (!includeInactive)
            {
                dataq.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);
            }
            return dataq;
        }

        /// <summary>
        /// Builds the listing query. It can add joined display names, then sets the order and
        /// paging, and last adds the search and parent filters. All of these filters are added to
        /// the root AND filter except the search.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode)
        {
            DataQuery dataq = new DataQuery(DatabaseTableName, GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            // When formatted data is requested, each reference column gets a display column named
            // "<column>_cwname", read from a left join aliased by table plus column, so rows whose
            // reference is null are still returned.
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                // In import mode the created-by and modified-by name columns and their systemuser
                // joins are left out, while the other display joins are still added.
                if (!importMode)
                {
                    dataq.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                }
                if (!importMode)
                {
                    dataq.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                }
                dataq.Fields.Add(new DataField("name", "dataformdataformid", "dataformid_cwname"));
                dataq.Fields.Add(new DataField("name", "dataformruledataformruleid", "dataformruleid_cwname"));
                dataq.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
                dataq.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
                dataq.Fields.Add(new DataField("propercasename", "businessobjectfieldbusinessobjectfieldid", "businessobjectfieldid_cwname"));
                if (!importMode)
                {
                    dataq.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                }
                if (!importMode)
                {
                    dataq.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                }
                dataq.AddThisTableRelationship("dataform", "dataformid", "dataformid", JoinOperator.LeftJoin, "dataformdataformid", false);
                dataq.AddThisTableRelationship("dataformrule", "dataformruleid", "dataformruleid", JoinOperator.LeftJoin, "dataformruledataformruleid", false);
                dataq.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", false);
                dataq.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", false);
                dataq.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "businessobjectfieldid", JoinOperator.LeftJoin, "businessobjectfieldbusinessobjectfieldid", false);
                // The event text comes from an optionsetvalue join whose numericcode matches this
                // table's event column, and the join is filtered on the given optionsetid.
                dataq.Fields.Add(new DataField("text", "optionsetvalueevent", "event_cwname"));
                dataq.AddFilteredRelationship("optionsetvalue", "optionsetvalueevent", "optionsetid", JoinOperator.LeftJoin, new Guid("1af558b2ab43431a89010b0e1de05ec9"), false).AddFieldJoin("numericcode", DatabaseTableName, "event");
            }
            // FunctionName ascending is the default order; a non-empty SortOptions list replaces
            // it completely.
            dataq.AddThisTableOrder(DataFormEventProperties.FunctionName, LorvoVia.Foundation.Enums.SortOrder.Ascending);
            // With UsePaging set, PageNumber and RecordsPerPage must both have values, because
            // reading Value on an empty nullable throws InvalidOperationException.
            if (request.UsePaging)
            {
                dataq.PageNumber = request.PageNumber.Value;
                dataq.RecordsPerPage = request.RecordsPerPage.Value;
            }
            if (request.SortOptions != null
                    && request.SortOptions.Count > 0)
            {
                dataq.Orders.Clear();
                dataq.Orders.AddRange(request.SortOptions);
            }

            // Every query should have a consistent sort so paging works 
            dataq.AddThisTableOrder(dataq.PrimaryKeyName, LorvoVia.Foundation.Enums.SortOrder.Ascending);

            // Look for search option
            if (request.SearchBy.IsNotEmpty())
            {
                // The search goes into an OR sub-filter inside the root AND filter, as a Like on
                // FunctionName. SearchBy is passed through unchanged, so this method adds no
                // wildcards.
                dataq.Filter
                         .AddFilter(LogicalOperator.Or)
                            .AddCondition(dataq.TableAlias, "FunctionName", LorvoVia.Foundation.Enums.ConditionOperatorType.Like, request.SearchBy);
            }
            // A named parent field is checked by ThrowIfInvalidDatabaseObjectName before it is
            // used as a column name. With only ParentId set, for example ParentId = G and no field
            // name, the query matches rows whose DataFormId equals G.
            if (request.ParentIdFieldName.IsNotEmpty()
                    && request.ParentId.HasValue)
            {
                ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                dataq.AddThisTableCondition(request.ParentIdFieldName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
            }
            else if (request.ParentId.HasValue)
            {
                dataq.AddThisTableCondition("DataFormId", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value);
            }

            return dataq;
        }
#endregion

        /// <summary>
        /// Loads one event through the cache-oriented DbContext call, using the by-id query on the
        /// GetFields columns.
        /// </summary>
        internal override MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            return platformManager.DbContext.RetrieveFirstForCache<DataFormEvent>(RetrieveByIdQuery(id));
        }

        /// <summary>
        /// Gathers every row, inactive ones included, into a MetadataBase list for the cache.
        /// </summary>
        internal override List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            List<MetadataBase> items = new List<MetadataBase>();
            items.AddRange
                (platformManager.DbContext.RetrieveMultipleForCache<DataFormEvent>(RetrieveMultipleQuery(true)));
            return items;
        }

        /// <summary>
        /// Only the form, rule and business object field references are reported;
        /// OriginatingProductId and BusinessModuleId are not passed to AppendDependency.
        /// </summary>
        internal override List<Component> GetDependencies()
        {
            List<Component> results = new List<Component>();
            AppendDependency(results, DataFormId, ProductComponentType.DataForm);
            AppendDependency(results, DataFormRuleId, ProductComponentType.DataFormRule);
            AppendDependency(results, BusinessObjectFieldId, ProductComponentType.BusinessObjectField);
            return results;
        }

        /// <summary>
        /// DataContractSerializer does not run constructors, so this callback sets the table and
        /// primary key names before the members are read in.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext c)
        {
            this.BusinessObjectName = DatabaseTableName;
            this.PrimaryKeyName = DatabasePrimaryKeyName;
        }


#region Static methods

        /// <summary>
        /// Builds a new default view on every access. The Event, Rule and Field columns are bound
        /// to the "_cwname" aliases, so they only have values when the listing query ran with
        /// IncludeFormattedData.
        /// </summary>
        public static PublishedDataView DataView
        {
            get
            {
                PublishedDataView dv = new PublishedDataView
                {
                    DefaultView = true,
                };
                dv.AddColumn(DataFormEventProperties.EventName, "Event", 150, 1, true, DataType.Unknown);
                dv.AddColumn(DataFormEventProperties.FunctionName, "Function Name", 300, 2, false, DataType.Unknown);
                dv.AddColumn(DataFormEventProperties.DataFormRuleIdName, "Rule", 300, 2, false, DataType.Unknown);
                dv.AddColumn(DataFormEventProperties.ExecuteOrder, "Execute Order", 150, 3, false, DataType.Unknown);
                dv.AddColumn(DataFormEventProperties.BusinessObjectFieldIdName, "Field", 300, 4, false, DataType.Unknown);
                dv.AddColumn(DataFormEventProperties.Enabled, "Enabled", 100, 4, false, DataType.Boolean);
                dv.AddStandardColumns();
                return dv;
            }
        }
#endregion
    }
}

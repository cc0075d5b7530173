/*
 * Maps one row of the "dataformevent" table onto the keyed field store inherited from
 * BusinessData: each typed property reads and writes a lowercase column key, and the HasChanged
 * and OldValue properties ask the base for the same keys. The query builders assemble DataQuery
 * objects for single-row and list retrieval. When formatted data is requested, they left-join
 * related tables and select their display text under "_cwname" aliases. The list query also
 * applies the inactive filter, ordering, paging, search and parent filtering from a
 * RetrieveMultipleRequest. The validation overrides run the base checks first and then this
 * record's field rules, while IsValidForUpdate blocks the key, form and field columns from
 * updates.
 */
#region References

using System;
using System.Linq;
using System.Collections.Generic;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using TorroVo.Sdk.Extensions;
using LorvoVia.Foundation.Extensions;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Runtime.Serialization;

#endregion

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// With [DataContract], data-contract serialization is opt-in, and every typed column property
	/// is marked [IgnoreDataMember]. Among the members declared here, only EventType and
	/// BusinessObjectFieldName travel over a data contract.
	/// </summary>
	[Serializable]
	[DataContract]
	public class DataFormEventRecord : BusinessData
	{
		/// <summary>
		/// Passed to the base constructor, used as the query table and re-applied in
		/// OnDeserializing. It must match the table and alias names used in the join and optionset
		/// calls below.
		/// </summary>
		public const string DatabaseTableName = "dataformevent";
		/// <summary>
		/// Appears first in GetFields, is blocked in IsValidForUpdate and is the final tiebreak
		/// order in RetrieveMultipleQuery.
		/// </summary>
		public const string DatabasePrimaryKeyName = "dataformeventid";

		#region Constructors

		/// <summary>
		/// Hands the table and key names to the base. Data-contract deserialization skips
		/// constructors, which is why OnDeserializing assigns the same two values.
		/// </summary>
		public DataFormEventRecord()
			: base (DatabaseTableName, DatabasePrimaryKeyName)
		{

		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Returns the primary key plus the 13 data columns, 14 in all, without the createdby,
		/// createdon, modifiedby and modifiedon audit columns. RetriveMultipleQuery uses only this
		/// list, and RetriveByIdQuery starts from it.
		/// </summary>
		private string[] GetFields()
		{
			return new string[]{ DatabasePrimaryKeyName ,"businessmoduleid","businessobjectfieldid","canbecustomized","dataformid","dataformruleid","enabled","event","executeorder","functionname","inactive","issystemdisabled","originatingproductid","ruleversion"};
		}

		/// <summary>
		/// Returns the same columns plus the four audit columns, 18 in all. The createdby and
		/// modifiedby ids are needed for the systemuser joins that fill createdby_cwname and
		/// modifiedby_cwname.
		/// </summary>
		private string[] GetAllFields()
		{
			return new string[]{ "businessmoduleid","businessobjectfieldid","canbecustomized","createdby","createdon",DatabasePrimaryKeyName,"dataformid","dataformruleid","enabled","event","executeorder","functionname","inactive","issystemdisabled","modifiedby","modifiedon","originatingproductid","ruleversion"};
		}

    #endregion

    #region Primitive Properties

    /// <summary>
    /// Each column property pairs a getter on a lowercase key with a setter on the base indexer
    /// under the same key. Renaming a column means changing the string here, in the HasChanged,
    /// OldValue and Name properties, and in both field lists.
    /// </summary>
    [IgnoreDataMember]
    public Guid? DataFormId 
		{
			get { return this.GetGuidValue("dataformid"); } 
			set { this["dataformid"] = value; } 
		}

    [IgnoreDataMember]
    public String FunctionName 
		{
			get { return this.GetFieldValue<String>("functionname"); } 
			set { this["functionname"] = value; } 
		}

    [IgnoreDataMember]
    public Int32? ExecuteOrder 
		{
			get { return this.GetFieldValue<Int32?>("executeorder"); } 
			set { this["executeorder"] = value; } 
		}

    /// <summary>
    /// Holds the event as a raw numeric code. EventType is an enum view of this same value, and
    /// EventName holds its display text.
    /// </summary>
    [IgnoreDataMember]
    public Int32? Event 
		{
			get { return this.GetFieldValue<Int32?>("event"); } 
			set { this["event"] = value; } 
		}

    [IgnoreDataMember]
    public Guid? BusinessObjectFieldId 
		{
			get { return this.GetGuidValue("businessobjectfieldid"); } 
			set { this["businessobjectfieldid"] = value; } 
		}

    [IgnoreDataMember]
    public Guid? DataFormRuleId 
		{
			get { return this.GetGuidValue("dataformruleid"); } 
			set { this["dataformruleid"] = value; } 
		}

    [IgnoreDataMember]
    public Boolean? CanBeCustomized 
		{
			get { return this.GetFieldValue<Boolean?>("canbecustomized"); } 
			set { this["canbecustomized"] = value; } 
		}

    [IgnoreDataMember]
    public Guid? OriginatingProductId 
		{
			get { return this.GetGuidValue("originatingproductid"); } 
			set { this["originatingproductid"] = value; } 
		}

    [IgnoreDataMember]
    public Guid? BusinessModuleId 
		{
			get { return this.GetGuidValue("businessmoduleid"); } 
			set { this["businessmoduleid"] = value; } 
		}

    [IgnoreDataMember]
    public Boolean? Enabled 
		{
			get { return this.GetFieldValue<Boolean?>("enabled"); } 
			set { this["enabled"] = value; } 
		}

    [IgnoreDataMember]
    public Boolean? IsSystemDisabled 
		{
			get { return this.GetFieldValue<Boolean?>("issystemdisabled"); } 
			set { this["issystemdisabled"] = value; } 
		}

    [IgnoreDataMember]
    public Boolean? Inactive 
		{
			get { return this.GetFieldValue<Boolean?>("inactive"); } 
			set { this["inactive"] = value; } 
		}

    [IgnoreDataMember]
    public String RuleVersion 
		{
			get { return this.GetFieldValue<String>("ruleversion"); } 
			set { this["ruleversion"] = value; } 
		}


		#region For Comparison

		/// <summary>
		/// Each HasChanged property passes its column key to the base HasChanged, so it covers only
		/// values stored through the indexer.
		/// </summary>
		[XmlIgnore]
		public Boolean DataFormIdHasChanged 
		{
			get { return this.HasChanged("dataformid");}
		}

		[XmlIgnore]
		public Boolean FunctionNameHasChanged 
		{
			get { return this.HasChanged("functionname");}
		}

		[XmlIgnore]
		public Boolean ExecuteOrderHasChanged 
		{
			get { return this.HasChanged("executeorder");}
		}

		[XmlIgnore]
		public Boolean EventHasChanged 
		{
			get { return this.HasChanged("event");}
		}

		[XmlIgnore]
		public Boolean BusinessObjectFieldIdHasChanged 
		{
			get { return this.HasChanged("businessobjectfieldid");}
		}

		[XmlIgnore]
		public Boolean DataFormRuleIdHasChanged 
		{
			get { return this.HasChanged("dataformruleid");}
		}

		[XmlIgnore]
		public Boolean CanBeCustomizedHasChanged 
		{
			get { return this.HasChanged("canbecustomized");}
		}

		[XmlIgnore]
		public Boolean OriginatingProductIdHasChanged 
		{
			get { return this.HasChanged("originatingproductid");}
		}

		[XmlIgnore]
		public Boolean BusinessModuleIdHasChanged 
		{
			get { return this.HasChanged("businessmoduleid");}
		}

		[XmlIgnore]
		public Boolean EnabledHasChanged 
		{
			get { return this.HasChanged("enabled");}
		}

		[XmlIgnore]
		public Boolean IsSystemDisabledHasChanged 
		{
			get { return this.HasChanged("issystemdisabled");}
		}

		[XmlIgnore]
		public Boolean InactiveHasChanged 
		{
			get { return this.HasChanged("inactive");}
		}

		[XmlIgnore]
		public Boolean RuleVersionHasChanged 
		{
			get { return this.HasChanged("ruleversion");}
		}

		/// <summary>
		/// The previous-value getters mirror the typed getters. Guid columns go through
		/// GetPreviousGuidValue and the others through GetPreviousFieldValue with the same nullable
		/// type.
		/// </summary>
		[XmlIgnore]
		public Guid? DataFormIdOldValue 
		{
			get { return this.GetPreviousGuidValue("dataformid"); }
		}

		[XmlIgnore]
		public String FunctionNameOldValue 
		{
			get { return this.GetPreviousFieldValue<String>("functionname"); }
		}

		[XmlIgnore]
		public Int32? ExecuteOrderOldValue 
		{
			get { return this.GetPreviousFieldValue<Int32?>("executeorder"); }
		}

		[XmlIgnore]
		public Int32? EventOldValue 
		{
			get { return this.GetPreviousFieldValue<Int32?>("event"); }
		}

		[XmlIgnore]
		public Guid? BusinessObjectFieldIdOldValue 
		{
			get { return this.GetPreviousGuidValue("businessobjectfieldid"); }
		}

		[XmlIgnore]
		public Guid? DataFormRuleIdOldValue 
		{
			get { return this.GetPreviousGuidValue("dataformruleid"); }
		}

		[XmlIgnore]
		public Boolean? CanBeCustomizedOldValue 
		{
			get { return this.GetPreviousFieldValue<Boolean?>("canbecustomized"); }
		}

		[XmlIgnore]
		public Guid? OriginatingProductIdOldValue 
		{
			get { return this.GetPreviousGuidValue("originatingproductid"); }
		}

		[XmlIgnore]
		public Guid? BusinessModuleIdOldValue 
		{
			get { return this.GetPreviousGuidValue("businessmoduleid"); }
		}

		[XmlIgnore]
		public Boolean? EnabledOldValue 
		{
			get { return this.GetPreviousFieldValue<Boolean?>("enabled"); }
		}

		[XmlIgnore]
		public Boolean? IsSystemDisabledOldValue 
		{
			get { return this.GetPreviousFieldValue<Boolean?>("issystemdisabled"); }
		}

		[XmlIgnore]
		public Boolean? InactiveOldValue 
		{
			get { return this.GetPreviousFieldValue<Boolean?>("inactive"); }
		}

		[XmlIgnore]
		public String RuleVersionOldValue 
		{
			get { return this.GetPreviousFieldValue<String>("ruleversion"); }
		}

		#endregion
		#region Serialization

		/// <summary>
		/// ShouldSerialize{Property} methods are the naming convention Json.NET and XmlSerializer
		/// check before writing a member. Returning HasValue omits these nullable columns when
		/// null. FunctionName and RuleVersion have no such method, so they are written even when
		/// null.
		/// </summary>
		public bool ShouldSerializeDataFormId()
		{
			return this.DataFormId.HasValue;
		}
		public bool ShouldSerializeExecuteOrder()
		{
			return this.ExecuteOrder.HasValue;
		}
		public bool ShouldSerializeEvent()
		{
			return this.Event.HasValue;
		}
		public bool ShouldSerializeBusinessObjectFieldId()
		{
			return this.BusinessObjectFieldId.HasValue;
		}
		public bool ShouldSerializeDataFormRuleId()
		{
			return this.DataFormRuleId.HasValue;
		}
		public bool ShouldSerializeCanBeCustomized()
		{
			return this.CanBeCustomized.HasValue;
		}
		public bool ShouldSerializeOriginatingProductId()
		{
			return this.OriginatingProductId.HasValue;
		}
		public bool ShouldSerializeBusinessModuleId()
		{
			return this.BusinessModuleId.HasValue;
		}
		public bool ShouldSerializeEnabled()
		{
			return this.Enabled.HasValue;
		}
		public bool ShouldSerializeIsSystemDisabled()
		{
			return this.IsSystemDisabled.HasValue;
		}
		public bool ShouldSerializeInactive()
		{
			return this.Inactive.HasValue;
		}
		#endregion

		#endregion

		#region Reference - On Retrieve Properties


		/// <summary>
		/// Display text for the dataformid reference, kept in the base's reference-name store under
		/// the id's column key rather than in the id value itself. Both XML and data-contract
		/// serialization skip it.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public String DataFormIdName
		{
			get { return this.GetReferenceFieldValueName("dataformid"); }
			set { this.SetReferenceFieldValueName("dataformid", value); }
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public String DataFormRuleIdName
		{
			get { return this.GetReferenceFieldValueName("dataformruleid"); }
			set { this.SetReferenceFieldValueName("dataformruleid", value); }
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public String OriginatingProductIdName
		{
			get { return this.GetReferenceFieldValueName("originatingproductid"); }
			set { this.SetReferenceFieldValueName("originatingproductid", value); }
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public String BusinessModuleIdName
		{
			get { return this.GetReferenceFieldValueName("businessmoduleid"); }
			set { this.SetReferenceFieldValueName("businessmoduleid", value); }
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public String BusinessObjectFieldIdName
		{
			get { return this.GetReferenceFieldValueName("businessobjectfieldid"); }
			set { this.SetReferenceFieldValueName("businessobjectfieldid", value); }
		}

		#endregion

		#region Reference - For Comparison

		/// <summary>
		/// These mirror the column comparison properties, but they track the reference display
		/// names instead of the ids.
		/// </summary>
		[XmlIgnore]
		public Boolean DataFormIdNameHasChanged 
		{
			get { return this.HasReferenceFieldValueNameChanged("dataformid"); }
		}

		[XmlIgnore]
		public Boolean DataFormRuleIdNameHasChanged 
		{
			get { return this.HasReferenceFieldValueNameChanged("dataformruleid"); }
		}

		[XmlIgnore]
		public Boolean OriginatingProductIdNameHasChanged 
		{
			get { return this.HasReferenceFieldValueNameChanged("originatingproductid"); }
		}

		[XmlIgnore]
		public Boolean BusinessModuleIdNameHasChanged 
		{
			get { return this.HasReferenceFieldValueNameChanged("businessmoduleid"); }
		}

		[XmlIgnore]
		public Boolean BusinessObjectFieldIdNameHasChanged 
		{
			get { return this.HasReferenceFieldValueNameChanged("businessobjectfieldid"); }
		}


		[XmlIgnore]
		public String DataFormIdNameOldValue 
		{
			get { return this.GetPreviousReferenceFieldValueName("dataformid"); }
		}

		[XmlIgnore]
		public String DataFormRuleIdNameOldValue 
		{
			get { return this.GetPreviousReferenceFieldValueName("dataformruleid"); }
		}

		[XmlIgnore]
		public String OriginatingProductIdNameOldValue 
		{
			get { return this.GetPreviousReferenceFieldValueName("originatingproductid"); }
		}

		[XmlIgnore]
		public String BusinessModuleIdNameOldValue 
		{
			get { return this.GetPreviousReferenceFieldValueName("businessmoduleid"); }
		}

		[XmlIgnore]
		public String BusinessObjectFieldIdNameOldValue 
		{
			get { return this.GetPreviousReferenceFieldValueName("businessobjectfieldid"); }
		}

		#endregion

		#region OptionSet - On Retrieve Properties

		/// <summary>
		/// Uses the same reference-name store under the "event" key. The formatted queries select
		/// the matching optionset text as event_cwname.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public String EventName
		{
			get { return this.GetReferenceFieldValueName("event");}
			set { this.SetReferenceFieldValueName("event", value);}
		}

		#endregion

		#region Private Methods

		//This method is overriden in each nested class to return the Select query based on its preference
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			// The base single-row query selects only the GetFields columns. Its root filter is an
			// And group, so every condition added below must hold.
			DataQuery query = new DataQuery(DatabaseTableName, GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};

			// Formatted mode adds the audit columns and one display field per reference. Each
			// DataField names a source column, the join alias it comes from and an output alias.
			// The alias must match the one given to the relationship, e.g. dataform.name via
			// "dataformdataformid" comes out as dataformid_cwname.
			if (includeFormattedData)
			{
				query.AddThisTableFields(GetAllFields());
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				query.Fields.Add(new DataField("name", "dataformdataformid", "dataformid_cwname"));
				query.Fields.Add(new DataField("name", "dataformruledataformruleid", "dataformruleid_cwname"));
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
				query.Fields.Add(new DataField("propercasename", "businessobjectfieldbusinessobjectfieldid", "businessobjectfieldid_cwname"));
				// createdby and modifiedby both join systemuser, and the separate aliases keep the
				// two joins apart. Left joins keep the row when a reference is null.
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", closeAfterJoin: false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", closeAfterJoin: false);
				query.AddThisTableRelationship("dataform", "dataformid", "dataformid", JoinOperator.LeftJoin, "dataformdataformid", closeAfterJoin: false);
				query.AddThisTableRelationship("dataformrule", "dataformruleid", "dataformruleid", JoinOperator.LeftJoin, "dataformruledataformruleid", closeAfterJoin: false);
				query.AddThisTableRelationship("product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid", closeAfterJoin: false);
				query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid", JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", closeAfterJoin: false);
				query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "businessobjectfieldid", JoinOperator.LeftJoin, "businessobjectfieldbusinessobjectfieldid", closeAfterJoin: false);
				query.Fields.Add(new DataField("text", "optionsetvalueevent", "event_cwname"));
				// Joins optionsetvalue only for the fixed option set id and matches its
				// numericcode to this table's event column. This turns the stored code into its
				// text.
				query.AddFilteredRelationship("optionsetvalue", "optionsetvalueevent", "optionsetid", JoinOperator.LeftJoin, Guid.Parse("1af558b2-ab43-431a-8901-0b0e1de05ec9"), closeAfterJoin: false).AddFieldJoin("numericcode", DatabaseTableName, "event");
			}

			// The literal is the same string as DatabasePrimaryKeyName. This condition is added in
			// both modes, so at most the row with this id matches.
			query.AddThisTableCondition("dataformeventid", ConditionOperatorType.Equal, id);
			return query;

		}


		/// <summary>
		/// The parameterless list query has no conditions, no ordering and no joins, so inactive
		/// rows are included here, unlike in the request-driven overload.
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
		/// Builds the list query from a request, always selecting all 18 columns. Steps run in a
		/// fixed order: inactive filter, optional joins, default order, paging, caller sort, key
		/// tiebreak, search, then parent filter.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			DataQuery query = new DataQuery(DatabaseTableName, GetAllFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};

			// Added to the And root, so inactive rows never appear through this overload, whatever
			// search or parent filter is also applied.
			query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

			// The comparison with true means only an explicit true adds the joins, which match
			// those in RetriveByIdQuery.
			if (request.IncludeFormattedData == true)
			{
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				query.Fields.Add(new DataField("name", "dataformdataformid", "dataformid_cwname"));
				query.Fields.Add(new DataField("name", "dataformruledataformruleid", "dataformruleid_cwname"));
				query.Fields.Add(new DataField("name", "productoriginatingproductid", "originatingproductid_cwname"));
				query.Fields.Add(new DataField("name", "businessmodulebusinessmoduleid", "businessmoduleid_cwname"));
				query.Fields.Add(new DataField("propercasename", "businessobjectfieldbusinessobjectfieldid", "businessobjectfieldid_cwname"));
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby",JoinOperator.LeftJoin, "systemusercreatedby", closeAfterJoin: false);
				query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby",JoinOperator.LeftJoin, "systemusermodifiedby", closeAfterJoin: false);
				query.AddThisTableRelationship("dataform", "dataformid", "dataformid",JoinOperator.LeftJoin, "dataformdataformid", closeAfterJoin: false);
				query.AddThisTableRelationship("dataformrule", "dataformruleid", "dataformruleid",JoinOperator.LeftJoin, "dataformruledataformruleid", closeAfterJoin: false);
				query.AddThisTableRelationship("product", "productid", "originatingproductid",JoinOperator.LeftJoin, "productoriginatingproductid", closeAfterJoin: false);
				query.AddThisTableRelationship("businessmodule", "businessmoduleid", "businessmoduleid",JoinOperator.LeftJoin, "businessmodulebusinessmoduleid", closeAfterJoin: false);
				query.AddThisTableRelationship("businessobjectfield", "businessobjectfieldid", "businessobjectfieldid",JoinOperator.LeftJoin, "businessobjectfieldbusinessobjectfieldid", closeAfterJoin: false);
				query.Fields.Add(new DataField("text", "optionsetvalueevent", "event_cwname"));
				query.AddFilteredRelationship("optionsetvalue", "optionsetvalueevent", "optionsetid", JoinOperator.LeftJoin,new Guid("1af558b2-ab43-431a-8901-0b0e1de05ec9"), closeAfterJoin: false).AddFieldJoin("numericcode", DatabaseTableName, "event");
			}

			// The default order is by function name, and it is kept only when the caller supplies
			// no SortOptions.
			query.AddThisTableOrder("functionname", SortOrder.Ascending);

			//apply paging if required
			if (request.UsePaging == true)
			{
				// When UsePaging is true, both PageNumber and RecordsPerPage must be set, because
				// .Value throws if either is null.
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}

			//apply sorting if required
			//sorting will override the default sort order
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				// Clearing first drops the default functionname order, so caller sorts replace it
				// rather than follow it.
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}


			//always close with orders by its own primary key to ensure always sorted result, in the scenario that no sorting given
			query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);


			//search
			if (request.SearchBy.IsNotEmpty())
			{
				// Search goes in an Or subgroup nested under the And root. With SearchBy "Valid",
				// rows match when inactive is false and FunctionName contains "Valid". Extra Or
				// conditions added here would widen the search without loosening the other
				// filters.
				var orFilter = query.Filter.AddFilter(LogicalOperator.Or);
				orFilter.AddCondition(query.TableAlias, "FunctionName", ConditionOperatorType.Contains, request.SearchBy);
			}


			// add filter by object id
				if ( request.ParentIdFieldName.IsNotEmpty() && request.ParentId != null)
				{
				    // The caller-supplied field name becomes a column name in the query, so it is
				    // checked as a database object name before use.
				    ParameterHandler.ThrowIfInvalidDatabaseObjectName(value: request.ParentIdFieldName,
				        "Invalid Parent Field", "Data Query");
					// ParentId is known non-null here, and the cast requires it to hold a Guid.
					query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, (Guid)request.ParentId);
				}
				else if ( request.ParentId != null)
				{
					// Without a field name, ParentId is taken as a data form id, listing that
					// form's events.
					query.AddThisTableCondition("DataFormId", ConditionOperatorType.Equal, (Guid)request.ParentId);
				}

			return query;

		}
		#endregion

		#region General Validation

		/// <summary>
		/// Limits FunctionName to 500 characters and RuleVersion to 30. Both create and update call
		/// it last, after the presence checks.
		/// </summary>
		private void ValidateMaxLength()
		{
			 ParameterHandler.ThrowIfMaxLengthExceed(FunctionName, "FunctionName", "Validation", 500);
			 ParameterHandler.ThrowIfMaxLengthExceed(RuleVersion, "RuleVersion", "Validation", 30);
		}

		#endregion

		/// <summary>
		/// This is essential when deserializing from JSON, EITHER WEB API, WCF or AppService Datacontract
		/// The bug is stated in https://stackoverflow.com/questions/11564506/a-member-with-the-name-foo-already-exists-while-deserializing-child-class/40324810?noredirect=1#comment67889289_40324810
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			// The data-contract deserializer creates the object without running its constructor.
			// Setting the names before members are read restores what the constructor would have
			// given the base.
			this.BusinessObjectName = DatabaseTableName;
			this.PrimaryKeyName = DatabasePrimaryKeyName;
		}

	    /// <summary>
	    /// 0 = Unknown, is not assigned to Event
	    /// </summary>
	    [DataMember]
	    public FormEventType EventType
	    {
	        // A null Event reads as Unknown. Any stored integer is cast straight to the enum, so
	        // an Event of 7 gives (FormEventType)7 even if no member has that value.
	        get 
                {
				    return (FormEventType)(Event ?? (int)FormEventType.Unknown);
				}

	        set {
					// Assigning Unknown is ignored, so it never clears Event. A deserialized
					// Unknown also leaves Event as it was.
					if(value != FormEventType.Unknown) {
						Event = (int)value;
				   }
				}
	    }

        /// <summary>
        /// This is an ordinary auto-property, not a keyed column. It has no HasChanged or OldValue
        /// counterpart, and none of the queries here fill it.
        /// </summary>
        [DataMember]
        public String BusinessObjectFieldName { get; set; }

        #region Methods

        internal override Boolean IsValidForUpdate(String field)
		{
			// The case-insensitive match makes "DataFormId", "dataformid" and "DATAFORMEVENTID"
			// all return false. Any other field is left to the base rule.
			if (new[] { DatabasePrimaryKeyName, "dataformid", "businessobjectfieldid" }.Any(x => x.Equals(field, StringComparison.OrdinalIgnoreCase)))
            {
                return false;
            }

            return base.IsValidForUpdate(field);
		}


		internal override void ValidateForCreate()
		{
			// Base checks run first, so their errors surface before this record's field rules.
			base.ValidateForCreate();

			// Create requires a non-empty DataFormId and a non-null Event.
			ParameterHandler.ThrowIfGuidEmpty(DataFormId, "DataFormId", "Validation");
			ParameterHandler.ThrowIfNull(Event, "Event", "Validation");
			// FunctionName is required only when no rule is linked. With DataFormRuleId set, an
			// empty FunctionName passes.
			if (DataFormRuleId == null)
			   ParameterHandler.ThrowIfEmpty(FunctionName, "FunctionName", "Validation");
			// ExecuteOrder must be positive, so 0 or a negative value fails.
			ParameterHandler.ThrowIfNotPositive(ExecuteOrder, "ExecuteOrder", "Validation");
            // EventType is derived from Event, which was just checked. For OnChange events a
            // non-empty BusinessObjectFieldId is also required.
            if (EventType == FormEventType.OnChange)
                ParameterHandler.ThrowIfGuidEmpty(BusinessObjectFieldId, "BusinessObjectFieldId", "Validation");

			ValidateMaxLength();
		}

		internal override void ValidateForUpdate()
		{
			// Update skips the DataFormId and OnChange field checks. IsValidForUpdate already
			// keeps dataformid and businessobjectfieldid out of updates.
			base.ValidateForUpdate();

			ParameterHandler.ThrowIfNull(Event, "Event", "Validation");
			if (DataFormRuleId == null)
			    ParameterHandler.ThrowIfEmpty(FunctionName, "FunctionName", "Validation");
			ParameterHandler.ThrowIfNotPositive(ExecuteOrder, "ExecuteOrder", "Validation");

			ValidateMaxLength();

		}

		internal override void ValidateForDelete()
		{
			// Delete runs the base delete checks and then only requires a
			// non-empty Id; the form, event and function name are not checked.
			base.ValidateForDelete();

			ParameterHandler.ThrowIfGuidEmpty(Id, "Id", "Validation");
		}

		#endregion
	}
}

/*
 * Maps one row of the "installprocessstep" table onto an entity whose values live in the
 * BusinessData field store, keyed by lowercase column names. Typed properties cover the parent
 * install process, step and status codes, start and end dates, ordering, error text and log text,
 * and have matching change flags, old values and reference display names. Query builders assemble
 * DataQuery objects that can join config users, the parent install process and option set values,
 * so that codes come back with display text. The list query sorts by processorder, filters by
 * parent id and supports paging. A static class repeats the column names, display aliases and
 * length limits as string and int constants.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;


namespace TorroVo.Sdk.TenantConfig.Entities
{
	/// <summary>
	/// 'InstallProcessStep'.<br />
	/// 
	/// </summary>
	[Serializable]
	[DataContract]
	public class InstallProcessStep : BusinessData
	{
		/// <summary>
		/// Table name and key column passed to the base constructor, restored in OnDeserializing
		/// and used by every query builder below.
		/// </summary>
		public const string DatabaseTableName = "installprocessstep";
		public const string DatabasePrimaryKeyName = "installprocessstepid";

		/// <summary>
		/// Lean column list of the key plus the eight step columns; RetriveByIdQuery and the
		/// parameterless RetriveMultipleQuery start from it.
		/// </summary>
		private String[] GetFields()
		{
			return new string[]
			{
				DatabasePrimaryKeyName,
				"enddate",
				"errormessage",
				"installprocessid",
				"logtext",
				"processorder",
				"startdate",
				"statusid",
				"stepid"
			};
		}

		/// <summary>
		/// Full column list that adds the created/modified audit columns; the request-based list
		/// query selects it, and the by-id query adds it when formatted data is asked for.
		/// </summary>
		private String[] GetAllFields()
		{
			return new string[]
			{
				"createdby",
				"createdon",
				"enddate",
				"errormessage",
				"installprocessid",
				DatabasePrimaryKeyName,
				"logtext",
				"modifiedby",
				"modifiedon",
				"processorder",
				"startdate",
				"statusid",
				"stepid"
			};

		}

		/// <summary>
		/// Constructor. 
		/// </summary>
		public InstallProcessStep() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		#region Attributes

		/// <summary>
		/// Every attribute property reads through the base getters and writes through the indexer
		/// using the same lowercase column string that GetFields, GetAllFields and
		/// InstallProcessStepProperties use, so a rename must be made in all of them.
		/// </summary>
		[IgnoreDataMember]
		public Guid? InstallProcessId
		{
			get
			{
				return GetGuidValue("installprocessid");
			}
			set
			{
				this["installprocessid"] = value;
			}
		}

		/// <summary>
		/// StepId and StatusId hold numeric codes; the formatted queries resolve each code to text
		/// by matching it to an optionsetvalue numericcode.
		/// </summary>
		[IgnoreDataMember]
		public int? StepId
		{
			get
			{
				return GetFieldValue<int?>("stepid");
			}
			set
			{
				this["stepid"] = value;
			}
		}

		[IgnoreDataMember]
		public DateTime? StartDate
		{
			get
			{
				return GetFieldValue<DateTime?>("startdate");
			}
			set
			{
				this["startdate"] = value;
			}
		}

		[IgnoreDataMember]
		public DateTime? EndDate
		{
			get
			{
				return GetFieldValue<DateTime?>("enddate");
			}
			set
			{
				this["enddate"] = value;
			}
		}

		[IgnoreDataMember]
		public int? StatusId
		{
			get
			{
				return GetFieldValue<int?>("statusid");
			}
			set
			{
				this["statusid"] = value;
			}
		}

		[IgnoreDataMember]
		public string ErrorMessage
		{
			get
			{
				return GetFieldValue<string>("errormessage");
			}
			set
			{
				this["errormessage"] = value;
			}
		}

		[IgnoreDataMember]
		public int? ProcessOrder
		{
			get
			{
				return GetFieldValue<int?>("processorder");
			}
			set
			{
				this["processorder"] = value;
			}
		}

		[IgnoreDataMember]
		public string LogText
		{
			get
			{
				return GetFieldValue<string>("logtext");
			}
			set
			{
				this["logtext"] = value;
			}
		}

		#endregion

		#region Has Datachanged Properties

		/// <summary>
		/// Each flag passes its column name to the base HasChanged and pairs with the matching
		/// OldValue property below; XmlIgnore keeps them out of XML output.
		/// </summary>
		[XmlIgnore]
		public Boolean InstallProcessIdHasChanged
		{
			get
			{
				return HasChanged("installprocessid");
			}
		}

		[XmlIgnore]
		public Boolean StepIdHasChanged
		{
			get
			{
				return HasChanged("stepid");
			}
		}

		[XmlIgnore]
		public Boolean StartDateHasChanged
		{
			get
			{
				return HasChanged("startdate");
			}
		}

		[XmlIgnore]
		public Boolean EndDateHasChanged
		{
			get
			{
				return HasChanged("enddate");
			}
		}

		[XmlIgnore]
		public Boolean StatusIdHasChanged
		{
			get
			{
				return HasChanged("statusid");
			}
		}

		[XmlIgnore]
		public Boolean ErrorMessageHasChanged
		{
			get
			{
				return HasChanged("errormessage");
			}
		}

		[XmlIgnore]
		public Boolean ProcessOrderHasChanged
		{
			get
			{
				return HasChanged("processorder");
			}
		}

		[XmlIgnore]
		public Boolean LogTextHasChanged
		{
			get
			{
				return HasChanged("logtext");
			}
		}

		#endregion

		#region Old Value Properties

		/// <summary>
		/// Previous values are read from the base by the same column strings the setters write.
		/// </summary>
		[XmlIgnore]
		public Guid? InstallProcessIdOldValue
		{
			get
			{
				return GetPreviousGuidValue("installprocessid");
			}
		}


		[XmlIgnore]
		public int? StepIdOldValue
		{
			get
			{
				return GetPreviousFieldValue<int?>("stepid");
			}
		}


		[XmlIgnore]
		public DateTime? StartDateOldValue
		{
			get
			{
				return GetPreviousFieldValue<DateTime?>("startdate");
			}
		}


		[XmlIgnore]
		public DateTime? EndDateOldValue
		{
			get
			{
				return GetPreviousFieldValue<DateTime?>("enddate");
			}
		}


		[XmlIgnore]
		public int? StatusIdOldValue
		{
			get
			{
				return GetPreviousFieldValue<int?>("statusid");
			}
		}


		[XmlIgnore]
		public string ErrorMessageOldValue
		{
			get
			{
				return GetPreviousFieldValue<string>("errormessage");
			}
		}


		[XmlIgnore]
		public int? ProcessOrderOldValue
		{
			get
			{
				return GetPreviousFieldValue<int?>("processorder");
			}
		}


		[XmlIgnore]
		public string LogTextOldValue
		{
			get
			{
				return GetPreviousFieldValue<string>("logtext");
			}
		}


		#endregion

		#region Should Serialize

		/// <summary>
		/// These methods follow the ShouldSerialize{Property} naming pattern that serializers
		/// check, so each nullable value-type property is left out when null; ErrorMessage and
		/// LogText have no such method.
		/// </summary>
		public Boolean ShouldSerializeInstallProcessId()
		{
			return InstallProcessId.HasValue;
		}


		public Boolean ShouldSerializeStepId()
		{
			return StepId.HasValue;
		}


		public Boolean ShouldSerializeStartDate()
		{
			return StartDate.HasValue;
		}


		public Boolean ShouldSerializeEndDate()
		{
			return EndDate.HasValue;
		}


		public Boolean ShouldSerializeStatusId()
		{
			return StatusId.HasValue;
		}


		public Boolean ShouldSerializeProcessOrder()
		{
			return ProcessOrder.HasValue;
		}


		#endregion

		#region Reference Fields

		/// <summary>
		/// Display names are read and written through the base reference-name store, keyed by the
		/// underlying column rather than by the *_cwname alias.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public string InstallProcessIdName
		{
			get
	{
		return GetReferenceFieldValueName("installprocessid");
	}
			set
	{
		SetReferenceFieldValueName("installprocessid", value);
	}
		}

		/// <summary>
		/// Only the install process reference has change and old-value properties for its display
		/// name; StepIdName and StatusIdName have none.
		/// </summary>
		[XmlIgnore]
		public Boolean InstallProcessIdNameHasChanged
		{
			get
			{
				return HasReferenceFieldValueNameChanged("installprocessid");
			}
		}
	
		[XmlIgnore]
		public string InstallProcessIdNameOldValue
		{
			get
			{
				return GetPreviousReferenceFieldValueName("installprocessid");
			}
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public string StepIdName
		{
			get
	{
		return GetReferenceFieldValueName("stepid");
	}
			set
	{
		SetReferenceFieldValueName("stepid", value);
	}
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public string StatusIdName
		{
			get
	{
		return GetReferenceFieldValueName("statusid");
	}
			set
	{
		SetReferenceFieldValueName("statusid", value);
	}
		}


		#endregion

		#region Query builders

		/// <summary>
		/// When includeFormattedData is false, the query holds only the lean columns plus the key
		/// condition; when true, it adds the full columns, user full names, the parent process
		/// name, and text for the step and status codes.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			DataQuery qry = new DataQuery(DatabaseTableName, GetFields());
			qry.PrimaryKeyName = DatabasePrimaryKeyName;
			qry.Filter = new DataFilter(LogicalOperator.And);
			if (includeFormattedData)
			{
				qry.AddThisTableFields(GetAllFields());
				qry.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
				qry.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
				qry.Fields.Add(new DataField("processname", "installprocessinstallprocessid", "installprocessid_cwname"));
				// Left joins keep the step row when a user or install process is missing, in which
				// case the matching *_cwname value comes back empty.
				qry.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby");
				qry.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");
				qry.AddThisTableRelationship("installprocess", "installprocessid", "installprocessid", JoinOperator.LeftJoin, "installprocessinstallprocessid");
				qry.Fields.Add(new DataField("text", "optionsetvaluestepid", "stepid_cwname"));
				// Each code is resolved in two joins: first the optionset row whose tablename is
				// "installprocessstep" and whose fieldname is "stepid", aliased optionsetstepid,
				// then the optionsetvalue in that set whose numericcode equals this row's stepid;
				// its text becomes stepid_cwname.
				qry.AddFilteredRelationship("optionset", "optionsetstepid", "tablename", JoinOperator.LeftJoin, DatabaseTableName, false)
					.AddFilteredJoin("fieldname", "stepid");
				// This relationship refers to the alias optionsetstepid, so it comes after the
				// relationship that declares that alias.
				qry.AddRelatedTableRelationship("optionsetvalue", "optionsetid", "optionsetstepid", "optionsetid", JoinOperator.LeftJoin, "optionsetvaluestepid", true)
					.AddFieldJoin("numericcode", DatabaseTableName, "stepid");
				// The same two-join pattern for status uses separate aliases, so the step and
				// status lookups don't collide on the shared optionset tables.
				qry.Fields.Add(new DataField("text", "optionsetvaluestatusid", "statusid_cwname"));
				qry.AddFilteredRelationship("optionset", "optionsetstatusid", "tablename", JoinOperator.LeftJoin, DatabaseTableName, false)
					.AddFilteredJoin("fieldname", "statusid");
				qry.AddRelatedTableRelationship("optionsetvalue", "optionsetid", "optionsetstatusid", "optionsetid", JoinOperator.LeftJoin, "optionsetvaluestatusid", true)
					.AddFieldJoin("numericcode", DatabaseTableName, "statusid");
			}
			qry.AddThisTableCondition(InstallProcessStep.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return qry;
		}

		/// <summary>
		/// Unlike the by-id query, this list query always joins the user and process names but
		/// never the option set text, and adds no condition, sort or paging.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			DataQuery qry = new DataQuery(DatabaseTableName, GetFields());
			qry.PrimaryKeyName = DatabasePrimaryKeyName;
			qry.Filter = new DataFilter(LogicalOperator.And);
			qry.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
			qry.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
			qry.Fields.Add(new DataField("processname", "installprocessinstallprocessid", "installprocessid_cwname"));
			qry.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby");
			qry.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");
			qry.AddThisTableRelationship("installprocess", "installprocessid", "installprocessid", JoinOperator.LeftJoin, "installprocessinstallprocessid");
			return qry;
		}

		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			DataQuery qry = new DataQuery(DatabaseTableName, GetAllFields());
			qry.PrimaryKeyName = DatabasePrimaryKeyName;
			qry.Filter = new DataFilter(LogicalOperator.And);
			// Comparing with true means a null IncludeFormattedData is handled like false.
			if (request.IncludeFormattedData == true)
			{
				qry.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
				qry.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));
				qry.Fields.Add(new DataField("processname", "installprocessinstallprocessid", "installprocessid_cwname"));
				qry.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby");
				qry.AddThisTableRelationship("configuser", "configuserid", "modifiedby", JoinOperator.LeftJoin, "configusermodifiedby");
				qry.AddThisTableRelationship("installprocess", "installprocessid", "installprocessid", JoinOperator.LeftJoin, "installprocessinstallprocessid");
				qry.Fields.Add(new DataField("text", "optionsetvaluestepid", "stepid_cwname"));
				qry.AddFilteredRelationship("optionset", "optionsetstepid", "tablename", JoinOperator.LeftJoin, DatabaseTableName, false)
					.AddFilteredJoin("fieldname", "stepid");
				qry.AddRelatedTableRelationship("optionsetvalue", "optionsetid", "optionsetstepid", "optionsetid", JoinOperator.LeftJoin, "optionsetvaluestepid", true)
					.AddFieldJoin("numericcode", DatabaseTableName, "stepid");
				qry.Fields.Add(new DataField("text", "optionsetvaluestatusid", "statusid_cwname"));
				qry.AddFilteredRelationship("optionset", "optionsetstatusid", "tablename", JoinOperator.LeftJoin, DatabaseTableName, false)
					.AddFilteredJoin("fieldname", "statusid");
				qry.AddRelatedTableRelationship("optionsetvalue", "optionsetid", "optionsetstatusid", "optionsetid", JoinOperator.LeftJoin, "optionsetvaluestatusid", true)
					.AddFieldJoin("numericcode", DatabaseTableName, "statusid");
			}
			// Default order is processorder ascending; caller sort options below clear it
			// entirely, not just add to it.
			qry.AddThisTableOrder("processorder", SortOrder.Ascending);
			// Both PageNumber and RecordsPerPage are read through .Value, so a request with
			// UsePaging set must supply both.
			if (request.UsePaging)
			{
				qry.PageNumber = request.PageNumber.Value;
				qry.RecordsPerPage = request.RecordsPerPage.Value;
			}
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				qry.Orders.Clear();
				qry.Orders.AddRange(request.SortOptions);
			}
			// The key is always appended last as a tiebreaker: with no sort options the order is
			// processorder, then installprocessstepid; with [startdate descending] it becomes
			// startdate descending, then installprocessstepid.
			qry.AddThisTableOrder(qry.PrimaryKeyName, SortOrder.Ascending);
			// The parent filter uses the caller's field name when one is given, and the install
			// process column otherwise; with no ParentId, no parent condition is added in either
			// case.
			if (request.ParentIdFieldName.IsNotEmpty()) {
			    if (request.ParentId.HasValue)
			        qry.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
			} else {
			    if (request.ParentId.HasValue)
			        qry.AddThisTableCondition("InstallProcessId", ConditionOperatorType.Equal, request.ParentId.Value);
			}
			return qry;
		}

		/// <summary>
		/// ErrorMessage is the only column checked, with an 8000 limit, the same value as
		/// InstallProcessStepProperties.ErrorMessage_MaxLength.
		/// </summary>
		private void ValidateMaxLength()
		{
			ParameterHandler.ThrowIfMaxLengthExceed(ErrorMessage, "ErrorMessage", "Validation", 8000);
		}

		#endregion

		#region Events

		/// <summary>
		/// Data contract deserialization does not run the constructor, so this restores the table
		/// and key names the constructor would otherwise have passed to the base.
		/// </summary>
		[OnDeserializing]
		void OnDeserializing(StreamingContext c)
		{
			this.BusinessObjectName = DatabaseTableName;
			base.PrimaryKeyName = DatabasePrimaryKeyName;
		}

		#endregion
	}

	/// <summary>
	/// String constants for the table, key and each column, matching the literals used by the
	/// entity's properties and queries, so callers can name columns without typing raw strings.
	/// </summary>
	public static class InstallProcessStepProperties
	{
		public static readonly string DatabaseTableName = "installprocessstep";
		public static readonly string DatabasePrimaryKeyName = "installprocessstepid";
		public static readonly string InstallProcessId = "installprocessid";
		public static readonly string StepId = "stepid";
		public static readonly string StartDate = "startdate";
		public static readonly string EndDate = "enddate";
		public static readonly string StatusId = "statusid";
		public static readonly string ErrorMessage = "errormessage";
		public static readonly string ProcessOrder = "processorder";
		public static readonly string LogText = "logtext";

		/// <summary>
		/// These are the display-name aliases the formatted queries assign to joined text columns,
		/// not columns of the table itself.
		/// </summary>
		public static readonly string InstallProcessIdName = "installprocessid_cwname";
		public static readonly string StepIdName = "stepid_cwname";
		public static readonly string StatusIdName = "statusid_cwname";

		/// <summary>
		/// Length limits as integers; the error message limit matches the one ValidateMaxLength
		/// applies.
		/// </summary>
		public static readonly int ErrorMessage_MaxLength = 8000;
		public static readonly int InstallProcessIdName_MaxLength = 200;

	}
}

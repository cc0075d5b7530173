using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Xml.Serialization;
using TorroVo.Sdk.Query;
using System.Text.RegularExpressions;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.TenantConfig.Entities
{
	/// <summary>
	/// Represents a record in the ApiUsagePlan table.
	/// <para>Description: Defines an API usage plan with rate and concurrency limits.</para>
	/// </summary>
	[DataContract, Serializable]
	public class ApiUsagePlan : BusinessData
	{
		#region Constructor and Private Functions

		/// <summary>
		/// Table name
		/// </summary>
		public const string DatabaseTableName = "apiusageplan";
		/// <summary>
		/// Primary key name
		/// </summary>
		public const string DatabasePrimaryKeyName = "apiusageplanid";

		/// <summary>
		/// This is the lean column set without the audit columns. Those are added only through
		/// GetAllFields.
		/// </summary>
		private string[] GetFields()
		{
			return new[]
			{
				DatabasePrimaryKeyName
				,"concurrentrequests"
				,"displayname"
				,"inactive"
				,"planname"
				,"requestsperday"
				,"requestspersecond"
				,"usageplanid"
			};
		}

		/// <summary>
		/// This is the lean set plus the created/modified audit columns. It must be a superset of
		/// GetFields, because the by-id query adds it on top of that set.
		/// </summary>
		private string[] GetAllFields()
		{
			return new[]
			{
				DatabasePrimaryKeyName
				,"concurrentrequests"
				,"createdby"
				,"createdon"
				,"displayname"
				,"inactive"
				,"modifiedby"
				,"modifiedon"
				,"planname"
				,"requestsperday"
				,"requestspersecond"
				,"usageplanid"
			};
		}

		/// <summary>
		/// Initializes a new instance of the ApiUsagePlan class.
		/// </summary>
		public ApiUsagePlan()
			: base(ApiUsagePlan.DatabaseTableName, ApiUsagePlan.DatabasePrimaryKeyName)
		{
		}
		#endregion

		#region Persistent Properties

		/// <summary>UsagePlanId.</summary>
		/// <value>Database column: [usageplanid], Allow db null: [False]</value>
		[IgnoreDataMember]
		public string UsagePlanId
		{
			get { return this.GetFieldValue<string>("usageplanid"); }
			set { this["usageplanid"] = value; }
		}

		/// <summary>DisplayName.</summary>
		/// <value>Database column: [displayname], Allow db null: [False]</value>
		[IgnoreDataMember]
		public string DisplayName
		{
			get { return this.GetFieldValue<string>("displayname"); }
			set { this["displayname"] = value; }
		}

		/// <summary>PlanName.</summary>
		/// <value>Database column: [planname], Allow db null: [False]</value>
		[IgnoreDataMember]
		public string PlanName
		{
			get { return this.GetFieldValue<string>("planname"); }
			set { this["planname"] = value; }
		}

		/// <summary>RequestsPerDay.</summary>
		/// <value>Database column: [requestsperday], Allow db null: [True]</value>
		[IgnoreDataMember]
		public int? RequestsPerDay
		{
			get { return this.GetFieldValue<int?>("requestsperday"); }
			set { this["requestsperday"] = value; }
		}

		/// <summary>RequestsPerSecond.</summary>
		/// <value>Database column: [requestspersecond], Allow db null: [True]</value>
		[IgnoreDataMember]
		public int? RequestsPerSecond
		{
			get { return this.GetFieldValue<int?>("requestspersecond"); }
			set { this["requestspersecond"] = value; }
		}

		/// <summary>Inactive.</summary>
		/// <value>Database column: [inactive], Allow db null: [True]</value>
		[IgnoreDataMember]
		public bool? Inactive
		{
			get { return this.GetFieldValue<bool?>("inactive"); }
			set { this["inactive"] = value; }
		}

		/// <summary>ConcurrentRequests.</summary>
		/// <value>Database column: [concurrentrequests], Allow db null: [True]</value>
		[IgnoreDataMember]
		public int? ConcurrentRequests
		{
			get { return this.GetFieldValue<int?>("concurrentrequests"); }
			set { this["concurrentrequests"] = value; }
		}
		#endregion

		#region Has_Changed and Old Value

		/// <summary>Has_Changed: UsagePlanId.</summary>
		/// <value>Database column: [usageplanid], Allow db null: [False]</value>
		[XmlIgnore]
		public bool UsagePlanIdHasChanged
		{
			get { return this.HasChanged("usageplanid"); }
		}

		/// <summary>Has_Changed: DisplayName.</summary>
		/// <value>Database column: [displayname], Allow db null: [False]</value>
		[XmlIgnore]
		public bool DisplayNameHasChanged
		{
			get { return this.HasChanged("displayname"); }
		}

		/// <summary>Has_Changed: PlanName.</summary>
		/// <value>Database column: [planname], Allow db null: [False]</value>
		[XmlIgnore]
		public bool PlanNameHasChanged
		{
			get { return this.HasChanged("planname"); }
		}

		/// <summary>Has_Changed: RequestsPerDay.</summary>
		/// <value>Database column: [requestsperday], Allow db null: [True]</value>
		[XmlIgnore]
		public bool RequestsPerDayHasChanged
		{
			get { return this.HasChanged("requestsperday"); }
		}

		/// <summary>Has_Changed: RequestsPerSecond.</summary>
		/// <value>Database column: [requestspersecond], Allow db null: [True]</value>
		[XmlIgnore]
		public bool RequestsPerSecondHasChanged
		{
			get { return this.HasChanged("requestspersecond"); }
		}

		/// <summary>Has_Changed: Inactive.</summary>
		/// <value>Database column: [inactive], Allow db null: [True]</value>
		[XmlIgnore]
		public bool InactiveHasChanged
		{
			get { return this.HasChanged("inactive"); }
		}

		/// <summary>Has_Changed: ConcurrentRequests.</summary>
		/// <value>Database column: [concurrentrequests], Allow db null: [True]</value>
		[XmlIgnore]
		public bool ConcurrentRequestsHasChanged
		{
			get { return this.HasChanged("concurrentrequests"); }
		}

		/// <summary>OldValue: UsagePlanId.</summary>
		/// <value>Database column: [usageplanid], Allow db null: [False]</value>
		[XmlIgnore]
		public string UsagePlanIdOldValue
		{
			get { return this.GetPreviousFieldValue<string>("usageplanid"); }
		}

		/// <summary>OldValue: DisplayName.</summary>
		/// <value>Database column: [displayname], Allow db null: [False]</value>
		[XmlIgnore]
		public string DisplayNameOldValue
		{
			get { return this.GetPreviousFieldValue<string>("displayname"); }
		}

		/// <summary>OldValue: PlanName.</summary>
		/// <value>Database column: [planname], Allow db null: [False]</value>
		[XmlIgnore]
		public string PlanNameOldValue
		{
			get { return this.GetPreviousFieldValue<string>("planname"); }
		}

		/// <summary>OldValue: RequestsPerDay.</summary>
		/// <value>Database column: [requestsperday], Allow db null: [True]</value>
		[XmlIgnore]
		public int? RequestsPerDayOldValue
		{
			get { return this.GetPreviousFieldValue<int?>("requestsperday"); }
		}

		/// <summary>OldValue: RequestsPerSecond.</summary>
		/// <value>Database column: [requestspersecond], Allow db null: [True]</value>
		[XmlIgnore]
		public int? RequestsPerSecondOldValue
		{
			get { return this.GetPreviousFieldValue<int?>("requestspersecond"); }
		}

		/// <summary>OldValue: Inactive.</summary>
		/// <value>Database column: [inactive], Allow db null: [True]</value>
		[XmlIgnore]
		public bool? InactiveOldValue
		{
			get { return this.GetPreviousFieldValue<bool?>("inactive"); }
		}

		/// <summary>OldValue: ConcurrentRequests.</summary>
		/// <value>Database column: [concurrentrequests], Allow db null: [True]</value>
		[XmlIgnore]
		public int? ConcurrentRequestsOldValue
		{
			get { return this.GetPreviousFieldValue<int?>("concurrentrequests"); }
		}

		/// <summary>Check if RequestsPerDay is null.</summary>
		public bool ShouldSerializeRequestsPerDay() { return RequestsPerDay.HasValue; }
		/// <summary>Check if RequestsPerSecond is null.</summary>
		public bool ShouldSerializeRequestsPerSecond() { return RequestsPerSecond.HasValue; }
		/// <summary>Check if Inactive is null.</summary>
		public bool ShouldSerializeInactive() { return Inactive.HasValue; }
		/// <summary>Check if ConcurrentRequests is null.</summary>
		public bool ShouldSerializeConcurrentRequests() { return ConcurrentRequests.HasValue; }
		#endregion //Has_Changed

		#region Methods

		/// <summary>
		/// <para>Build a query to retrieve a record by id.</para>
		/// </summary>
		/// <param name="id"></param>
		/// <param name="includeFormattedData"></param>
		/// <returns></returns>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			string[] fields = this.GetFields();
			var q = new DataQuery(ApiUsagePlan.DatabaseTableName, fields)
			{
				PrimaryKeyName = ApiUsagePlan.DatabasePrimaryKeyName,
				Filter = new DataFilter(Sdk.Enums.LogicalOperator.And)
			};
			if (includeFormattedData)
			{
				// The audit columns are added only here, so a plain by-id load does not return
				// createdby/modifiedby.
				q.AddThisTableFields(GetAllFields());
				// The second argument must match the join alias given in AddThisTableRelationship
				// below, or the name field has no table to read from.
				q.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
				q.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));

				//Create/Modified By
				q.AddThisTableRelationship("configuser", "configuserid", "createdby", Sdk.Enums.JoinOperator.LeftJoin, "configusercreatedby", false);
				// Left joins keep the plan row even when the modified-by user is missing or null.
				q.AddThisTableRelationship("configuser", "configuserid", "modifiedby", Sdk.Enums.JoinOperator.LeftJoin, "configusermodifiedby", false);
			}
			// The filter is a single equality on the primary key, so at most one row matches.
			q.AddThisTableCondition(ApiUsagePlan.DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equals,
				 id);

			return q;
		}

		/// <summary>
		/// <para>Build a query to retrieve multiple active records in this table.</para>
		/// </summary>
		/// <returns></returns>
		public override DataQuery RetriveMultipleQuery()
		{
			// This always joins the config user table for created/modified names, unlike the
			// request-based overload where that is optional.
			var query = new DataQuery(ApiUsagePlan.DatabaseTableName, GetFields())
			{
				PrimaryKeyName = ApiUsagePlan.DatabasePrimaryKeyName,
				Filter = new DataFilter(Sdk.Enums.LogicalOperator.And),
				Fields =
						{
							new DataField("fullname", "configusercreatedby", "createdby_cwname"),
							new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"),
						}
			};

			//Create/Modified By
			query.AddThisTableRelationship("configuser", "configuserid", "createdby", Sdk.Enums.JoinOperator.LeftJoin, "configusercreatedby", false);
			// Left join, so plans with no matching user still appear, with an empty name.
			query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", Sdk.Enums.JoinOperator.LeftJoin, "configusermodifiedby", false);
			return query;
		}

		/// <summary>Build a query to retrieve multiple records in this table.</summary>
		internal override DataQuery RetrieveMultipleQuery(TorroVo.Sdk.ServiceRequest.RetrieveMultipleRequest request)
		{
			var query = new DataQuery(ApiUsagePlan.DatabaseTableName, GetAllFields())
			{
				PrimaryKeyName = ApiUsagePlan.DatabasePrimaryKeyName,
				Filter = new DataFilter(Sdk.Enums.LogicalOperator.And)
			};

			// A null IncludeFormattedData counts as false, so the audit user-name joins are added
			// only when it is explicitly true.
			if (request.IncludeFormattedData.GetValueOrDefault())
			{
				query.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "configusermodifiedby", "modifiedby_cwname"));

				//Create/Modified By
				query.AddThisTableRelationship("configuser", "configuserid", "createdby", Sdk.Enums.JoinOperator.LeftJoin, "configusercreatedby", false);
				query.AddThisTableRelationship("configuser", "configuserid", "modifiedby", Sdk.Enums.JoinOperator.LeftJoin, "configusermodifiedby", false);
			}

			// Display name is the default order. Caller sort options below can replace it.
			query.AddThisTableOrder("displayname", LorvoVia.Foundation.Enums.SortOrder.Ascending);
			if (request.UsePaging)
			{
				// When UsePaging is true, PageNumber and RecordsPerPage must both be set, because
				// .Value on a null nullable throws InvalidOperationException.
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				// Caller sort options replace the default display-name order entirely. They do not
				// add to it.
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}
			// The primary key is appended after any caller sort options, so rows with equal sort
			// values always come back in a fixed order and paging does not skip or repeat records.
			query.AddThisTableOrder(query.PrimaryKeyName);
			if (request.SearchBy.IsNotEmpty())
			{
				// The search term goes into its own Or group under the And filter, so further
				// search columns can be added there without loosening the other conditions.
				var parent = query.Filter.AddFilter(Sdk.Enums.LogicalOperator.Or);
				parent.AddCondition(query.TableAlias, "DisplayName", LorvoVia.Foundation.Enums.ConditionOperatorType.Like, request.SearchBy);
			}
			return query;
		}

		private void ValidateMaxLength()
		{
			// The 450 limits must stay in step with the _MaxLength constants in
			// ApiUsagePlanProperties.
			ParameterHandler.ThrowIfMaxLengthExceed(this.UsagePlanId, "UsagePlanId", "Validation", 450);
			ParameterHandler.ThrowIfMaxLengthExceed(this.DisplayName, "DisplayName", "Validation", 450);
			ParameterHandler.ThrowIfMaxLengthExceed(this.PlanName, "PlanName", "Validation", 450);
		}

		/// <summary>
		/// Set table name and primary key when serializing or de-serializing the data.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			// DataContract deserialization does not run the constructor. The table name and
			// primary key that the constructor passes to the base would otherwise be unset on
			// deserialized instances.
			this.BusinessObjectName = ApiUsagePlan.DatabaseTableName;
			this.PrimaryKeyName = ApiUsagePlan.DatabasePrimaryKeyName;
		}

		/// <summary>
		/// Validate the record before it's being created.
		/// </summary>
		internal override void ValidateForCreate()
		{
			// The entity's own field rules run before the base checks, so a field error is raised
			// first.
			this.ValidateRecord(true);
			base.ValidateForCreate();
		}

		/// <summary>
		/// Validate the record before it's being updated.
		/// </summary>
		internal override void ValidateForUpdate()
		{
			// Update passes createMode false, so unchanged display and plan names are skipped.
			this.ValidateRecord(false);
			base.ValidateForUpdate();
		}

		/// <summary>
		/// <para>Validate the data value in all fields.</para>
		/// </summary>
		/// <param name="createMode">Boolean value indicate whether the record is in create mode or update mode </param>
		public void ValidateRecord(bool createMode)
		{
			// On update, the name checks run only for fields that changed. An unchanged stored
			// value is therefore not re-validated when other fields are edited.
			if (createMode || this.DisplayNameHasChanged)
			{
				ParameterHandler.ThrowIfEmpty(this.DisplayName, "DisplayName", "ValidateRecord");
			}
			if (createMode || this.PlanNameHasChanged)
			{
				ParameterHandler.ThrowIfEmpty(this.PlanName, "PlanName", "ValidateRecord");
				// The plan name must start with a letter, followed only by letters, digits,
				// underscores or hyphens. For example "Gold_1" and "tier-2" pass, while "1Gold",
				// "gold plan" and "_x" fail. A match that runs past the 30 second timeout throws
				// RegexMatchTimeoutException instead of returning false.
				var regex = new Regex("^[A-Za-z][A-Za-z0-9_-]*$", RegexOptions.None, TimeSpan.FromSeconds(30));
				if (!regex.IsMatch(this.PlanName))
				{
					throw new TorroVoException("Invalid plan name.");
				}
			}
			// The limit checks run on every create and update, whether or not the value changed.
			ParameterHandler.ThrowIfNotPositive(RequestsPerDay, "RequestsPerDay", "ValidateRecord");
			ParameterHandler.ThrowIfNotPositive(RequestsPerSecond, "RequestsPerSecond", "ValidateRecord");
			ParameterHandler.ThrowIfNotPositive(ConcurrentRequests, "ConcurrentRequests", "ValidateRecord");

			// Length limits are checked after the content rules, so an empty or badly formed name
			// reports that error first.
			this.ValidateMaxLength();
		}
		#endregion Methods
	}

	///<summary>
	/// Define properties information on ApiUsagePlan object.
	///</summary>
	public static class ApiUsagePlanProperties
	{  /// <summary>Table name.</summary>
		/// <value>Gets the value of this constant is apiusageplan.</value>
		public static readonly string DatabaseTableName = "apiusageplan";

		/// <summary>ApiUsagePlanId - Primary key.</summary>
		/// <value>Gets the value of this constant is apiusageplanid.</value>
		public static readonly string DatabasePrimaryKeyName = "apiusageplanid";

		/// <summary>UsagePlanId</summary>
		/// <value>Database column: [usageplanid], Allow db null: [False]</value>
		public static readonly string UsagePlanId = "usageplanid";
		/// <summary>DisplayName</summary>
		/// <value>Database column: [displayname], Allow db null: [False]</value>
		public static readonly string DisplayName = "displayname";
		/// <summary>PlanName</summary>
		/// <value>Database column: [planname], Allow db null: [False]</value>
		public static readonly string PlanName = "planname";
		/// <summary>RequestsPerDay</summary>
		/// <value>Database column: [requestsperday], Allow db null: [True]</value>
		public static readonly string RequestsPerDay = "requestsperday";
		/// <summary>RequestsPerSecond</summary>
		/// <value>Database column: [requestspersecond], Allow db null: [True]</value>
		public static readonly string RequestsPerSecond = "requestspersecond";
		/// <summary>ConcurrentRequests</summary>
		/// <value>Database column: [concurrentrequests], Allow db null: [True]</value>
		public static readonly string ConcurrentRequests = "concurrentrequests";
		/// <summary>Maximum length of UsagePlanId</summary>
		public static readonly int UsagePlanId_MaxLength = 450;
		/// <summary>Maximum length of DisplayName</summary>
		public static readonly int DisplayName_MaxLength = 450;
		/// <summary>Maximum length of PlanName</summary>
		public static readonly int PlanName_MaxLength = 450;
	}
}

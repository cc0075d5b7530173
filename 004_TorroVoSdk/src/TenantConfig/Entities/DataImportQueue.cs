/*
 * Maps rows of the dataimportqueue table onto a BusinessData record for a scheduled import: the
 * tenant, the import it runs, its scheduled and start times, a status code and a name. Typed
 * properties, change flags and old values all read the base field store by column name. Virtual
 * properties ending in Name expose display names for the tenantid and status references. The query
 * builders can join environment to resolve the tenant's display name, and the option set tables to
 * turn the numeric status into text. The paged query orders by scheduled date and can filter by a
 * name search.
 */
namespace TorroVo.Sdk.TenantConfig.Entities
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	using System.Reflection;

	using LorvoVia.Foundation.Enums;
	using LorvoVia.Foundation.Extensions;
	using LorvoVia.Foundation.Exceptions;

	using TorroVo.Sdk.Enums;
	using TorroVo.Sdk.Query;
	using TorroVo.Sdk.SystemEntities;
	using TorroVo.Sdk.ServiceRequest;

	[Serializable]
	[DataContract]
	public class DataImportQueue: BusinessData
	{
		/// <summary>
		/// Used by the constructor, every query builder, the status option-set filter and
		/// OnDeserializing.
		/// </summary>
		public const string DatabaseTableName = "dataimportqueue";
		public const string DatabasePrimaryKeyName = "dataimportqueueid";

		/// <summary>
		/// Overrides the base with an empty body, so this method stamps no creator or timestamp
		/// values on these rows for any operation.
		/// </summary>
		internal override void SetCoreValues(Guid userId, string userFullName, AuditOperation operation)
		{
		}

		/// <summary>
		/// Short column list for id lookups and the plain list query.
		/// </summary>
		private string[] GetFields()
			{
			return new string[]
				{
				DatabasePrimaryKeyName,
				"dataimportid",
				"name",
				"scheduleddate",
				"startedon",
				"status",
				"tenantid",
				};
			}

		/// <summary>
		/// Holds the same seven columns as GetFields, only in a different order.
		/// </summary>
		private string[] GetAllFields()
					{
			return new string[]
				{
				"dataimportid",
				DatabasePrimaryKeyName,
				"name",
				"scheduleddate",
				"startedon",
				"status",
				"tenantid",
				};
			}

		public DataImportQueue() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		#region Properties
		/// <summary>
		/// Guid columns go through GetGuidValue and GetPreviousGuidValue; the other columns use the
		/// generic field getters.
		/// </summary>
		[IgnoreDataMember]
		public System.Nullable<Guid>  TenantId
		{
			get { return this.GetGuidValue("tenantid"); }
			set { this["tenantid"] = value; }
		}

		[IgnoreDataMember]
		public System.Nullable<Guid>  DataImportId
		{
			get { return this.GetGuidValue("dataimportid"); }
			set { this["dataimportid"] = value; }
		}

		[IgnoreDataMember]
		public System.Nullable<DateTime>  ScheduledDate
		{
			get { return GetFieldValue<System.Nullable<System.DateTime>>("scheduleddate"); }
			set { this["scheduleddate"] = value; }
		}

		[IgnoreDataMember]
		public System.Nullable<int>  Status
		{
			get { return GetFieldValue<System.Nullable<int>>("status"); }
			set { this["status"] = value; }
		}

		[IgnoreDataMember]
		public System.Nullable<DateTime>  StartedOn
		{
			get { return GetFieldValue<System.Nullable<System.DateTime>>("startedon"); }
			set { this["startedon"] = value; }
		}

		[IgnoreDataMember]
		public String  Name
		{
			get { return GetFieldValue<System.String>("name"); }
			set { this["name"] = value; }
		}
		#endregion

		#region Changed properties
		[XmlIgnore]
		public Boolean TenantIdHasChanged
		{
			get { return this.HasChanged("tenantid"); }
		}
		[XmlIgnore]
		public Boolean DataImportIdHasChanged
		{
			get { return this.HasChanged("dataimportid"); }
		}
		[XmlIgnore]
		public Boolean ScheduledDateHasChanged
		{
			get { return this.HasChanged("scheduleddate"); }
		}
		[XmlIgnore]
		public Boolean StatusHasChanged
		{
			get { return this.HasChanged("status"); }
		}
		[XmlIgnore]
		public Boolean StartedOnHasChanged
		{
			get { return this.HasChanged("startedon"); }
		}
		[XmlIgnore]
		public Boolean NameHasChanged
		{
			get { return this.HasChanged("name"); }
		}
		#endregion

		#region Old value properties
		[XmlIgnore]
		public System.Nullable<Guid>  TenantIdOldValue
				{
			get { return GetPreviousGuidValue("tenantid"); }
				}
		[XmlIgnore]
		public System.Nullable<Guid>  DataImportIdOldValue
				{
			get { return GetPreviousGuidValue("dataimportid"); }
				}
		[XmlIgnore]
		public System.Nullable<DateTime>  ScheduledDateOldValue
		{
			get { return  this.GetPreviousFieldValue<System.Nullable<System.DateTime>>("scheduleddate"); }
		}
		[XmlIgnore]
		public System.Nullable<int>  StatusOldValue
		{
			get { return  this.GetPreviousFieldValue<System.Nullable<int>>("status"); }
		}
		[XmlIgnore]
		public System.Nullable<DateTime>  StartedOnOldValue
		{
			get { return  this.GetPreviousFieldValue<System.Nullable<System.DateTime>>("startedon"); }
		}
		[XmlIgnore]
		public String  NameOldValue
		{
			get { return  this.GetPreviousFieldValue<System.String>("name"); }
		}
		#endregion

		#region ShouldSerialize methods
		/// <summary>
		/// XmlSerializer calls these by convention, so each nullable column is left out of the XML
		/// when it has no value.
		/// </summary>
		public bool ShouldSerializeTenantId() { return TenantId.HasValue; }
		public bool ShouldSerializeDataImportId() { return DataImportId.HasValue; }
		public bool ShouldSerializeScheduledDate() { return ScheduledDate.HasValue; }
		public bool ShouldSerializeStatus() { return Status.HasValue; }
		public bool ShouldSerializeStartedOn() { return StartedOn.HasValue; }
		#endregion

		#region Virtual Field Properties
		/// <summary>
		/// TenantIdName is the display name for tenantid, held by the base reference-field helpers,
		/// with its own change flag and prior value. It is marked XmlIgnore, so only the id travels
		/// in XML.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public System.String TenantIdName
		{
			get { return this.GetReferenceFieldValueName("tenantid"); }
			set { this.SetReferenceFieldValueName("tenantid", value); }
		}
		[XmlIgnore]
		public Boolean TenantIdNameHasChanged
		{
			get { return HasReferenceFieldValueNameChanged("tenantid");}
		}


		[XmlIgnore]
		public System.String TenantIdNameOldValue
		{
			get { return this.GetPreviousReferenceFieldValueName("tenantid");}
		}
		#endregion
		#region Virtual Reference Field Properties
		/// <summary>
		/// StatusName is the display text for the numeric status, held by the same helpers. It has
		/// no change flag or old value.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public System.String StatusName
		{
			get { return this.GetReferenceFieldValueName("status"); }
			set { this.SetReferenceFieldValueName("status", value); }
		}
		#endregion

		/// <summary>
		/// Formatted data adds the tenant and status lookups. The tenant is a left join from
		/// tenantid to environment.environmentid, giving displayname as tenantid_cwname. Status
		/// takes two joins. The first picks optionset rows filtered to tablename dataimportqueue
		/// and fieldname status. The second matches optionsetvalue on optionsetid and on
		/// numericcode equal to this row's status, giving text as status_cwname. For status 2, the
		/// value row whose numericcode is 2 in that option set supplies the text.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			DataFilter criteria = new DataFilter (LogicalOperator.And);

			DataQuery Query = new DataQuery(DatabaseTableName, this.GetFields())
				{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = criteria,
				};

			if (includeFormattedData)
			{
				Query.AddThisTableFields(this.GetAllFields());

				Query.Fields.Add(new DataField("displayname", "environmenttenantid", "tenantid_cwname"));
				Query.AddThisTableRelationship("environment", "environmentid", "tenantid", JoinOperator.LeftJoin, "environmenttenantid", false);
				Query.Fields.Add(new DataField("text", "optionsetvaluestatus", "status_cwname"));
				Query.AddFilteredRelationship("optionset", "optionsetstatus", "tablename", JoinOperator.LeftJoin, DatabaseTableName, false)
					.AddFilteredJoin("fieldname", "status");
				Query.AddRelatedTableRelationship("optionsetvalue", "optionsetid", "optionsetstatus", "optionsetid", JoinOperator.LeftJoin, "optionsetvaluestatus", true)
					.AddFieldJoin("numericcode", DatabaseTableName, "status");
			}

			Query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

			return Query;
		}

		/// <summary>
		/// The plain list query always joins the tenant display name but never the status text.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			DataQuery Query = new DataQuery(DatabaseTableName, this.GetFields())
				{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter (LogicalOperator.And),
				Fields = { new DataField("displayname", "environmenttenantid", "tenantid_cwname") }
				};
			Query.AddThisTableRelationship("environment", "environmentid", "tenantid", JoinOperator.LeftJoin, "environmenttenantid", false);

			return Query;
		}

		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			DataQuery q = new DataQuery(DatabaseTableName, this.GetAllFields())
				{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter (LogicalOperator.And),
				};

			// A null IncludeFormattedData counts as false. When it is true, the same tenant and
			// status joins as in RetriveByIdQuery are added.
			if (request.IncludeFormattedData ?? false)
			{
				q.Fields.Add(new DataField("displayname", "environmenttenantid", "tenantid_cwname"));
				q.AddThisTableRelationship("environment", "environmentid", "tenantid", JoinOperator.LeftJoin, "environmenttenantid", false);
				q.Fields.Add(new DataField("text", "optionsetvaluestatus", "status_cwname"));
				q.AddFilteredRelationship("optionset", "optionsetstatus", "tablename", JoinOperator.LeftJoin, DatabaseTableName, false)
					.AddFilteredJoin("fieldname", "status");
				q.AddRelatedTableRelationship("optionsetvalue", "optionsetid", "optionsetstatus", "optionsetid", JoinOperator.LeftJoin, "optionsetvaluestatus", true)
					.AddFieldJoin("numericcode", DatabaseTableName, "status");
			}

			// The default order is by scheduled date. It is dropped when the caller passes sort
			// options, because those clear the order list below.
			q.AddThisTableOrder("scheduleddate", SortOrder.Ascending);

			// PageNumber and RecordsPerPage are read with .Value, so both must be set when
			// UsePaging is true.
			if (request.UsePaging)
			{
				q.PageNumber = request.PageNumber.Value;
				q.RecordsPerPage = request.RecordsPerPage.Value;
			}

			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				q.Orders.Clear();
				q.Orders.AddRange(request.SortOptions);
			}

			// The primary key is appended after whatever orders remain, so rows with equal dates
			// or sort keys keep a fixed order between pages.
			q.AddThisTableOrder(q.PrimaryKeyName, SortOrder.Ascending);

			// A non-empty SearchBy adds an Or sub-filter to the top-level And filter. The
			// sub-filter holds one Like condition on Name, which receives the search text straight
			// from the request.
			if (request.SearchBy.IsNotEmpty())
					{
				q.Filter.AddFilter(LogicalOperator.Or).AddCondition(q.TableAlias, "Name", ConditionOperatorType.Like, request.SearchBy);
				}
			return q;
		}

		private void ValidateMaxLength()
		{
			ParameterHandler.ThrowIfMaxLengthExceed(this.Name, "Name", "Validation", 900);
		}

		/// <summary>
		/// The constructor is skipped on deserialization, so the base table and key names are set
		/// again here.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			this.BusinessObjectName = DatabaseTableName;
			this.PrimaryKeyName = DatabasePrimaryKeyName;
			}
			}
}

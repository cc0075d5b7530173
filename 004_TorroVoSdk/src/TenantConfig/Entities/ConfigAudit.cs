/*
 * Maps rows of the audit table onto a BusinessData record that describes one change: the affected
 * record's id, table and title, an operation code and comments. Values live in the base field
 * store, and the typed, HasChanged and OldValue properties all read it by column name.
 * SetCoreValues stamps the creator and timestamps only when the audit row is created. The query
 * builders join configuser on createdby to return the creator's full name. The plain list query
 * always does this; the id and paged queries do it only on request.
 */
namespace TorroVo.Sdk.TenantConfig.Entities
{
	using System;
	using System.IO;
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
	public class ConfigAudit: BusinessData
	{
		/// <summary>
		/// The constructor and OnDeserializing pass these to the base, and every query targets this
		/// table and key.
		/// </summary>
		public const string DatabaseTableName = "audit";
		public const string DatabasePrimaryKeyName = "auditid";

		/// <summary>
		/// Acts only on Create; other operations change nothing. The creator is stamped only for a
		/// non-empty user id, so rows created with Guid.Empty keep no CreatedBy. The row is also
		/// flagged as not valid for update before its timestamps are set.
		/// </summary>
		internal override void SetCoreValues(Guid userId, string userFullName, AuditOperation operation)
		{
			if (operation == AuditOperation.Create)
			{
				if (userId != Guid.Empty)
				{
					this.CreatedByName = userFullName;
					this.CreatedBy = userId;
				}

				this.IsValidRecordForUpdate = false;
				this.SetTimeStampValues(operation);
			}
		}

		/// <summary>
		/// Short column list without createdby and createdon; GetAllFields adds both.
		/// </summary>
		private string[] GetFields()
			{
			return new string[]
				{
				DatabasePrimaryKeyName,
				"comments",
				"operation",
				"recordid",
				"recordidtable",
				"recordtitle",
				};
			}

		private string[] GetAllFields()
					{
			return new string[]
				{
				DatabasePrimaryKeyName,
				"comments",
				"createdby",
				"createdon",
				"operation",
				"recordid",
				"recordidtable",
				"recordtitle",
				};
			}

		public ConfigAudit() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		#region Properties
		/// <summary>
		/// Guid columns go through GetGuidValue and GetPreviousGuidValue rather than the generic
		/// field getters used for the other types.
		/// </summary>
		[IgnoreDataMember]
		public System.Nullable<Guid>  RecordId
		{
			get { return this.GetGuidValue("recordid"); }
			set { this["recordid"] = value; }
		}

		[IgnoreDataMember]
		public String  RecordIdTable
		{
			get { return GetFieldValue<System.String>("recordidtable"); }
			set { this["recordidtable"] = value; }
		}

		[IgnoreDataMember]
		public String  RecordTitle
		{
			get { return GetFieldValue<System.String>("recordtitle"); }
			set { this["recordtitle"] = value; }
		}

		/// <summary>
		/// Stored as a raw nullable int, not as an enum.
		/// </summary>
		[IgnoreDataMember]
		public System.Nullable<int>  Operation
		{
			get { return GetFieldValue<System.Nullable<int>>("operation"); }
			set { this["operation"] = value; }
		}

		[IgnoreDataMember]
		public String  Comments
		{
			get { return GetFieldValue<System.String>("comments"); }
			set { this["comments"] = value; }
		}
		#endregion

		#region Changed properties
		[XmlIgnore]
		public Boolean RecordIdHasChanged
		{
			get { return this.HasChanged("recordid"); }
		}
		[XmlIgnore]
		public Boolean RecordIdTableHasChanged
		{
			get { return this.HasChanged("recordidtable"); }
		}
		[XmlIgnore]
		public Boolean RecordTitleHasChanged
		{
			get { return this.HasChanged("recordtitle"); }
		}
		[XmlIgnore]
		public Boolean OperationHasChanged
		{
			get { return this.HasChanged("operation"); }
		}
		[XmlIgnore]
		public Boolean CommentsHasChanged
		{
			get { return this.HasChanged("comments"); }
		}
		#endregion

		#region Old value properties
		[XmlIgnore]
		public System.Nullable<Guid>  RecordIdOldValue
				{
			get { return GetPreviousGuidValue("recordid"); }
				}
		[XmlIgnore]
		public String  RecordIdTableOldValue
		{
			get { return  this.GetPreviousFieldValue<System.String>("recordidtable"); }
		}
		[XmlIgnore]
		public String  RecordTitleOldValue
		{
			get { return  this.GetPreviousFieldValue<System.String>("recordtitle"); }
		}
		[XmlIgnore]
		public System.Nullable<int>  OperationOldValue
		{
			get { return  this.GetPreviousFieldValue<System.Nullable<int>>("operation"); }
		}
		[XmlIgnore]
		public String  CommentsOldValue
		{
			get { return  this.GetPreviousFieldValue<System.String>("comments"); }
		}
		#endregion

		#region ShouldSerialize methods
		/// <summary>
		/// XmlSerializer calls these by convention, so RecordId and Operation are left out of the
		/// XML when they are null.
		/// </summary>
		public bool ShouldSerializeRecordId() { return RecordId.HasValue; }
		public bool ShouldSerializeOperation() { return Operation.HasValue; }
		#endregion

		/// <summary>
		/// Formatted data adds every column plus a left join from createdby to configuser, aliased
		/// configusercreatedby, which returns that user's fullname as createdby_cwname. Because it
		/// is a left join, audit rows whose creator is unset or unmatched still come back.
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

				Query.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
				Query.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby", false);
			}

			Query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

			return Query;
		}

		/// <summary>
		/// The plain list query always includes the creator-name join. The other two builders add
		/// it only when formatted data is requested.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			DataQuery Query = new DataQuery(DatabaseTableName, this.GetFields())
				{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter (LogicalOperator.And),
				Fields = { new DataField("fullname", "configusercreatedby", "createdby_cwname") }
				};
			Query.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby", false);

			return Query;
		}

		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			DataQuery q = new DataQuery(DatabaseTableName, this.GetAllFields())
				{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter (LogicalOperator.And),
				};

			// A null IncludeFormattedData counts as false, so the creator-name join is skipped
			// unless it is asked for explicitly.
			if (request.IncludeFormattedData ?? false)
			{
				q.Fields.Add(new DataField("fullname", "configusercreatedby", "createdby_cwname"));
				q.AddThisTableRelationship("configuser", "configuserid", "createdby", JoinOperator.LeftJoin, "configusercreatedby", false);
			}

			// Both page values are read with .Value, so they must be set whenever UsePaging is
			// true.
			if (request.UsePaging)
			{
				q.PageNumber = request.PageNumber.Value;
				q.RecordsPerPage = request.RecordsPerPage.Value;
			}

			// Sort options from the caller replace the existing orders. The primary key is then
			// appended as a final ascending order, so ties come back in a stable sequence between
			// pages.
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				q.Orders.Clear();
				q.Orders.AddRange(request.SortOptions);
			}

			q.AddThisTableOrder(q.PrimaryKeyName, SortOrder.Ascending);

			return q;
		}

		private void ValidateMaxLength()
		{
			ParameterHandler.ThrowIfMaxLengthExceed(this.RecordIdTable, "RecordIdTable", "Validation", 256);
			ParameterHandler.ThrowIfMaxLengthExceed(this.RecordTitle, "RecordTitle", "Validation", 8000);
			ParameterHandler.ThrowIfMaxLengthExceed(this.Comments, "Comments", "Validation", 8000);
		}

		/// <summary>
		/// Deserialization does not run the constructor, so the base table and key names are
		/// restored here.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			this.BusinessObjectName = DatabaseTableName;
			this.PrimaryKeyName = DatabasePrimaryKeyName;
			}
			}
}

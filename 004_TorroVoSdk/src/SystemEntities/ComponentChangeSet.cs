/*
 * Maps the componentchangeset table onto a BusinessData record whose values live in the base
 * class's field store. The typed properties read and write that store through the indexer, and the
 * HasChanged and previous-value helpers expose change tracking per column. The query builders
 * produce DataQuery objects for fetching one record by id or a list. A formatted request
 * left-joins systemuser on createdby to add the creator's full name. SetCoreValues stamps creator
 * and timestamps only when a record is created. ComponentChangeSetProperties supplies the
 * lowercase column names used as keys throughout.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// Represents the componentchangeset system table
	/// </summary>
	[DataContract, Serializable]
	public class ComponentChangeSet : BusinessData
	{
		public const string DatabaseTableName = "componentchangeset";
		public const string DatabasePrimaryKeyName = "componentchangesetid";

		/// <summary>
		/// Minimal column set used by the plain retrieval queries; GetAllFields adds the createdby
		/// and createdon audit columns needed for formatted output and the createdon sort.
		/// </summary>
		private string[] GetFields()
		{
			return new string[] {
				DatabasePrimaryKeyName,
				ComponentChangeSetProperties.ChangedFields,
				ComponentChangeSetProperties.ComponentId,
				ComponentChangeSetProperties.ComponentType
			};
		}

		private string[] GetAllFields()
		{
			return new string[] {
				ComponentChangeSetProperties.ChangedFields,
				DatabasePrimaryKeyName,
				ComponentChangeSetProperties.ComponentId,
				ComponentChangeSetProperties.ComponentType,
				"createdby",
				"createdon"
			};
		}

		public ComponentChangeSet()
			: base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		/// <summary>
		/// Not a data member itself: the value is stored under the componentid key in the base
		/// field store, and the getter converts it with GetGuidValue.
		/// </summary>
		[IgnoreDataMember]
		public Guid? ComponentId
		{
			get { return GetGuidValue(ComponentChangeSetProperties.ComponentId); }
			set { this[ComponentChangeSetProperties.ComponentId] = value; }
		}

		[IgnoreDataMember]
		public int? ComponentType
		{
			get { return GetFieldValue<int?>(ComponentChangeSetProperties.ComponentType); }
			set { this[ComponentChangeSetProperties.ComponentType] = value; }
		}

		[IgnoreDataMember]
		public string ChangedFields
		{
			get { return GetFieldValue<string>(ComponentChangeSetProperties.ChangedFields); }
			set { this[ComponentChangeSetProperties.ChangedFields] = value; }
		}

		#region Change tracking properties
		[System.Xml.Serialization.XmlIgnore]
		public bool ComponentIdHasChanged
		{
			get { return HasChanged(ComponentChangeSetProperties.ComponentId); }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool ComponentTypeHasChanged
		{
			get { return HasChanged(ComponentChangeSetProperties.ComponentType); }
		}

		[System.Xml.Serialization.XmlIgnore]
		public bool ChangedFieldsHasChanged
		{
			get { return HasChanged(ComponentChangeSetProperties.ChangedFields); }
		}
		#endregion Change tracking properties

		#region Old value properties
		[System.Xml.Serialization.XmlIgnore]
		public Guid? ComponentIdOldValue
		{
			get { return GetPreviousGuidValue(ComponentChangeSetProperties.ComponentId); }
		}

		[System.Xml.Serialization.XmlIgnore]
		public int? ComponentTypeOldValue
		{
			get { return GetPreviousFieldValue<int?>(ComponentChangeSetProperties.ComponentType); }
		}

		[System.Xml.Serialization.XmlIgnore]
		public string ChangedFieldsOldValue
		{
			get { return GetPreviousFieldValue<string>(ComponentChangeSetProperties.ChangedFields); }
		}
		#endregion Old value properties

		#region ShouldSerialize methods
		/// <summary>
		/// XmlSerializer ShouldSerialize convention: the nullable value is written only when it has
		/// a value, so null columns are omitted; ChangedFields has no such method.
		/// </summary>
		public bool ShouldSerializeComponentId() { return ComponentId.HasValue; }
		public bool ShouldSerializeComponentType() { return ComponentType.HasValue; }
		#endregion ShouldSerialize methods

		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			var query = new DataQuery(DatabaseTableName, GetFields()) {
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};
			if (includeFormattedData)
			{
				// Formatted retrieval widens the column list with the audit columns and left-joins
				// systemuser (aliased systemusercreatedby) on createdby, so a record without a
				// matching creator still comes back with createdby_cwname empty.
				query.AddThisTableFields(GetAllFields());
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
			}
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return query;
		}

		public override DataQuery RetriveMultipleQuery()
		{
			return new DataQuery(DatabaseTableName, GetFields()) {
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};
		}

		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			// Always selects GetAllFields so createdon is present for the default ordering added
			// below.
			var query = new DataQuery(DatabaseTableName, GetAllFields()) {
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};
			// A null IncludeFormattedData counts as false.
			if (request.IncludeFormattedData.GetValueOrDefault())
			{
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
			}

			query.AddThisTableOrder("createdon", SortOrder.Ascending);
			// When UsePaging is true, PageNumber and RecordsPerPage must both have values, because
			// .Value is read unconditionally.
			if (request.UsePaging)
			{
				query.PageNumber = request.PageNumber.Value;
				query.RecordsPerPage = request.RecordsPerPage.Value;
			}
			// Caller sort options replace the default createdon order entirely, e.g.
			// [componenttype descending] yields componenttype descending, then
			// componentchangesetid ascending.
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				query.Orders.Clear();
				query.Orders.AddRange(request.SortOptions);
			}
			// The primary key is appended last in every case as a final tie-breaker, so rows with
			// equal sort values keep a repeatable order across pages.
			query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);
			return query;
		}

		#region Serialize/Deserialize handling
		/// <summary>
		/// Data-contract deserialization does not run the constructor, so the table and key names
		/// the constructor passes to the base are restored here before members are read.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			BusinessObjectName = DatabaseTableName;
			PrimaryKeyName = DatabasePrimaryKeyName;
		}
		#endregion Serialize/Deserialize handling

		/// <summary>
		/// Only AuditOperation.Create changes anything: it records the user as creator, clears
		/// IsValidRecordForUpdate and sets timestamps; every other operation leaves the record as
		/// is.
		/// </summary>
		internal override void SetCoreValues(Guid userId, string userFullName, AuditOperation operation)
		{
			if (operation == AuditOperation.Create)
			{
				CreatedBy = userId;
				IsValidRecordForUpdate = false;
				SetTimeStampValues(operation);
			}
		}
	}

	/// <summary>
	/// Lowercase column names used as field-store keys and query column names.
	/// </summary>
	public static class ComponentChangeSetProperties
	{
		public static readonly string DatabaseTableName = "componentchangeset";
		public static readonly string DatabasePrimaryKeyName = "componentchangesetid";
		public static readonly string ComponentId = "componentid";
		public static readonly string ComponentType = "componenttype";
		public static readonly string ChangedFields = "changedfields";
	}
}

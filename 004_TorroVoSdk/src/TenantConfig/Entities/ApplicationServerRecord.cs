/*
 * Maps one row of the applicationserver table onto a BusinessData record. Typed properties read
 * and write named columns through the base field store, and the HasChanged and OldValue pairs
 * report edits against the prior values. Three query builders produce DataQuery objects with no
 * joins: one for fetch by id, one for an unfiltered list, and one for a paged, sorted list. Create
 * and update run ValidateRecord before the base checks. RelativePath turns the stored server name
 * and local directory into a UNC share path.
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
	public class ApplicationServerRecord: BusinessData
	{
		/// <summary>
		/// The constructor, every query builder and OnDeserializing all use these names, so each
		/// query targets this table and key.
		/// </summary>
		public const string DatabaseTableName = "applicationserver";
		public const string DatabasePrimaryKeyName = "applicationserverid";

		/// <summary>
		/// Short column list for id lookups and the plain list query; it leaves out createdon and
		/// modifiedon, which GetAllFields adds.
		/// </summary>
		private string[] GetFields()
			{
			return new string[]
				{
				DatabasePrimaryKeyName,
				"createdbyuser",
				"directorypath",
				"inactive",
				"isprimaryserver",
				"name",
				};
			}

		private string[] GetAllFields()
					{
			return new string[]
				{
				DatabasePrimaryKeyName,
				"createdbyuser",
				"createdon",
				"directorypath",
				"inactive",
				"isprimaryserver",
				"modifiedon",
				"name",
				};
			}

		public ApplicationServerRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		#region Properties
		/// <summary>
		/// Each property reads and writes its column through the base field store by column name
		/// rather than through a backing field, so the column strings here must match those in the
		/// field lists.
		/// </summary>
		[IgnoreDataMember]
		public String  Name
		{
			get { return GetFieldValue<System.String>("name"); }
			set { this["name"] = value; }
		}

		[IgnoreDataMember]
		public System.Nullable<Boolean>  IsPrimaryServer
		{
			get { return GetFieldValue<System.Nullable<bool>>("isprimaryserver"); }
			set { this["isprimaryserver"] = value; }
		}

		[IgnoreDataMember]
		public String  DirectoryPath
		{
			get { return GetFieldValue<System.String>("directorypath"); }
			set { this["directorypath"] = value; }
		}

		[IgnoreDataMember]
		public System.Nullable<Boolean>  Inactive
		{
			get { return GetFieldValue<System.Nullable<bool>>("inactive"); }
			set { this["inactive"] = value; }
		}

		[IgnoreDataMember]
		public String  CreatedByUser
		{
			get { return GetFieldValue<System.String>("createdbyuser"); }
			set { this["createdbyuser"] = value; }
		}
		#endregion

		#region Changed properties
		/// <summary>
		/// These report through the base HasChanged whether each column was edited, and the
		/// OldValue properties below return the prior value through GetPreviousFieldValue.
		/// </summary>
		[XmlIgnore]
		public Boolean NameHasChanged
		{
			get { return this.HasChanged("name"); }
		}
		[XmlIgnore]
		public Boolean IsPrimaryServerHasChanged
		{
			get { return this.HasChanged("isprimaryserver"); }
		}
		[XmlIgnore]
		public Boolean DirectoryPathHasChanged
		{
			get { return this.HasChanged("directorypath"); }
		}
		[XmlIgnore]
		public Boolean InactiveHasChanged
		{
			get { return this.HasChanged("inactive"); }
		}
		[XmlIgnore]
		public Boolean CreatedByUserHasChanged
		{
			get { return this.HasChanged("createdbyuser"); }
		}
		#endregion

		#region Old value properties
		[XmlIgnore]
		public String  NameOldValue
		{
			get { return  this.GetPreviousFieldValue<System.String>("name"); }
		}
		[XmlIgnore]
		public System.Nullable<Boolean>  IsPrimaryServerOldValue
		{
			get { return  this.GetPreviousFieldValue<System.Nullable<bool>>("isprimaryserver"); }
		}
		[XmlIgnore]
		public String  DirectoryPathOldValue
		{
			get { return  this.GetPreviousFieldValue<System.String>("directorypath"); }
		}
		[XmlIgnore]
		public System.Nullable<Boolean>  InactiveOldValue
		{
			get { return  this.GetPreviousFieldValue<System.Nullable<bool>>("inactive"); }
		}
		[XmlIgnore]
		public String  CreatedByUserOldValue
		{
			get { return  this.GetPreviousFieldValue<System.String>("createdbyuser"); }
		}
		#endregion

		#region ShouldSerialize methods
		/// <summary>
		/// XmlSerializer calls ShouldSerializeX methods by convention, so a null IsPrimaryServer or
		/// Inactive is left out of the XML instead of being written as empty.
		/// </summary>
		public bool ShouldSerializeIsPrimaryServer() { return IsPrimaryServer.HasValue; }
		public bool ShouldSerializeInactive() { return Inactive.HasValue; }
		#endregion

		/// <summary>
		/// With includeFormattedData the full column list is added, which brings in createdon and
		/// modifiedon. Either way the filter matches a single primary key value.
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


			}

			Query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

			return Query;
		}

		public override DataQuery RetriveMultipleQuery()
		{
			DataQuery Query = new DataQuery(DatabaseTableName, this.GetFields())
				{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter (LogicalOperator.And),
				};


			return Query;
		}

		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			DataQuery q = new DataQuery(DatabaseTableName, this.GetAllFields())
				{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter (LogicalOperator.And),
				};

			// PageNumber and RecordsPerPage are read with .Value, so both must be set whenever
			// UsePaging is true, or this throws InvalidOperationException.
			if (request.UsePaging)
			{
				q.PageNumber = request.PageNumber.Value;
				q.RecordsPerPage = request.RecordsPerPage.Value;
			}

			// Sort options from the caller replace any existing orders rather than being added to
			// them.
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				q.Orders.Clear();
				q.Orders.AddRange(request.SortOptions);
			}

			// The primary key is appended as the last order as a tie-breaker, so rows with equal
			// sort keys come back in a fixed order across pages.
			q.AddThisTableOrder(q.PrimaryKeyName, SortOrder.Ascending);

			return q;
		}

		private void ValidateMaxLength()
		{
			ParameterHandler.ThrowIfMaxLengthExceed(this.Name, "Name", "Validation", 600);
			ParameterHandler.ThrowIfMaxLengthExceed(this.DirectoryPath, "DirectoryPath", "Validation", 2000);
			ParameterHandler.ThrowIfMaxLengthExceed(this.CreatedByUser, "CreatedByUser", "Validation", 600);
		}

		/// <summary>
		/// Deserialization does not run the constructor, so the table and key names that the base
		/// constructor would set are restored here.
		/// </summary>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			this.BusinessObjectName = DatabaseTableName;
			this.PrimaryKeyName = DatabasePrimaryKeyName;
		}

		/// <summary>
		/// Plain auto-property outside the field store; it is not in GetFields, so none of these
		/// queries reads it.
		/// </summary>
		public Boolean NewRecord { get; set; }

		/// <summary>
		/// Builds a UNC path from the server name and its local directory: Name app01 with
		/// DirectoryPath D:\Data gives \\app01\D$\Data. Both values must be set, and ValidateRecord
		/// requires them on create and update.
		/// </summary>
		public string RelativePath
		{
			get
			{
				//Replacing the C:\ with C$\ to use network path to filesystem
				return Path.Combine("\\\\",Name, DirectoryPath.Replace(":\\", "$\\"));
			}
		}

		/// <summary>
		/// The record-level checks run first, so an empty Name or DirectoryPath is rejected before
		/// the base validation.
		/// </summary>
		internal override void ValidateForCreate()
		{
			this.ValidateRecord();
			base.ValidateForCreate();
		}

		internal override void ValidateForUpdate()
		{
			this.ValidateRecord();
			base.ValidateForUpdate();
		}

		internal override void ValidateForDelete()
		{
			base.ValidateForDelete();
		}

		/// <summary>
		/// Only timestamps are set here; the user id and name are ignored, so this method stores no
		/// creator for this entity.
		/// </summary>
		internal override void SetCoreValues(Guid userId, string userFullName, AuditOperation operation)
		{
			SetTimeStampValues(operation);
		}
		/// <summary>
		/// Also callable directly. It rejects an empty Name or DirectoryPath through
		/// ParameterHandler, tagged "Validation".
		/// </summary>
		public void ValidateRecord()
		{
			ParameterHandler.ThrowIfEmpty(this.Name,"name", "Validation");
			ParameterHandler.ThrowIfEmpty(this.DirectoryPath, "DirectoryPath", "Validation");
		}
	}
}

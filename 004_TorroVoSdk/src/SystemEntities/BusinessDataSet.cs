using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;
using System;
using System.Runtime.Serialization;
namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Cached form of a business data set. It keeps its values in plain properties and turns them
    /// into a BusinessDataSetRecord with ToBusinessData.
    /// </summary>
    [DataContract]
    public class BusinessDataSet : CachedInstance, ICacheData    {
		#region Constants
		/// <summary>
		/// The database table name, use for RetriveByIdQuery and RetriveMultiple to query data from server.
		/// </summary>
		public const string DatabaseTableName = "businessdataset";
		/// <summary>
		/// The database table primary key field name
		/// </summary>
		public const string DatabasePrimaryKeyName = "businessdatasetid";
		/// <summary>
		/// The primary field name
		/// </summary>
		public const string PrimaryFieldName = "name";
		#endregion Constants

		#region Methods
		/// <summary>
		/// Returns the CacheGroupId1 of the current instance.
		/// </summary>
		public Guid CacheGroupId1 => System.Guid.Empty;
		/// <summary>
		/// Determined wheather we should store (cache) the current instance by CacheName.
		/// </summary>
		public bool StoreByName
		{
			// Every StoreBy flag returns false, so instances are never cached by name or by group
			// id.
			get { return false; }
		}

		/// <summary>
		/// Determined wheather we should store (cache) the current instance by CacheGroupId1.
		/// </summary>
		public bool StoreByGroupId1
		{
			get { return false; }
		}

		/// <summary>
		/// Determined wheather we should store (cache) the current instance by CacheGroupId2.
		/// </summary>
		public bool StoreByGroupId2
		{
			get { return false; }
		}

		/// <summary>
		/// Returns the CacheGroupId2 of the current instance.
		/// </summary>
		public Guid CacheGroupId2 => System.Guid.Empty;

		/// <summary>
		/// Empty because no group or name fields apply, which matches the false StoreBy flags.
		/// </summary>
		public string GroupId1Field
		{
			get
			{
				return "";
			}
		}

		public string GroupId2Field
		{
			get
			{
				return "";
			}
		}

		public string CacheNameField
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Initialize an instance of <see cref="BusinessDataSet" />.
		/// </summary>
		public BusinessDataSet()
			: base(DatabaseTableName, DatabasePrimaryKeyName)
		{
        }

		#endregion Methods

		#region DataMemberProperty

		/// <summary>
		///  Indicates whether the record is inactive.
		/// </summary>
		[DataMember]
		public bool? Inactive { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public decimal? SyncOrder { get; set; }

		#endregion DataMemberProperty

		#region Query Methods

		/// <summary>
		/// Get a <see cref="DataQuery" /> builder that returns a record with the provided ID.
		/// </summary>
		/// <param name="id">The ID of the record you want to retrieve.</param>
		/// <returns><see cref="DataQuery" /></returns>
		internal override DataQuery RetrieveByIdQuery(Guid id)
		{
			// Uses the field list from BusinessDataSetRecord, since this type has no field list of
			// its own.
			var query = new DataQuery(DatabaseTableName, BusinessDataSetRecord.GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(Enums.LogicalOperator.And)
			};
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return query;
		}
		/// <summary>
		/// Get a query builder that can be used to return all records from server; inactive records only when includeInactive is true. To validate if data exist, please check for ds.Tables[0].Rows.Count&gt;0.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			var query = new DataQuery(DatabaseTableName, BusinessDataSetRecord.GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName
			};
			if (!includeInactive) query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

			return query;
		}

		#endregion Query Methods
		#region FillDataPropertyMethods

		/// <summary>
		/// Null values are skipped, so a property keeps its earlier value. Field names are matched
		/// case-insensitively, and unknown fields are ignored.
		/// </summary>
		internal override void SetValue(string field, object value)
		{
			if (value != null)
			{
				switch (field.ToLower())
				{
					case "inactive":
						// Direct casts throw InvalidCastException if the stored value has another
						// type, for example an int for syncorder.
						this.Inactive = (bool?)value;
						break;
					case "name":
						this.Name = (string)value;
						break;
					case "syncorder":
						this.SyncOrder = (decimal?)value;
						break;
					case "businessdatasetid":
						// Sets both DataId and Id. ToGuid(value).Value throws if the value cannot
						// be turned into a Guid.
						this.DataId = ToGuid(value).Value;
						Id = this.DataId;
						break;
				}
			}
		}

		/// <summary>
		/// Copies the properties into a new BusinessDataSetRecord. The result is null if T is not a
		/// type that record can be cast to.
		/// </summary>
		public override T ToBusinessData<T>()
		{
			var businessData = new BusinessDataSetRecord();

				businessData["inactive"] = this.Inactive;
				businessData["name"] = this.Name;
				businessData["syncorder"] = this.SyncOrder;

				// The key is written only for an existing id, so an instance with Guid.Empty
				// produces a record without a primary key.
				if (DataId != System.Guid.Empty)
				{
					businessData["businessdatasetid"] = DataId;
				}

			return businessData as T;
		}
		#endregion FillDataProptyMethods
	}
}

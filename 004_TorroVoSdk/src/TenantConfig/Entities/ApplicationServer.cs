/*
 * Maps one row of the applicationserver table to typed properties and back, and is serialized
 * through DataContract and Json.NET. Rows come in field by field through SetValue, using the
 * column list that both retrieval queries select. ToBusinessData copies the properties into a
 * keyed record. The table and key names go to the base constructor and are set again before
 * deserialization, because the serializer does not run the constructor.
 */
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Interface;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities
{
	[Serializable]
	[DataContract]
	public class ApplicationServer
		: CachedInstance, ICacheData
	{
		public const string DatabaseTableName = "applicationserver";
		public const string DatabasePrimaryKeyName = "applicationserverid";
		/// <summary>
		/// Columns selected by both queries. SetValue ignores createdon and modifiedon, so those
		/// are fetched but never stored.
		/// </summary>
		private string[] GetFields()
		{
			return new string[]
			{
				DatabasePrimaryKeyName
				,"createdbyuser"
				,"createdon"
				,"directorypath"
				,"inactive"
				,"isprimaryserver"
				,"modifiedon"
				,"name"
			};
		}

		public ApplicationServer() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public bool? IsPrimaryServer { get; set; }

		[DataMember]
		public string DirectoryPath { get; set; }

		[DataMember]
		public bool? Inactive { get; set; }

		[DataMember]
		public string CreatedByUser { get; set; }


		/// <summary>
		/// Under Json.NET's ShouldSerialize convention, a null flag is left out of the JSON instead
		/// of being written as null.
		/// </summary>
		public bool ShouldSerializeIsPrimaryServer()
		{
			return IsPrimaryServer.HasValue;
		}

		public bool ShouldSerializeInactive()
		{
			return Inactive.HasValue;
		}


		internal override void SetValue(string field, object value)
		{
			// Skipping nulls leaves the property at its previous value. Lowercasing the field name
			// makes the match case-insensitive.
			if (value == null)
				return;

			switch (field.ToLower())
			{
				case "name": Name = (string)value; break;
				case "isprimaryserver": IsPrimaryServer = (bool?)value; break;
				case "directorypath": DirectoryPath = (string)value; break;
				case "inactive": Inactive = (bool?)value; break;
				case "createdbyuser": CreatedByUser = (string)value; break;

				// The key fills both DataId and Id, so CacheGroupId1 and ToBusinessData see the
				// same Guid.
				case DatabasePrimaryKeyName:
					DataId = (Guid)ToGuid(value);
					Id = DataId;
					break;
			}
		}

		internal override Guid? GetIdValue(string fieldName)
		{
			switch (fieldName.ToLower())
			{
				default: return null;
			}
		}

		public override T ToBusinessData<T>()
		{
			var record = new Entities.ApplicationServerRecord();

			record["name"] = Name;
			record["isprimaryserver"] = IsPrimaryServer;
			record["directorypath"] = DirectoryPath;
			record["inactive"] = Inactive;
			record["createdbyuser"] = CreatedByUser;


			// An instance whose DataId is still empty gets no key entry in the record.
			if (DataId != Guid.Empty)
				record[DatabasePrimaryKeyName] = DataId;

			// The cast yields null unless T is ApplicationServerRecord or a type it derives from.
			return record as T;
		}

		internal override Query.DataQuery RetrieveByIdQuery(Guid id)
		{
			var query = new Query.DataQuery(DatabaseTableName, GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,

				Filter = new Query.DataFilter(Sdk.Enums.LogicalOperator.And)
			};

			query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);

			return query;
		}

		internal override Query.DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			var query = new Query.DataQuery(DatabaseTableName, GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,

				Filter = new Query.DataFilter(Sdk.Enums.LogicalOperator.And)
			};
			// Without includeInactive, only rows whose inactive column equals false are requested.
			if (!includeInactive) query.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);

			return query;
		}

		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			BusinessObjectName = DatabaseTableName;
			PrimaryKeyName = DatabasePrimaryKeyName;
		}



		/// <summary>
		/// A null Id becomes Guid.Empty. With every StoreBy flag false and every field name empty,
		/// entries are grouped by neither name nor group.
		/// </summary>
		public Guid CacheGroupId1 => Id ?? Guid.Empty;

		public bool StoreByName => false;

		public bool StoreByGroupId1 => false;

		public bool StoreByGroupId2 => false;
		public Guid CacheGroupId2 => Guid.Empty;

		public string GroupId1Field => "";

		public string GroupId2Field => "";

		public string CacheNameField => "";
	}
}

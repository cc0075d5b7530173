namespace TorroVo.Sdk.SystemEntities
{
	using System;
	using System.Runtime.Serialization;
	using TorroVo.Sdk;
	using TorroVo.Sdk.Enums;
	using TorroVo.Sdk.Query;

	/// <summary>
	/// Cached form of a team security profile row, with plain serialized properties in place of a
	/// field store; it converts back to TeamSecurityProfileRecord.
	/// </summary>
	[DataContract]
	public class TeamSecurityProfile : CachedInstance
	{
		#region Constructors & Other Methods
		public const string DatabaseTableName = "teamsecurityprofile";

		public const string DatabasePrimaryKeyName = "teamsecurityprofileid";
		
		public TeamSecurityProfile() : base("teamsecurityprofile","teamsecurityprofileid")
		{
		}

		#endregion
		#region Properties 

		[DataMember]
		public bool? Inactive { get; set; }

		[DataMember]
		public Guid? SecurityProfileId { get; set; }

		[DataMember]
		public Guid? TeamId { get; set; }
		
		#endregion
		#region Data Access

		internal override DataQuery RetrieveByIdQuery(Guid id)
		{
			//	The Primary Key Name in all tables is the table name with "id" appended to it;
			//	for example, for table Owner, the primary key name is Ownerid.
			var q = new DataQuery(DatabaseTableName, TeamSecurityProfileRecord.GetFieldNames()) {
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),
			};

			q.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);

			return q;
		}

		/// <summary>
		/// Inactive rows are left out unless includeInactive is true.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			//	The Primary Key Name in all tables is the table name with "id" appended to it;
			//	for example, for table Owner, the primary key name is Ownerid.
			var q = new DataQuery(DatabaseTableName, TeamSecurityProfileRecord.GetFieldNames()) {
				PrimaryKeyName = DatabasePrimaryKeyName
			};
			if (!includeInactive)
				q.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);

			return q;
		}
		#endregion

		#region Data Helpers

		/// <summary>
		/// Null values are skipped, so a null column keeps the property's current value.
		/// </summary>
		internal override void SetValue(string field, object value)
		{
			if(value == null) return;

			// Field names are lower-cased first, so matching ignores case; unknown fields are
			// dropped.
			switch(field.ToLower()){
				case "inactive": this.Inactive = (bool?)value; break;
				case "securityprofileid": this.SecurityProfileId = ToGuid(value); break;
				case "teamid": this.TeamId = ToGuid(value); break;
				case "teamsecurityprofileid":
					// Value is read without a check, so ToGuid must give a value for the key
					// column.
					this.DataId = ToGuid(value).Value;
					// The base Id is kept equal to DataId so both hold the row key.
					base.Id = this.DataId;
					break;
				default: break;
			}
		}

		/// <summary>
		/// Builds a TeamSecurityProfileRecord; if T is not that type or a base of it, the result is
		/// null.
		/// </summary>
		public override T ToBusinessData<T>()
		{
			var data = new TeamSecurityProfileRecord();

			data["inactive"] = this.Inactive;
			data["securityprofileid"] = this.SecurityProfileId;
			data["teamid"] = this.TeamId;
			// The key is left out while DataId is empty, so a record not yet saved carries no key.
			if(DataId != Guid.Empty) {
				data["teamsecurityprofileid"] = DataId;
			}
			return data as T;
		}
		#endregion
	}
}

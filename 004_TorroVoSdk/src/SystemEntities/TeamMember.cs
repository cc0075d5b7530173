namespace TorroVo.Sdk.SystemEntities {
    using TorroVo.Sdk.Query;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using TorroVo.Sdk.Enums;
    using LorvoVia.Foundation.Enums;

    /// <summary>
    /// Link a user to a team, using this table to track additional information
    /// </summary>
    [DataContract]
    public class TeamMember: CachedInstance {
        #region Database Schema Constants
        /// <summary>
        /// Name of the database table for teammember.
        /// </summary>
        public const string DatabaseTableName = "teammember";
        /// <summary>
        /// Name of the primary key column for teammember.
        /// </summary>
        public const string DatabasePrimaryKeyName = "teammemberid";

        #endregion
        /// <summary>
        /// Used to determine if the the record should be visible in the interface. 
        /// This property is / has been introduced to support teams being disabled 
        /// </summary>
        [DataMember]
        public bool IsVisible { get; set; }
        /// <summary>
        /// Name of the team
        /// </summary>
        [DataMember]
        public string TeamName { get; set; }
        /// <summary>
        /// Name of the Business Unit.
        /// </summary>
        [DataMember]
        public string BusinessUnitName { get; set; }
        /// <summary>
        /// Id of the Business Unit.
        /// </summary>
        [DataMember]
        public Guid? BusinessUnitId { get; set; }
        /// <summary>
        /// Default constructor.
        /// </summary>
        public TeamMember()
            : base(TeamMember.DatabaseTableName, TeamMember.DatabasePrimaryKeyName) {

        }
        #region Entity Fields
        /// <summary>
        /// Gets or sets the end date for the team membership 
        /// </summary>
        [DataMember]
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// Gets or sets whether the team membership is inactive
        /// </summary>
        [DataMember]
        public bool? Inactive { get; set; }
        /// <summary>
        /// Gets or sets the Start date for the team membership
        /// </summary>
        [DataMember]
        public DateTime? StartDate { get; set; }
        /// <summary>
        /// Gets or sets the system user this team membership refers to
        /// </summary>
        [DataMember]
        public Guid? SystemUserId { get; set; }
        
        /// <summary>
        /// Gets or sets the team the membership refers to
        /// </summary>
        [DataMember]
        public Guid? TeamId { get; set; }

        /// <summary>
        /// The field list is taken from TeamMemberRecord, so its columns must match the cases
        /// handled in SetValue.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id) {
            DataQuery query = new DataQuery(TeamMember.DatabaseTableName, TeamMemberRecord.GetFieldNames()) {
                PrimaryKeyName = TeamMember.DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And)
            };

            query.AddThisTableCondition(TeamMember.DatabasePrimaryKeyName, ConditionOperatorType.Is, id);

            return query;
        }



        /// <summary>
        /// When includeInactive is false, only memberships whose inactive column is false are returned.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive) {
            DataQuery query = new DataQuery(TeamMember.DatabaseTableName, TeamMemberRecord.GetFieldNames()) {
                PrimaryKeyName = TeamMember.DatabasePrimaryKeyName
            };
            if (!includeInactive) query.AddThisTableCondition("inactive", ConditionOperatorType.Is, false);
 
            return query;
        }


        /// <summary>
        /// Applies one retrieved column to the cached instance; the field name is matched
        /// case-insensitively.
        /// </summary>
        internal override void SetValue(string field, object value) {
            // Null values are skipped, so a column that comes back null leaves the property at its
            // previous value rather than clearing it.
            if (value == null) {
                return;
            }
            // Unknown field names fall through the switch and are ignored.
            switch (field.ToLower()) {
                case "enddate":
                    this.EndDate = (DateTime?)value;
                    break;

                case "inactive":
                    this.Inactive = (bool?)value;
                    break;

                case "startdate":
                    this.StartDate = (DateTime?)value;
                    break;

                case "systemuserid":
                    this.SystemUserId = this.ToGuid(value);
                    break;

                case "teamid":
                    this.TeamId = this.ToGuid(value);
                    break;

                case "teammemberid":
                    // Value is taken unconditionally, so a key that does not convert to a GUID
                    // throws here.
                    this.DataId = this.ToGuid(value).Value;
                    // Id and DataId are kept equal for this type.
                    this.Id = this.DataId;
                    break;
            }
        }
        /// <summary>
        /// Copies every membership field into a new TeamMemberRecord; the display-only properties
        /// such as TeamName and IsVisible are not carried over.
        /// </summary>
        public override T ToBusinessData<T>() {
            TeamMemberRecord record = new TeamMemberRecord();
            record["enddate"] = this.EndDate;
            record["inactive"] = this.Inactive;
            record["startdate"] = this.StartDate;
            record["systemuserid"] = this.SystemUserId;
            record["teamid"] = this.TeamId;
            // An empty id is left out so the record is treated as having no key yet rather than
            // carrying an all-zero key.
            if (this.DataId != Guid.Empty) {
                record["teammemberid"] = this.DataId;
            }
            // The "as" cast returns null when T is not compatible with TeamMemberRecord.
            return record as T;
        }
        #endregion

    }

}

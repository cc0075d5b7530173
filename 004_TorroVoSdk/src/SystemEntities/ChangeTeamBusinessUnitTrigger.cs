namespace TorroVo.Sdk.SystemEntities
{
    using TorroVo.Sdk.Enums;
    using TorroVo.Sdk.Query;
    using LorvoVia.Foundation.Enums;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// for changing team/business unit for a record
    /// </summary>
    [DataContract]
    public class ChangeTeamBusinessUnitTrigger : BusinessData
    {
        #region Database Schema Constants 

        /// <summary>
        /// Table and key names are passed to the base constructor and used when the record is read
        /// or saved.
        /// </summary>
        public const string DatabaseTableName = "changeteambusinessunittrigger";
        public const string DatabasePrimaryKeyName = "changeteambusinessunittriggerid";
        
        /// <summary>
        /// Gets a list of field names that a query for this record type should retrieve
        /// </summary>
        public static new string[] GetFieldNames()
        {
            // Includes audit columns such as createdon and modifiedby that have no typed property
            // on this class, so they are only reachable through the base field accessors.
            return new string[] { 
                    "businessunitid",
                    "changeteambusinessunittriggerid",
                    "createdby",
                    "createdon",
                    "inactive",
                    "logtext",
                    "modifiedby",
                    "modifiedon",
                    "moveexistingrecordteamid",
                    "moveexistingrecordtypeid",
                    "statusid",
                    "teamid",
                    "validforexport"
            };
        }

        #endregion
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ChangeTeamBusinessUnitTrigger() : 
                base(ChangeTeamBusinessUnitTrigger.DatabaseTableName, ChangeTeamBusinessUnitTrigger.DatabasePrimaryKeyName)
        {
        }

        #region Entity Fields
        
        /// <summary>
        /// Gets or sets the value of the 'Business Unit' field.
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<System.Guid> BusinessUnitId
        {
            get
            {
                // Returns null when no business unit is set; the team and business unit fields are
                // independent values.
                return this.GetGuidValue("businessunitid");
            }
            set
            {
                this["businessunitid"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'Inactive' field.
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<bool> Inactive
        {
            get
            {
                return this.GetFieldValue<System.Nullable<bool>>("inactive");
            }
            set
            {
                this["inactive"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'LogText' field.
        /// </summary>
        [IgnoreDataMember]
        public string LogText
        {
            get
            {
                return this.GetFieldValue<string>("logtext");
            }
            set
            {
                this["logtext"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'Move Existing Record Team' field.
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<System.Guid> MoveExistingRecordTeamId
        {
            get
            {
                return this.GetGuidValue("moveexistingrecordteamid");
            }
            set
            {
                this["moveexistingrecordteamid"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'Move Existing Record Type' field.
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<int> MoveExistingRecordTypeId
        {
            get
            {
                // Stored as an integer pick list value; the matching name and code come from the
                // Name and Code properties below.
                return this.GetFieldValue<System.Nullable<int>>("moveexistingrecordtypeid");
            }
            set
            {
                this["moveexistingrecordtypeid"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'Status' field.
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<int> StatusId
        {
            get
            {
                // Integer pick list value; StatusIdCode gives its code form.
                return this.GetFieldValue<System.Nullable<int>>("statusid");
            }
            set
            {
                this["statusid"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'Team' field.
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<System.Guid> TeamId
        {
            get
            {
                return this.GetGuidValue("teamid");
            }
            set
            {
                this["teamid"] = value;
            }
        }

        
        /// <summary>
        /// Gets or sets the value of the 'BusinessUnitIdName' field (the value of the association in the Name property).
        /// </summary>
        [IgnoreDataMember]
        public string BusinessUnitIdName
        {
            get
            {
                return this.GetReferenceFieldValueName("businessunitid");
            }
            set
            {
                this.SetReferenceFieldValueName("businessunitid", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'MoveExistingRecordTeamIdName' field (the value of the association in the Name property).
        /// </summary>
        [IgnoreDataMember]
        public string MoveExistingRecordTeamIdName
        {
            get
            {
                return this.GetReferenceFieldValueName("moveexistingrecordteamid");
            }
            set
            {
                this.SetReferenceFieldValueName("moveexistingrecordteamid", value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'MoveExistingRecordTypeIdName' field (the value of the association in the Name property).
        /// </summary>
        [IgnoreDataMember]
        public string MoveExistingRecordTypeIdName
        {
            get
            {
                return this.GetReferenceFieldValueName("moveexistingrecordtypeid");
            }
            set
            {
                this.SetReferenceFieldValueName("moveexistingrecordtypeid", value);
            }
        }
        
        /// <summary>
        /// Gets pick list code of the 'Move Existing Record Type' field.
        /// </summary>
        [IgnoreDataMember]
        public string MoveExistingRecordTypeIdCode
        {
            get
            {
                // Read-only: the code is derived from the stored pick list value and cannot be set
                // directly.
                return this.GetPickListCode("moveexistingrecordtypeid");
            }
        }

        
        /// <summary>
        /// Gets or sets the value of the 'StatusIdName' field (the value of the association in the Name property).
        /// </summary>
        [IgnoreDataMember]
        public string StatusIdName
        {
            get
            {
                return this.GetReferenceFieldValueName("statusid");
            }
            set
            {
                this.SetReferenceFieldValueName("statusid", value);
            }
        }
        
        /// <summary>
        /// Gets pick list code of the 'Status' field.
        /// </summary>
        [IgnoreDataMember]
        public string StatusIdCode
        {
            get
            {
                return this.GetPickListCode("statusid");
            }
        }

        
        /// <summary>
        /// Gets or sets the value of the 'TeamIdName' field (the value of the association in the Name property).
        /// </summary>
        [IgnoreDataMember]
        public string TeamIdName
        {
            get
            {
                return this.GetReferenceFieldValueName("teamid");
            }
            set
            {
                this.SetReferenceFieldValueName("teamid", value);
            }
        }
        #endregion automatically generated code

        #region Constant Definitions

        /// <summary>
        /// Field name constants; audit columns in GetFieldNames have no entry here.
        /// </summary>
        public static class Fields
        {
            public static readonly string BusinessUnitId = "businessunitid";
            public static readonly string Inactive = "inactive";
            public static readonly string LogText = "logtext";
            public static readonly string MoveExistingRecordTeamId = "moveexistingrecordteamid";
            public static readonly string MoveExistingRecordTypeId = "moveexistingrecordtypeid";
            public static readonly string StatusId = "statusid";
            public static readonly string TeamId = "teamid";
        }

        #endregion
    }
}

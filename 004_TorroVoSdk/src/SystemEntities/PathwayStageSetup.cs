namespace TorroVo.Sdk.SystemEntities
{
    using TorroVo.Sdk.Enums;
    using TorroVo.Sdk.Query;
    using LorvoVia.Foundation.Enums;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// A stage of a pathway setup.
    /// </summary>
    [DataContract]
    public class PathwayStageSetup : BusinessData
    {
        #region Database Schema Constants 

        /// <summary>
        /// Table and key names are passed to the base constructor and used by the lookup queries,
        /// so they must match the stored schema exactly.
        /// </summary>
        public const string DatabaseTableName = "pathwaystagesetup";
        public const string DatabasePrimaryKeyName = "pathwaystagesetupid";
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Gets a list of field names that a query for this record type should retrieve
        /// </summary>
        public static new string[] GetFieldNames()
        {
            // A new array is built on every call, so callers may modify the result without
            // affecting later queries. The "new" modifier hides the base version, so a call
            // through a BusinessData reference does not reach this list.
            return new string[] { 
                    "inactive",
                    "name",
                    "order",
                    "ownerid",
                    "owningbusinessunitid",
                    "pathwaysetupid",
                    "pathwaystagesetupid"
            };
        }

        #endregion
        /// <summary>
        /// Default constructor.
        /// </summary>
        public PathwayStageSetup() : 
                base(PathwayStageSetup.DatabaseTableName, PathwayStageSetup.DatabasePrimaryKeyName)
        {
        }

        #region Entity Fields
        
        /// <summary>
        /// Gets or sets the value of the 'Inactive' field.
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<bool> Inactive
        {
            // Returns null when the field is absent, so a false value and a never-loaded value are
            // different states.
            get
            {
                return this.GetFieldValue<System.Nullable<bool>>("inactive");
            }
            set
            {
                // Writing through the indexer is what lets HasChanged and the Previous values
                // compare against the original record.
                this["inactive"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'Name' field.
        /// </summary>
        [IgnoreDataMember]
        public string name
        {
            get
            {
                // The lower-case property name is kept as it stands; the field key is still
                // "name".
                return this.GetFieldValue<string>("name");
            }
            set
            {
                this["name"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'Order' field.
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<int> Order
        {
            get
            {
                return this.GetFieldValue<System.Nullable<int>>("order");
            }
            set
            {
                this["order"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the 'Pathway Setup' field.
        /// </summary>
        [IgnoreDataMember]
        public System.Nullable<System.Guid> PathwaySetupId
        {
            get
            {
                // A GUID reference field is read through GetGuidValue rather than GetFieldValue,
                // so stored values are converted to a nullable Guid.
                return this.GetGuidValue("pathwaysetupid");
            }
            set
            {
                this["pathwaysetupid"] = value;
            }
        }

        
        /// <summary>
        /// Gets or sets the value of the 'PathwaySetupIdName' field (the value of the association in the Name property).
        /// </summary>
        [IgnoreDataMember]
        public string PathwaySetupIdName
        {
            get
            {
                // The display name is stored alongside the reference under the same field key, so
                // it is only filled when the query asked for display name data.
                return this.GetReferenceFieldValueName("pathwaysetupid");
            }
            set
            {
                // Setting the name does not change the referenced id; both must be set to move the
                // reference.
                this.SetReferenceFieldValueName("pathwaysetupid", value);
            }
        }

        
        /// <summary>
        /// Gets the value of the 'Inactive' field in the original record.
        /// </summary>
        public System.Nullable<bool> PreviousInactive
        {
            get
            {
                // Reads the value as it was when the record was loaded, regardless of any later
                // setter calls.
                return this.GetPreviousFieldValue<System.Nullable<bool>>("inactive");
            }
        }
        
        /// <summary>
        /// Gets the value of the 'Name' field in the original record.
        /// </summary>
        public string Previousname
        {
            get
            {
                return this.GetPreviousFieldValue<string>("name");
            }
        }
        
        /// <summary>
        /// Gets the value of the 'Order' field in the original record.
        /// </summary>
        public System.Nullable<int> PreviousOrder
        {
            get
            {
                return this.GetPreviousFieldValue<System.Nullable<int>>("order");
            }
        }
        
        /// <summary>
        /// Gets the value of the 'Pathway Setup' field in the original record.
        /// </summary>
        public System.Nullable<System.Guid> PreviousPathwaySetupId
        {
            get
            {
                return this.GetPreviousGuidValue("pathwaysetupid");
            }
        }
        
        /// <summary>
        /// Gets the value of the 'PathwaySetupId' field (the value of the association in the Name property) in the original record.
        /// </summary>
        public string PreviousPathwaySetupIdName
        {
            get
            {
                return this.GetPreviousReferenceFieldValueName("pathwaysetupid");
            }
        }

        /// <summary>
        /// Determines whether the field has been changed (and not yet saved).
        /// </summary>
        public bool InactiveHasChanged
        {
            get
            {
                // True only after a setter has written a value that differs from the loaded one,
                // until the record is saved.
                return HasChanged("inactive");
            }
        }

        /// <summary>
        /// Determines whether the field has been changed (and not yet saved).
        /// </summary>
        public bool nameHasChanged
        {
            get
            {
                return HasChanged("name");
            }
        }
        
     /// <summary>
     /// Determines whether the field has been changed (and not yet saved).
     /// </summary>
     public bool OrderHasChanged
     {
         get
         {
             return HasChanged("order");
         }
     }
        
     /// <summary>
     /// Determines whether the field has been changed (and not yet saved).
     /// </summary>
     public bool PathwaySetupIdHasChanged
     {
         get
         {
             return HasChanged("pathwaysetupid");
         }
     }
        #endregion automatically generated code

		/// <summary>
        /// Retrieves a specified Pathway Stage Setup using query
        /// </summary>
        /// <param name="id">Id of the Pathway Stage Setup to look for</param>
        /// <param name="includeDisplayNameData">Include display names for reference (lookup) fields</param>
        /// <param name="fields">Specified field/traits to retrieve</param>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            // The field list comes from the caller, so a query built with no fields retrieves only
            // what DataQuery does by default for an empty list.
            DataQuery query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };

            // A single equality condition on the primary key, combined with And, so the query
            // matches at most one row.
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Is, id);

			return query;
		}
        
        /// <summary>
        /// SDK Framework generated: Retrieves a specified Stage using query
        /// </summary>
        /// <param name="id">Id of the Stage to look for</param>
        /// <param name="includeFormattedData">Include display names for reference field</param>
        public override DataQuery RetriveByIdQuery(System.Guid id, bool includeFormattedData)
        {
            // Uses the full field list, so the instance overload always retrieves every column
            // named in GetFieldNames.
            return PathwayStageSetup.RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }
        /// <summary>
        /// SDK Framework generated: Generates DataQuery for multiple stages
        /// </summary>    
        public override DataQuery RetriveMultipleQuery()
        {
            // No filter and no condition are added, so this query matches every row in the table,
            // inactive ones included.
            DataQuery query = new DataQuery(DatabaseTableName, GetFieldNames());
            query.PrimaryKeyName = DatabasePrimaryKeyName;
            return query;
        }

        #region Constant Definitions

        /// <summary>
        /// Field name constants for building conditions without repeating string literals; they
        /// must stay equal to the keys used in the properties.
        /// </summary>
        public static class Fields
        {
            public static readonly string Inactive = "inactive";
            public static readonly string name = "name";
            public static readonly string Order = "order";
            public static readonly string PathwaySetupId = "pathwaysetupid";
        }

        #endregion
    }
}

/*
 * Wraps one pathwaysetup record as typed properties over BusinessData's column storage. Getters
 * use the base typed readers and setters write the string indexer. The Previous and HasChanged
 * properties read the pre-save value and the change flag for the same keys. GetFieldNames supplies
 * the eight columns that the by-id and multiple query builders request. Unlike the pathway and
 * stage classes, it has no localized date methods and no status properties.
 */
using System;
using System.Runtime.Serialization;

using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;

using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class PathwaySetup : BusinessData
    {
        /// <summary>
        /// Also passed as a literal by the constructor, so a rename must touch both.
        /// </summary>
        public const string DatabaseTableName     = "pathwaysetup";
        /// <summary>
        /// Key column tested by the by-id query. It is listed in GetFieldNames but not in Fields.
        /// </summary>
        public const string DatabasePrimaryKeyName = "pathwaysetupid";
        public const string PrimaryFieldName = "name";

        #region Constructor

        public PathwaySetup() : base("pathwaysetup", "pathwaysetupid") { }

        #endregion


        #region  Declaring and Fill Property of using when save need data.

        /// <summary>
        /// Returns a new array of eight names on every call. ownerid, owningbusinessunitid and the
        /// key are requested here but have no Fields entry or typed property in this class.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]{ 
                "enddate", 
                "inactive", 
                PrimaryFieldName, 
                "ownerid", 
                "owningbusinessunitid", 
                DatabasePrimaryKeyName, 
                "startdate", 
                "startingpointbusinessobjectid"
            };
        }

        /// <summary>
        /// Static readonly rather than const, so these names cannot serve as case labels or
        /// attribute arguments.
        /// </summary>
        public static class Fields
        {
            public static readonly string EndDate = "enddate";
        
            public static readonly string Inactive = "inactive";
        
            public static readonly string Name = "name";
        
            public static readonly string StartDate = "startdate";
        
            public static readonly string StartingPointBusinessObjectId = "startingpointbusinessobjectid";
        }
        #endregion
            

        #region Define of member

        /// <summary>
        /// End date
        /// </summary>
        [IgnoreDataMember]
        public DateTime? EndDate
        {
             get
             {
                // Read as DateTime? through the generic getter. This class offers no localized
                // getter for either date column.
                return this.GetFieldValue<DateTime?>("enddate");
             }
             set
             {
                this["enddate"] = value;
             }
        }

        /// <summary>
        /// 非表示チェックボックス
        /// </summary>
        [IgnoreDataMember]
        public Boolean? Inactive
        {
             get
             {
                return this.GetFieldValue<Boolean?>("inactive");
             }
             set
             {
                this["inactive"] = value;
             }
        }

        /// <summary>
        /// 名前
        /// </summary>
        [IgnoreDataMember]
        public String Name
        {
             get
             {
                return this.GetFieldValue<String>(PrimaryFieldName);
             }
             set
             {
                this[PrimaryFieldName] = value;
             }
        }

        /// <summary>
        /// Start date
        /// </summary>
        [IgnoreDataMember]
        public DateTime? StartDate
        {
             get
             {
                return this.GetFieldValue<DateTime?>("startdate");
             }
             set
             {
                this["startdate"] = value;
             }
        }

        /// <summary>
        /// Starting point business object
        /// </summary>
        [IgnoreDataMember]
        public Guid? StartingPointBusinessObjectId
        {
             get
             {
                // Lookup id read with GetGuidValue. StartingPointBusinessObjectIdName and both
                // Previous lookup properties use the same key.
                return this.GetGuidValue("startingpointbusinessobjectid");
             }
             set
             {
                this["startingpointbusinessobjectid"] = value;
             }
        }

        /// <summary>
        /// Starting point table
        /// </summary>
        [IgnoreDataMember]
        public String StartingPointBusinessObjectIdName
        {
            get
            {
                // The display name comes from the reference helper keyed on the id column.
                // GetFieldNames has no separate name column for it.
                return this.GetReferenceFieldValueName("startingpointbusinessobjectid");
            }
            set
            {
                this.SetReferenceFieldValueName("startingpointbusinessobjectid", value);
            }
        }

        #endregion


        #region Before update variable

        /// <summary>
        /// 保存前のEnd dateのプロパティ値を取得する。
        /// </summary>
        public DateTime? PreviousEndDate
        {
            get
            {
                 return this.GetPreviousFieldValue<DateTime?>("enddate");
            }
        }

        /// <summary>
        /// 保存前の非表示チェックボックスのプロパティ値を取得する。
        /// </summary>
        public Boolean? PreviousInactive
        {
            get
            {
                 return this.GetPreviousFieldValue<Boolean?>("inactive");
            }
        }

        /// <summary>
        /// 保存前の名前のプロパティ値を取得する。
        /// </summary>
        public String PreviousName
        {
            get
            {
                 // Reads through PrimaryFieldName, matching Name and NameHasChanged.
                 return this.GetPreviousFieldValue<String>(PrimaryFieldName);
            }
        }

        /// <summary>
        /// 保存前のStart dateのプロパティ値を取得する。
        /// </summary>
        public DateTime? PreviousStartDate
        {
            get
            {
                 return this.GetPreviousFieldValue<DateTime?>("startdate");
            }
        }

        /// <summary>
        /// 保存前のStarting point businessのプロパティ値を取得する。
        /// </summary>
        public Guid? PreviousStartingPointBusinessObjectId
        {
            get
            {
                // Previous id of the starting-point lookup. Its display name is read separately
                // below.
                return this.GetPreviousGuidValue("startingpointbusinessobjectid");
            }
        }

        /// <summary>
        /// 保存前のStarting point tableのプロパティ値を取得する。
        /// </summary>
        public String PreviousStartingPointBusinessObjectIdName
        {
            get
            {
                return this.GetPreviousReferenceFieldValueName("startingpointbusinessobjectid");
            }
        }

        #endregion

        #region Has changed variables

        /// <summary>
        /// End dateが変更を持っているかどうか
        /// </summary>
        public bool EndDateHasChanged
        {
            get
            {
                // Passes the column key to the base HasChanged. Each flag here mirrors one entry
                // of Fields.
                return this.HasChanged("enddate");
            }
        }

        /// <summary>
        /// 非表示チェックボックスが変更を持っているかどうか
        /// </summary>
        public bool InactiveHasChanged
        {
            get
            {
                return this.HasChanged("inactive");
            }
        }

        /// <summary>
        /// 名前が変更を持っているかどうか
        /// </summary>
        public bool NameHasChanged
        {
            get
            {
                return this.HasChanged(PrimaryFieldName);
            }
        }

        /// <summary>
        /// Start dateが変更を持っているかどうか
        /// </summary>
        public bool StartDateHasChanged
        {
            get
            {
                return this.HasChanged("startdate");
            }
        }

        /// <summary>
        /// Starting point businessが変更を持っているかどうか
        /// </summary>
        public bool StartingPointBusinessObjectIdHasChanged
        {
            get
            {
                return this.HasChanged("startingpointbusinessobjectid");
            }
        }

        #endregion

    /// <summary>
    /// Static builder for one setup record by id with caller-chosen columns. It builds an And
    /// filter, then one equality condition on pathwaysetupid. Example: RetriveByIdQuery(id, true,
    /// Fields.Name) requests only name, with display-name data.
    /// </summary>
    public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            var query = new DataQuery(PathwaySetup.DatabaseTableName, fields)
            {
                PrimaryKeyName = PathwaySetup.DatabasePrimaryKeyName,
                Filter = new Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And ),
                IncludeDisplayNameData = includeDisplayNameData
            };

            query.AddThisTableCondition(PathwaySetup.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// Override that requests all eight GetFieldNames columns and forwards includeFormattedData
        /// as the display-name flag.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return PathwaySetup.RetriveByIdQuery(id, includeFormattedData, PathwaySetup.GetFieldNames());
        }

        public override DataQuery RetriveMultipleQuery()
        {
            // Multiple-record query: all columns and the key name, with no filter or condition
            // added here.
            return new DataQuery(PathwaySetup.DatabaseTableName, PathwaySetup.GetFieldNames())
            {
                PrimaryKeyName = PathwaySetup.DatabasePrimaryKeyName
            };
        }
    }
}

/*
 * Typed wrapper over a row of the bookmark table, held in BusinessData's field store. Each
 * property reads or writes one lower-case field key through the base class. For the same key there
 * are companion members for the linked display name, the previous value and a changed flag. Static
 * helpers supply the table, key and column names that the query builders use to fetch one bookmark
 * by id or all of them.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Helpers;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract()]
    public class Bookmark : BusinessData
    {
        public const string DatabaseTableName = "bookmark";
        public const string DatabasePrimaryKeyName = "bookmarkid";
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Hides the base Fields class (the new modifier). Its strings match the literals
        /// hard-coded in the properties below, so renaming a field means changing both places.
        /// </summary>
        public new static class Fields
        {
            public static readonly string BusinessObject = "businessobject";
            public static readonly string DataViewId = "dataviewid";
            public static readonly string ImageName = "imagename";
            public static readonly string Inactive = "inactive";
            public static readonly string Name = "name";
            public static readonly string SystemUserId = "systemuserid";
            public static readonly string TargetPageOrViewName = "targetpageorviewname";
        }

        /// <summary>
        /// Returns a fresh array on each call, so a caller may change it freely. It lists the
        /// primary key, every key in Fields, and ownerid, owningbusinessunitid and validforexport,
        /// which have no typed property here. These are the columns both query builders request.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] {
                DatabasePrimaryKeyName,
			"businessobject",
			"dataviewid",
			"imagename",
			"inactive",
            "name",
            "ownerid",
            "owningbusinessunitid",
			"systemuserid",
			"targetpageorviewname",
            "validforexport"
};
        }

        public Bookmark() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        #region Fields

        [IgnoreDataMember()]
        public string BusinessObject
        {
            get { return GetFieldValue<string>("businessobject"); }
            set { this["businessobject"] = value; }
        }
        [IgnoreDataMember()]
        public Guid? DataViewId
        {
            get { return GetGuidValue("dataviewid"); }
            set { this["dataviewid"] = value; }
        }
        [IgnoreDataMember()]
        public string ImageName
        {
            get { return GetFieldValue<string>("imagename"); }
            set { this["imagename"] = value; }
        }
        [IgnoreDataMember()]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }
        /// <summary>
        /// Name goes through PrimaryFieldName, the same "name" string held in Fields.Name.
        /// </summary>
        [IgnoreDataMember()]
        public string Name
        {
            get { return GetFieldValue<string>(PrimaryFieldName); }
            set { this[PrimaryFieldName] = value; }
        }
        [IgnoreDataMember()]
        public Guid? SystemUserId
        {
            get { return GetGuidValue("systemuserid"); }
            set { this["systemuserid"] = value; }
        }
        [IgnoreDataMember()]
        public string TargetPageOrViewName
        {
            get { return GetFieldValue<string>("targetpageorviewname"); }
            set { this["targetpageorviewname"] = value; }
        }

        #endregion

        #region Reference Fields

        /// <summary>
        /// Display names are stored under the same key as the id they describe, through the base
        /// class's reference-name accessors.
        /// </summary>
        [IgnoreDataMember()]
        public string DataViewIdName
        {
            get { return GetReferenceFieldValueName("dataviewid"); }
            set { SetReferenceFieldValueName("dataviewid", value); }
        }
        [IgnoreDataMember()]
        public string SystemUserIdName
        {
            get { return GetReferenceFieldValueName("systemuserid"); }
            set { SetReferenceFieldValueName("systemuserid", value); }
        }

        #endregion

        #region Previous Fields
        /// <summary>
        /// Read-only counterparts of the properties above, each passing the same key to the base
        /// class's previous-value getters.
        /// </summary>
        public string PreviousBusinessObject { get { return GetPreviousFieldValue<string>("businessobject"); } }
        public Guid? PreviousDataViewId { get { return GetPreviousGuidValue("dataviewid"); } }
        public string PreviousImageName { get { return GetPreviousFieldValue<string>("imagename"); } }
        public bool? PreviousInactive { get { return GetPreviousFieldValue<bool?>("inactive"); } }
        public string PreviousName { get { return GetPreviousFieldValue<string>(PrimaryFieldName); } }
        public Guid? PreviousSystemUserId { get { return GetPreviousGuidValue("systemuserid"); } }
        public string PreviousTargetPageOrViewName { get { return GetPreviousFieldValue<string>("targetpageorviewname"); } }

        #endregion

        #region Previous Reference Fields

        public string PreviousDataViewIdName { get { return GetPreviousReferenceFieldValueName("dataviewid"); } }
        public string PreviousSystemUserIdName { get { return GetPreviousReferenceFieldValueName("systemuserid"); } }

        #endregion

        #region Has Changed
        /// <summary>
        /// One flag per typed field, each passing that field's key to HasChanged.
        /// </summary>
        public bool BusinessObjectHasChanged { get { return HasChanged("businessobject"); } }
        public bool DataViewIdHasChanged { get { return HasChanged("dataviewid"); } }
        public bool ImageNameHasChanged { get { return HasChanged("imagename"); } }
        public bool InactiveHasChanged { get { return HasChanged("inactive"); } }
        public bool NameHasChanged { get { return HasChanged(PrimaryFieldName); } }
        public bool SystemUserIdHasChanged { get { return HasChanged("systemuserid"); } }
        public bool TargetPageOrViewNameHasChanged { get { return HasChanged("targetpageorviewname"); } }
        #endregion

        #region Methods

        /// <summary>
        /// Builds a query on the bookmark table with an And filter and one condition: bookmarkid
        /// equals id. fields chooses the columns and includeDisplayNameData is copied onto the
        /// query. Because it is static, it needs no instance; for example
        /// Bookmark.RetriveByIdQuery(id, false, "name") asks for the name column only.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            var query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Requests every column from GetFieldNames, passing includeFormattedData on as
        /// includeDisplayNameData.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// Covers the whole table with all GetFieldNames columns and sets no filter, so any
        /// restriction is left to the caller.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery(DatabaseTableName, GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
        }

        #endregion

    }
}

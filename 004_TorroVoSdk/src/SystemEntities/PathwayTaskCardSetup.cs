/*
 * Maps the pathwaytaskcardsetup table onto typed properties over the BusinessData base. Each
 * property reads or writes one lowercase column key: a due-in day count with a week-type pick
 * list, an order, an inactive flag, and two Guid links with display names. Previous and HasChanged
 * members ask the base for the earlier value and change flag under the same key. The query
 * builders wrap the table, key and GetFieldNames into DataQuery objects for one row by id or many
 * rows.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract()]
    [Serializable()]
    public class PathwayTaskCardSetup : BusinessData
    {
        public const String DatabaseTableName = "pathwaytaskcardsetup";
        public const String DatabasePrimaryKeyName = "pathwaytaskcardsetupid";
        public const String PrimaryFieldName = "name";
        /// <summary>
        /// Returns a new array each call. It lists ownerid and owningbusinessunitid for the query
        /// even though no typed property here reads them.
        /// </summary>
        public static String[] GetFieldNames()
        {
            return new String[] {
					"dueindays",
					"dueinweektypeid",
					"inactive",
					PrimaryFieldName,
					"order",
					"ownerid",
					"owningbusinessunitid",
					"pathwaystagesetupid",
					DatabasePrimaryKeyName,
					"pathwaytaskcatalogueid"};
        }

        public PathwayTaskCardSetup() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        /// <summary>
        /// Marked IgnoreDataMember like every typed property here. The count is stored as given,
        /// and nothing in this class turns it into a date.
        /// </summary>
        [IgnoreDataMember]
        public Int32? DueInDays
        {
            get { return GetFieldValue<Int32?>("dueindays"); }
            set { this["dueindays"] = value; }
        }
        /// <summary>
        /// Integer pick-list id. Its display name and code are read below under the same
        /// "dueinweektypeid" key.
        /// </summary>
        [IgnoreDataMember]
        public Int32? DueInWeekTypeId
        {
            get { return GetFieldValue<Int32?>("dueinweektypeid"); }
            set { this["dueinweektypeid"] = value; }
        }
        [IgnoreDataMember]
        public Boolean? Inactive
        {
            get { return GetFieldValue<Boolean?>("inactive"); }
            set { this["inactive"] = value; }
        }
        [IgnoreDataMember]
        public String Name
        {
            get { return GetFieldValue<String>("name"); }
            set { this["name"] = value; }
        }
        [IgnoreDataMember]
        public Int32? Order
        {
            get { return GetFieldValue<Int32?>("order"); }
            set { this["order"] = value; }
        }
        /// <summary>
        /// Guid link read with GetGuidValue. Its display name comes from PathwayStageSetupIdName
        /// under the same key.
        /// </summary>
        [IgnoreDataMember]
        public Guid? PathwayStageSetupId
        {
            get { return GetGuidValue("pathwaystagesetupid"); }
            set { this["pathwaystagesetupid"] = value; }
        }
        [IgnoreDataMember]
        public Guid? PathwayTaskCatalogueId
        {
            get { return GetGuidValue("pathwaytaskcatalogueid"); }
            set { this["pathwaytaskcatalogueid"] = value; }
        }

        [IgnoreDataMember]
        public String DueInWeekTypeIdName
        {
            get { return GetReferenceFieldValueName("dueinweektypeid"); }
            set { SetReferenceFieldValueName("dueinweektypeid", value); }
        }

        /// <summary>
        /// Read-only pick-list code with no setter, so changing the week type means setting
        /// DueInWeekTypeId.
        /// </summary>
        [IgnoreDataMember]
        public String DueInWeekTypeIdCode
        {
            get { return GetPickListCode("dueinweektypeid"); }
        }

        [IgnoreDataMember]
        public String PathwayStageSetupIdName
        {
            get { return GetReferenceFieldValueName("pathwaystagesetupid"); }
            set { SetReferenceFieldValueName("pathwaystagesetupid", value); }
        }

        [IgnoreDataMember]
        public String PathwayTaskCatalogueIdName
        {
            get { return GetReferenceFieldValueName("pathwaytaskcatalogueid"); }
            set { SetReferenceFieldValueName("pathwaytaskcatalogueid", value); }
        }

        /// <summary>
        /// Previous properties are read-only and return the earlier value the base reports for the
        /// key. A caller can compare, say, PreviousDueInDays with DueInDays to see an edit made on
        /// this object.
        /// </summary>
        public Int32? PreviousDueInDays
        {
            get { return GetPreviousFieldValue<Int32?>("dueindays"); }
        }
        public Int32? PreviousDueInWeekTypeId
        {
            get { return GetPreviousFieldValue<Int32?>("dueinweektypeid"); }
        }
        /// <summary>
        /// Previous display name of the week type. There is no previous pick-list code to match
        /// DueInWeekTypeIdCode.
        /// </summary>
        public String PreviousDueInWeekTypeIdName
        {
            get { return GetPreviousReferenceFieldValueName("dueinweektypeid"); }
        }
        public Boolean? PreviousInactive
        {
            get { return GetPreviousFieldValue<Boolean?>("inactive"); }
        }
        public String PreviousName
        {
            get { return GetPreviousFieldValue<String>("name"); }
        }
        public Int32? PreviousOrder
        {
            get { return GetPreviousFieldValue<Int32?>("order"); }
        }
        public Guid? PreviousPathwayStageSetupId
        {
            get { return GetPreviousGuidValue("pathwaystagesetupid"); }
        }
        public String PreviousPathwayStageSetupIdName
        {
            get { return GetPreviousReferenceFieldValueName("pathwaystagesetupid"); }
        }
        public Guid? PreviousPathwayTaskCatalogueId
        {
            get { return GetPreviousGuidValue("pathwaytaskcatalogueid"); }
        }
        public String PreviousPathwayTaskCatalogueIdName
        {
            get { return GetPreviousReferenceFieldValueName("pathwaytaskcatalogueid"); }
        }

        /// <summary>
        /// Flags exist only for stored columns, each calling HasChanged with the same key as its
        /// property. There are none for the display names or the code.
        /// </summary>
        public Boolean DueInDaysHasChanged
        {
            get { return HasChanged("dueindays"); }
        }
        public Boolean DueInWeekTypeIdHasChanged
        {
            get { return HasChanged("dueinweektypeid"); }
        }
        public Boolean InactiveHasChanged
        {
            get { return HasChanged("inactive"); }
        }
        public Boolean NameHasChanged
        {
            get { return HasChanged("name"); }
        }
        public Boolean OrderHasChanged
        {
            get { return HasChanged("order"); }
        }
        public Boolean PathwayStageSetupIdHasChanged
        {
            get { return HasChanged("pathwaystagesetupid"); }
        }
        public Boolean PathwayTaskCatalogueIdHasChanged
        {
            get { return HasChanged("pathwaytaskcatalogueid"); }
        }

        /// <summary>
        /// Builds a by-id query from the given fields, an AND filter, and one equality condition on
        /// pathwaytaskcardsetupid. For example, RetriveByIdQuery(id, true, "dueindays") passes only
        /// that key and asks for display-name data.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            DataQuery query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// Override used through the base type. It forwards includeFormattedData as the
        /// display-name flag with the full GetFieldNames list.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// Attaches no filter or condition, only the table, field list and primary key name.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
        }

        /// <summary>
        /// Key constants for callers working by name. Each one matches the key used by the property
        /// of the same name above.
        /// </summary>
        public static class Fields
        {
            public static readonly String DueInDays = "dueindays";
            public static readonly String DueInWeekTypeId = "dueinweektypeid";
            public static readonly String Inactive = "inactive";
            public static readonly String Name = "name";
            public static readonly String Order = "order";
            public static readonly String PathwayStageSetupId = "pathwaystagesetupid";
            public static readonly String PathwayTaskCatalogueId = "pathwaytaskcatalogueid";
        }

    }
}

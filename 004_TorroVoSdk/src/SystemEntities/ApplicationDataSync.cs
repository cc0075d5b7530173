/*
 * Represents one application data sync row: its run dates, outcome and status, load handler and
 * name, all held in the base field store under the names in Fields. Typed properties wrap that
 * store. Reference properties expose display names for the outcome, status and handler, and
 * picklist codes for the outcome and status. Four methods hand the two date fields to base helpers
 * together with the caller's user settings. The query builders select either chosen columns or the
 * full list, by key or unfiltered.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;

namespace TorroVo.Sdk.SystemEntities
{
	[DataContract]
	public class ApplicationDataSync : BusinessData
	{
        #region "Constructor"

        public const string DatabaseTableName = "applicationdatasync";

		public const string DatabasePrimaryKeyName = "applicationdatasyncid";

		/// <summary>
		/// Matches Fields.name, the column behind the lower-case name property.
		/// </summary>
		public const string PrimaryFieldName = "name";

		/// <summary>
		/// The full column list for both query builders, including audit columns that no typed
		/// property wraps.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new[]
			{
                DatabasePrimaryKeyName,
                "createdby",
                "createdon",
                Fields.DownloadLastSyncDate,
                Fields.Inactive,
                Fields.LastRun,
                Fields.LastRunOutcomeId,
                Fields.LoadHandlerId,
                "modifiedby",
                "modifiedon",
                Fields.name,
                Fields.StatusId,
                "validforexport"
            };
		}

        public ApplicationDataSync() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #endregion "Constructor"

        #region "Properties"

        [IgnoreDataMember()]
		public DateTime? DownloadLastSyncDate
		{
			get => GetFieldValue<DateTime?>(Fields.DownloadLastSyncDate);
			set => this[Fields.DownloadLastSyncDate] = value;
		}

		[IgnoreDataMember()]
		public bool? Inactive
		{
			get => GetFieldValue<bool?>(Fields.Inactive);
			set => this[Fields.Inactive] = value;
		}

		[IgnoreDataMember()]
		public DateTime? LastRun
		{
			get => GetFieldValue<DateTime?>(Fields.LastRun);
			set => this[Fields.LastRun] = value;
		}

		/// <summary>
		/// Picklist values are stored as int?; their display names and codes come from the
		/// reference properties below.
		/// </summary>
		[IgnoreDataMember()]
		public int? LastRunOutcomeId
		{
			get => GetFieldValue<int?>(Fields.LastRunOutcomeId);
			set => this[Fields.LastRunOutcomeId] = value;
		}

		[IgnoreDataMember()]
		public Guid? LoadHandlerId
		{
			get => GetGuidValue(Fields.LoadHandlerId);
			set => this[Fields.LoadHandlerId] = value;
		}

		[IgnoreDataMember()]
		public string name
		{
			get => GetFieldValue<string>(Fields.name);
			set => this[Fields.name] = value;
		}

		[IgnoreDataMember()]
		public int? StatusId
		{
			get => GetFieldValue<int?>(Fields.StatusId);
			set => this[Fields.StatusId] = value;
		}

        #endregion "Properties"

        #region "Reference Field Properties"

        [IgnoreDataMember()]
		public string LastRunOutcomeIdName
		{
			get => GetReferenceFieldValueName(Fields.LastRunOutcomeId);
			set => SetReferenceFieldValueName(Fields.LastRunOutcomeId, value);
		}

        /// <summary>
        /// Has only a getter, returning the picklist code the base class holds for
        /// LastRunOutcomeId; StatusIdCode below works the same way for StatusId.
        /// </summary>
        [IgnoreDataMember()]
		public string LastRunOutcomeIdCode
		{
			get => GetPickListCode(Fields.LastRunOutcomeId);
		}

		[IgnoreDataMember()]
		public string LoadHandlerIdName
		{
			get => GetReferenceFieldValueName(Fields.LoadHandlerId);
			set => SetReferenceFieldValueName(Fields.LoadHandlerId, value);
		}

		[IgnoreDataMember()]
		public string StatusIdName
		{
			get => GetReferenceFieldValueName(Fields.StatusId);
			set => SetReferenceFieldValueName(Fields.StatusId, value);
		}

		[IgnoreDataMember()]
		public string StatusIdCode
		{
			get => GetPickListCode(Fields.StatusId);
		}

		#endregion "Reference Field Properties"

		#region "Methods"
        /// <summary>
        /// Passes the LastRun field key and the caller's settings to the base local date helper.
        /// The three methods below do the same, giving LastRun and DownloadLastSyncDate each a
        /// value form and a formatted-string form.
        /// </summary>
        public DateTime? GetLocalLastRun(IUserSetting userSetting)
        {
            return GetLocalDateTimeValue(Fields.LastRun, userSetting);
        }

        public String GetFormattedLocalLastRun(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue(Fields.LastRun, userSetting);
        }

        public DateTime? GetLocalDownloadLastSyncDate(IUserSetting userSetting)
        {
            return GetLocalDateTimeValue(Fields.DownloadLastSyncDate, userSetting);
        }

        public String GetFormattedLocalDownloadLastSyncDate(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue(Fields.DownloadLastSyncDate, userSetting);
        }

		/// <summary>
		/// Because of params, the caller chooses the columns. The And filter holds one equality on
		/// applicationdatasyncid, and includeDisplayNameData is copied onto the query.
		/// </summary>
		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
		{
			DataQuery dataQuery = new DataQuery(DatabaseTableName, fields)
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData
			};

			dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

			return dataQuery;
		}

		/// <summary>
		/// Uses the full column list and passes includeFormattedData on as IncludeDisplayNameData.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		/// <summary>
		/// Adds no condition, so inactive sync rows are returned too.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			DataQuery dataQuery = new DataQuery(DatabaseTableName, GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName
			};

			return dataQuery;
		}

		#endregion "Methods"

        #region "Internal class"

        /// <summary>
        /// Column names used by the properties and GetFieldNames; the lower-case name member
        /// mirrors its column and PrimaryFieldName.
        /// </summary>
        public static class Fields
		{
			public static readonly string DownloadLastSyncDate = "downloadlastsyncdate";

			public static readonly string Inactive = "inactive";

			public static readonly string LastRun = "lastrun";

			public static readonly string LastRunOutcomeId = "lastrunoutcomeid";

			public static readonly string LoadHandlerId = "loadhandlerid";

			public static readonly string name = "name";

			public static readonly string StatusId = "statusid";
		}

		#endregion "Internal class"
	}
}

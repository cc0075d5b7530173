/*
 * Typed wrappers over two BusinessData records, the importlog and letter tables, with every value
 * kept in the base class's field storage under lowercase field-name strings. Typed properties read
 * through GetFieldValue or GetGuidValue and write through the base indexer. Previous* getters and
 * *HasChanged flags call base-class helpers with the same strings. Static and override query
 * builders turn each class's table name, key name and field list into DataQuery objects, either
 * filtered to one primary key or unfiltered. A field string that is renamed must be changed in
 * GetFieldNames, in its property bodies and in the Fields class together, because none of them
 * refers to the others.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Extensions;
using TorroVo.Sdk.Query;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// Record type for the importlog table. The constructor hands the table and key names to
	/// BusinessData, and the two query methods at the end build on GetFieldNames. The columns
	/// validforexport and importlogid are in the field list, so both queries fetch them, but this
	/// class has no typed property for either; read them by name through the base class helpers.
	/// </summary>
	[DataContract]
	public class ImportLog : BusinessData
	{
		/// <summary>
		/// These constants are passed to the base constructor and reused by both query builders, so
		/// changing one changes the table or key every query targets.
		/// </summary>
		public const string DatabaseTableName = "importlog";
		public const string DatabasePrimaryKeyName = "importlogid";
		public const string PrimaryFieldName = "packagename";

		/// <summary>
		/// Returns a new array on each call, so a caller can modify the result without affecting
		/// later calls. The six names here are the column set that RetriveByIdQuery(id, flag) and
		/// RetriveMultipleQuery request.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new [] { "importlogid", "inactive", "log", "packagename", "sequence", "validforexport" };
		}

		/// <summary>
		/// Supplies only the table and key names; no field values are set here, so every typed
		/// getter starts from whatever the base class returns for an unset field.
		/// </summary>
		public ImportLog() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		/// <summary>
		/// IgnoreDataMember keeps this typed view out of DataContract serialization; the value
		/// itself lives in the base field storage under "inactive", which the setter writes through
		/// the indexer. The same pattern holds for every property below.
		/// </summary>
		[IgnoreDataMember]
    	public bool? Inactive
    	{
    		get { return GetFieldValue<bool?>("inactive"); }
    		set { this["inactive"] = value; }
    	}

		[IgnoreDataMember]
    	public string Log
    	{
    		get { return GetFieldValue<string>("log"); }
    		set { this["log"] = value; }
    	}

		[IgnoreDataMember]
    	public string PackageName
    	{
    		get { return GetFieldValue<string>("packagename"); }
    		set { this["packagename"] = value; }
    	}

		/// <summary>
		/// Stored as a nullable int, so a record whose sequence was never set reads back through
		/// GetFieldValue&lt;int?&gt; rather than being forced to a number here.
		/// </summary>
		[IgnoreDataMember]
    	public int? Sequence
    	{
    		get { return GetFieldValue<int?>("sequence"); }
    		set { this["sequence"] = value; }
    	}
		
		/// <summary>
		/// Field-name strings for building queries or indexer calls without literals. They are
		/// static readonly rather than const, so they cannot be used as switch case labels or
		/// attribute arguments. The list covers only the fields that have typed properties, not
		/// importlogid or validforexport.
		/// </summary>
		public static class Fields
		{
			public static readonly string Inactive = "inactive";
			public static readonly string Log = "log";
			public static readonly string PackageName = "packagename";
			public static readonly string Sequence = "sequence";
		}

    	/// <summary>
    	/// Read-only counterparts that pass the same field string to GetPreviousFieldValue with the
    	/// same nullable type as the live property. They have no setters, so a previous value can't
    	/// be changed through this class.
    	/// </summary>
    	public bool? PreviousInactive
    	{
    		get { return GetPreviousFieldValue<bool?>("inactive"); }
    	}
    	public string PreviousLog
    	{
    		get { return GetPreviousFieldValue<string>("log"); }
    	}
    	public string PreviousPackageName
    	{
    		get { return GetPreviousFieldValue<string>("packagename"); }
    	}
    	public int? PreviousSequence
    	{
    		get { return GetPreviousFieldValue<int?>("sequence"); }
    	}

    	/// <summary>
    	/// Each flag passes one field string to HasChanged. A typo in any of these strings would
    	/// silently report on a different or missing field, so keep them identical to the property
    	/// literals above.
    	/// </summary>
    	public bool InactiveHasChanged
		{
			get { return HasChanged("inactive"); }
		}
    	public bool LogHasChanged
		{
			get { return HasChanged("log"); }
		}
    	public bool PackageNameHasChanged
		{
			get { return HasChanged("packagename"); }
		}
    	public bool SequenceHasChanged
		{
			get { return HasChanged("sequence"); }
		}
	
		/// <summary>
		/// Builds a query for one record: the given columns, the primary key name, an AND filter
		/// and the display-name flag. Then it adds one equality condition on the key. With no field
		/// names, params yields an empty array and the query lists no columns. When called on an
		/// instance with only an id and a flag, the call binds to the override below, not to this
		/// params form.
		/// </summary>
		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
		{
			var query = new DataQuery(DatabaseTableName, fields)
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData
			};
			// This single Equal condition on importlogid is the only filter. For example, id = G
			// produces a query for importlog rows whose importlogid equals G, and the AND filter
			// keeps room for callers to add more conditions.
			query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id, null);
			return query;
		}

        /// <summary>
        /// Forwards its flag into the includeDisplayNameData slot and requests the full
        /// GetFieldNames list. Callers that pass includeFormattedData therefore control
        /// IncludeDisplayNameData on the resulting query.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }
    
		/// <summary>
		/// No filter is attached and IncludeDisplayNameData is left at the DataQuery default, so
		/// the query selects the full column list for every row of the table. Callers narrow it
		/// themselves.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
		}

	}
	
	/// <summary>
	/// Record type for the letter table. It follows the same pattern as ImportLog, with three kinds
	/// of field. Plain values use GetFieldValue. References use GetGuidValue plus a *Name property
	/// backed by GetReferenceFieldValueName. Four lookups (clonedfromid, recipientid, regardingid,
	/// senderid) use multilookup helpers that expose both a display value and a table name.
	/// </summary>
	[DataContract]
	public class Letter : BusinessData
	{
		public const string DatabaseTableName = "letter";
		public const string DatabasePrimaryKeyName = "letterid";
		public const string PrimaryFieldName = "subject";

		/// <summary>
		/// Lists 39 columns, including letterid, ownerid, owningbusinessunitid and
		/// datarestrictionid, which have no typed property here. It also includes the *idname and
		/// *idtablename columns of the four multilookup fields, so both queries fetch those
		/// companion values along with the ids.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new [] { "activitycategoryid", "activityoutcomeid", "activitypriorityid", "activityreasonid", "activitysubcategoryid", "address", "caseid", "clonedfromid", "clonedfromidname", "clonedfromidtablename", "datarestrictionid", "directionid", "fileid", "inactive", "informationbythirdparty", "iscasenote", "iscloned", "issignificantevent", "letterdate", "letterid", "notes", "ownerid", "owningbusinessunitid", "personid", "recipientid", "recipientidname", "recipientidtablename", "regardingid", "regardingidname", "regardingidtablename", "responsibleuserid", "senderid", "senderidname", "senderidtablename", "significanteventcategoryid", "significanteventdate", "significanteventsubcategoryid", "statusid", "subject" };
		}

		public Letter() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		/// <summary>
		/// Guid references read through GetGuidValue rather than GetFieldValue&lt;Guid?&gt;. Every
		/// Guid? property in this class and every PreviousXxxId Guid getter follows that split, so
		/// keep it when adding a new reference field.
		/// </summary>
		[IgnoreDataMember]
    	public Guid? ActivityCategoryId
    	{
    		get { return GetGuidValue("activitycategoryid"); }
    		set { this["activitycategoryid"] = value; }
    	}

		[IgnoreDataMember]
    	public Guid? ActivityOutcomeId
    	{
    		get { return GetGuidValue("activityoutcomeid"); }
    		set { this["activityoutcomeid"] = value; }
    	}

		[IgnoreDataMember]
    	public Guid? ActivityPriorityId
    	{
    		get { return GetGuidValue("activitypriorityid"); }
    		set { this["activitypriorityid"] = value; }
    	}

		[IgnoreDataMember]
    	public Guid? ActivityReasonId
    	{
    		get { return GetGuidValue("activityreasonid"); }
    		set { this["activityreasonid"] = value; }
    	}

		[IgnoreDataMember]
    	public Guid? ActivitySubCategoryId
    	{
    		get { return GetGuidValue("activitysubcategoryid"); }
    		set { this["activitysubcategoryid"] = value; }
    	}

		[IgnoreDataMember]
    	public string Address
    	{
    		get { return GetFieldValue<string>("address"); }
    		set { this["address"] = value; }
    	}

		[IgnoreDataMember]
    	public Guid? CaseId
    	{
    		get { return GetGuidValue("caseid"); }
    		set { this["caseid"] = value; }
    	}

		[IgnoreDataMember]
    	public Guid? ClonedFromId
    	{
    		get { return GetGuidValue("clonedfromid"); }
    		set { this["clonedfromid"] = value; }
    	}

		/// <summary>
		/// directionid is a nullable int, not a Guid. DirectionIdName resolves its display name
		/// through the reference-name helper, and DirectionIdCode reads its code through
		/// GetPickListCode.
		/// </summary>
		[IgnoreDataMember]
    	public int? DirectionId
    	{
    		get { return GetFieldValue<int?>("directionid"); }
    		set { this["directionid"] = value; }
    	}

		[IgnoreDataMember]
    	public Guid? FileId
    	{
    		get { return GetGuidValue("fileid"); }
    		set { this["fileid"] = value; }
    	}

		[IgnoreDataMember]
    	public bool? Inactive
    	{
    		get { return GetFieldValue<bool?>("inactive"); }
    		set { this["inactive"] = value; }
    	}

		[IgnoreDataMember]
    	public bool? InformationByThirdParty
    	{
    		get { return GetFieldValue<bool?>("informationbythirdparty"); }
    		set { this["informationbythirdparty"] = value; }
    	}

		[IgnoreDataMember]
    	public bool? IsCaseNote
    	{
    		get { return GetFieldValue<bool?>("iscasenote"); }
    		set { this["iscasenote"] = value; }
    	}

		[IgnoreDataMember]
    	public bool? IsCloned
    	{
    		get { return GetFieldValue<bool?>("iscloned"); }
    		set { this["iscloned"] = value; }
    	}

		[IgnoreDataMember]
    	public bool? IsSignificantEvent
    	{
    		get { return GetFieldValue<bool?>("issignificantevent"); }
    		set { this["issignificantevent"] = value; }
    	}

		/// <summary>
		/// Stored and returned as a nullable DateTime with no conversion in this class, so any
		/// time-zone handling happens in the base class or in the caller.
		/// </summary>
		[IgnoreDataMember]
    	public DateTime? LetterDate
    	{
    		get { return GetFieldValue<DateTime?>("letterdate"); }
    		set { this["letterdate"] = value; }
    	}

		[IgnoreDataMember]
    	public string Notes
    	{
    		get { return GetFieldValue<string>("notes"); }
    		set { this["notes"] = value; }
    	}

		[IgnoreDataMember]
    	public Guid? PersonId
    	{
    		get { return GetGuidValue("personid"); }
    		set { this["personid"] = value; }
    	}

		[IgnoreDataMember]
    	public Guid? RecipientId
    	{
    		get { return GetGuidValue("recipientid"); }
    		set { this["recipientid"] = value; }
    	}

		[IgnoreDataMember]
    	public Guid? RegardingId
    	{
    		get { return GetGuidValue("regardingid"); }
    		set { this["regardingid"] = value; }
    	}

		[IgnoreDataMember]
    	public Guid? ResponsibleUserId
    	{
    		get { return GetGuidValue("responsibleuserid"); }
    		set { this["responsibleuserid"] = value; }
    	}

		[IgnoreDataMember]
    	public Guid? SenderId
    	{
    		get { return GetGuidValue("senderid"); }
    		set { this["senderid"] = value; }
    	}

		[IgnoreDataMember]
    	public Guid? SignificantEventCategoryId
    	{
    		get { return GetGuidValue("significanteventcategoryid"); }
    		set { this["significanteventcategoryid"] = value; }
    	}

		[IgnoreDataMember]
    	public DateTime? SignificantEventDate
    	{
    		get { return GetFieldValue<DateTime?>("significanteventdate"); }
    		set { this["significanteventdate"] = value; }
    	}

		[IgnoreDataMember]
    	public Guid? SignificantEventSubCategoryId
    	{
    		get { return GetGuidValue("significanteventsubcategoryid"); }
    		set { this["significanteventsubcategoryid"] = value; }
    	}

		/// <summary>
		/// Like directionid, statusid is an int with both a Name and a Code companion property.
		/// </summary>
		[IgnoreDataMember]
    	public int? StatusId
    	{
    		get { return GetFieldValue<int?>("statusid"); }
    		set { this["statusid"] = value; }
    	}

		[IgnoreDataMember]
    	public string Subject
    	{
    		get { return GetFieldValue<string>("subject"); }
    		set { this["subject"] = value; }
    	}

		/// <summary>
		/// Display-name properties for single-table references take the raw field name, such as
		/// "activitycategoryid", and delegate both get and set to the base reference-name helpers.
		/// The stored Guid is not touched, so setting a name does not change ActivityCategoryId.
		/// </summary>
		[IgnoreDataMember]
    	public string ActivityCategoryIdName
    	{
    		get { return GetReferenceFieldValueName("activitycategoryid"); }
    		set { SetReferenceFieldValueName("activitycategoryid", value); }
    	}

		[IgnoreDataMember]
    	public string ActivityOutcomeIdName
    	{
    		get { return GetReferenceFieldValueName("activityoutcomeid"); }
    		set { SetReferenceFieldValueName("activityoutcomeid", value); }
    	}

		[IgnoreDataMember]
    	public string ActivityPriorityIdName
    	{
    		get { return GetReferenceFieldValueName("activitypriorityid"); }
    		set { SetReferenceFieldValueName("activitypriorityid", value); }
    	}

		[IgnoreDataMember]
    	public string ActivityReasonIdName
    	{
    		get { return GetReferenceFieldValueName("activityreasonid"); }
    		set { SetReferenceFieldValueName("activityreasonid", value); }
    	}

		[IgnoreDataMember]
    	public string ActivitySubCategoryIdName
    	{
    		get { return GetReferenceFieldValueName("activitysubcategoryid"); }
    		set { SetReferenceFieldValueName("activitysubcategoryid", value); }
    	}

		[IgnoreDataMember]
    	public string CaseIdName
    	{
    		get { return GetReferenceFieldValueName("caseid"); }
    		set { SetReferenceFieldValueName("caseid", value); }
    	}

		/// <summary>
		/// Multilookup fields use a separate pair of helpers: this one for the display value and
		/// the next property for the table name. The field list fetches them as clonedfromidname
		/// and clonedfromidtablename.
		/// </summary>
		[IgnoreDataMember]
    	public string ClonedFromIdName
    	{
    		get { return GetMultilookupDisplayValue("clonedfromid"); }
    		set { SetMultilookupDisplayValue("clonedfromid", value); }
    	}

		/// <summary>
		/// Returns the business object name the multilookup id points into. Together with
		/// ClonedFromId and ClonedFromIdName, it describes one reference that can target more than
		/// one table.
		/// </summary>
		[IgnoreDataMember]
    	public string ClonedFromIdTableName
    	{
    		get { return GetMultilookupBusinessObjectName("clonedfromid"); }
    		set { SetMultilookupBusinessObjectName("clonedfromid", value); }
    	}

		[IgnoreDataMember]
    	public string DirectionIdName
    	{
    		get { return GetReferenceFieldValueName("directionid"); }
    		set { SetReferenceFieldValueName("directionid", value); }
    	}

		/// <summary>
		/// Get-only: the code comes from GetPickListCode on the same directionid field, so changing
		/// the code means setting DirectionId.
		/// </summary>
		[IgnoreDataMember]
    	public string DirectionIdCode
    	{
    		get { return GetPickListCode("directionid"); }
    	}

		[IgnoreDataMember]
    	public string PersonIdName
    	{
    		get { return GetReferenceFieldValueName("personid"); }
    		set { SetReferenceFieldValueName("personid", value); }
    	}

		/// <summary>
		/// Recipient, regarding and sender are multilookups like clonedfromid, so each has both a
		/// *Name and a *TableName property rather than a single reference name.
		/// </summary>
		[IgnoreDataMember]
    	public string RecipientIdName
    	{
    		get { return GetMultilookupDisplayValue("recipientid"); }
    		set { SetMultilookupDisplayValue("recipientid", value); }
    	}

		[IgnoreDataMember]
    	public string RecipientIdTableName
    	{
    		get { return GetMultilookupBusinessObjectName("recipientid"); }
    		set { SetMultilookupBusinessObjectName("recipientid", value); }
    	}

		[IgnoreDataMember]
    	public string RegardingIdName
    	{
    		get { return GetMultilookupDisplayValue("regardingid"); }
    		set { SetMultilookupDisplayValue("regardingid", value); }
    	}

		[IgnoreDataMember]
    	public string RegardingIdTableName
    	{
    		get { return GetMultilookupBusinessObjectName("regardingid"); }
    		set { SetMultilookupBusinessObjectName("regardingid", value); }
    	}

		[IgnoreDataMember]
    	public string ResponsibleUserIdName
    	{
    		get { return GetReferenceFieldValueName("responsibleuserid"); }
    		set { SetReferenceFieldValueName("responsibleuserid", value); }
    	}

		[IgnoreDataMember]
    	public string SenderIdName
    	{
    		get { return GetMultilookupDisplayValue("senderid"); }
    		set { SetMultilookupDisplayValue("senderid", value); }
    	}

		[IgnoreDataMember]
    	public string SenderIdTableName
    	{
    		get { return GetMultilookupBusinessObjectName("senderid"); }
    		set { SetMultilookupBusinessObjectName("senderid", value); }
    	}

		[IgnoreDataMember]
    	public string SignificantEventCategoryIdName
    	{
    		get { return GetReferenceFieldValueName("significanteventcategoryid"); }
    		set { SetReferenceFieldValueName("significanteventcategoryid", value); }
    	}

		[IgnoreDataMember]
    	public string SignificantEventSubCategoryIdName
    	{
    		get { return GetReferenceFieldValueName("significanteventsubcategoryid"); }
    		set { SetReferenceFieldValueName("significanteventsubcategoryid", value); }
    	}

		[IgnoreDataMember]
    	public string StatusIdName
    	{
    		get { return GetReferenceFieldValueName("statusid"); }
    		set { SetReferenceFieldValueName("statusid", value); }
    	}

		/// <summary>
		/// Get-only like DirectionIdCode; the code follows whatever StatusId holds.
		/// </summary>
		[IgnoreDataMember]
    	public string StatusIdCode
    	{
    		get { return GetPickListCode("statusid"); }
    	}
		
		/// <summary>
		/// String constants for the 27 fields that have typed properties. The fetched-only columns
		/// such as letterid, ownerid and the *idname and *idtablename columns are not listed, so
		/// use literals or the multilookup properties for those.
		/// </summary>
		public static class Fields
		{
			public static readonly string ActivityCategoryId = "activitycategoryid";
			public static readonly string ActivityOutcomeId = "activityoutcomeid";
			public static readonly string ActivityPriorityId = "activitypriorityid";
			public static readonly string ActivityReasonId = "activityreasonid";
			public static readonly string ActivitySubCategoryId = "activitysubcategoryid";
			public static readonly string Address = "address";
			public static readonly string CaseId = "caseid";
			public static readonly string ClonedFromId = "clonedfromid";
			public static readonly string DirectionId = "directionid";
			public static readonly string FileId = "fileid";
			public static readonly string Inactive = "inactive";
			public static readonly string InformationByThirdParty = "informationbythirdparty";
			public static readonly string IsCaseNote = "iscasenote";
			public static readonly string IsCloned = "iscloned";
			public static readonly string IsSignificantEvent = "issignificantevent";
			public static readonly string LetterDate = "letterdate";
			public static readonly string Notes = "notes";
			public static readonly string PersonId = "personid";
			public static readonly string RecipientId = "recipientid";
			public static readonly string RegardingId = "regardingid";
			public static readonly string ResponsibleUserId = "responsibleuserid";
			public static readonly string SenderId = "senderid";
			public static readonly string SignificantEventCategoryId = "significanteventcategoryid";
			public static readonly string SignificantEventDate = "significanteventdate";
			public static readonly string SignificantEventSubCategoryId = "significanteventsubcategoryid";
			public static readonly string StatusId = "statusid";
			public static readonly string Subject = "subject";
		}

    	/// <summary>
    	/// Previous Guid values use GetPreviousGuidValue, mirroring the GetGuidValue split on the
    	/// live properties.
    	/// </summary>
    	public Guid? PreviousActivityCategoryId
    	{
    		get { return GetPreviousGuidValue("activitycategoryid"); }
    	}
    	/// <summary>
    	/// Previous reference names come from GetPreviousReferenceFieldValueName with the id field
    	/// string, not a name column. The same holds for every Previous*IdName of a single-table
    	/// reference below.
    	/// </summary>
    	public string PreviousActivityCategoryIdName
    	{
    		get { return GetPreviousReferenceFieldValueName("activitycategoryid"); }
    	}
    	public Guid? PreviousActivityOutcomeId
    	{
    		get { return GetPreviousGuidValue("activityoutcomeid"); }
    	}
    	public string PreviousActivityOutcomeIdName
    	{
    		get { return GetPreviousReferenceFieldValueName("activityoutcomeid"); }
    	}
    	public Guid? PreviousActivityPriorityId
    	{
    		get { return GetPreviousGuidValue("activitypriorityid"); }
    	}
    	public string PreviousActivityPriorityIdName
    	{
    		get { return GetPreviousReferenceFieldValueName("activitypriorityid"); }
    	}
    	public Guid? PreviousActivityReasonId
    	{
    		get { return GetPreviousGuidValue("activityreasonid"); }
    	}
    	public string PreviousActivityReasonIdName
    	{
    		get { return GetPreviousReferenceFieldValueName("activityreasonid"); }
    	}
    	public Guid? PreviousActivitySubCategoryId
    	{
    		get { return GetPreviousGuidValue("activitysubcategoryid"); }
    	}
    	public string PreviousActivitySubCategoryIdName
    	{
    		get { return GetPreviousReferenceFieldValueName("activitysubcategoryid"); }
    	}
    	public string PreviousAddress
    	{
    		get { return GetPreviousFieldValue<string>("address"); }
    	}
    	public Guid? PreviousCaseId
    	{
    		get { return GetPreviousGuidValue("caseid"); }
    	}
    	public string PreviousCaseIdName
    	{
    		get { return GetPreviousReferenceFieldValueName("caseid"); }
    	}
    	public Guid? PreviousClonedFromId
    	{
    		get { return GetPreviousGuidValue("clonedfromid"); }
    	}
    	/// <summary>
    	/// Multilookup fields get previous display and table-name getters from the matching
    	/// GetPreviousMultilookup* helpers. Clonedfromid, recipientid, regardingid and senderid
    	/// each have this trio.
    	/// </summary>
    	public string PreviousClonedFromIdName
    	{
    		get { return GetPreviousMultilookupDisplayValue("clonedfromid"); }
    	}
    	public string PreviousClonedFromIdTableName
    	{
    		get { return GetPreviousMultilookupBusinessObjectName("clonedfromid"); }
    	}
    	/// <summary>
    	/// The previous picklist value is read as an int?, and it has a previous Name but no
    	/// previous Code getter.
    	/// </summary>
    	public int? PreviousDirectionId
    	{
    		get { return GetPreviousFieldValue<int?>("directionid"); }
    	}
    	public string PreviousDirectionIdName
    	{
    		get { return GetPreviousReferenceFieldValueName("directionid"); }
    	}
    	public Guid? PreviousFileId
    	{
    		get { return GetPreviousGuidValue("fileid"); }
    	}
    	public bool? PreviousInactive
    	{
    		get { return GetPreviousFieldValue<bool?>("inactive"); }
    	}
    	public bool? PreviousInformationByThirdParty
    	{
    		get { return GetPreviousFieldValue<bool?>("informationbythirdparty"); }
    	}
    	public bool? PreviousIsCaseNote
    	{
    		get { return GetPreviousFieldValue<bool?>("iscasenote"); }
    	}
    	public bool? PreviousIsCloned
    	{
    		get { return GetPreviousFieldValue<bool?>("iscloned"); }
    	}
    	public bool? PreviousIsSignificantEvent
    	{
    		get { return GetPreviousFieldValue<bool?>("issignificantevent"); }
    	}
    	public DateTime? PreviousLetterDate
    	{
    		get { return GetPreviousFieldValue<DateTime?>("letterdate"); }
    	}
    	public string PreviousNotes
    	{
    		get { return GetPreviousFieldValue<string>("notes"); }
    	}
    	public Guid? PreviousPersonId
    	{
    		get { return GetPreviousGuidValue("personid"); }
    	}
    	public string PreviousPersonIdName
    	{
    		get { return GetPreviousReferenceFieldValueName("personid"); }
    	}
    	public Guid? PreviousRecipientId
    	{
    		get { return GetPreviousGuidValue("recipientid"); }
    	}
    	public string PreviousRecipientIdName
    	{
    		get { return GetPreviousMultilookupDisplayValue("recipientid"); }
    	}
    	public string PreviousRecipientIdTableName
    	{
    		get { return GetPreviousMultilookupBusinessObjectName("recipientid"); }
    	}
    	public Guid? PreviousRegardingId
    	{
    		get { return GetPreviousGuidValue("regardingid"); }
    	}
    	public string PreviousRegardingIdName
    	{
    		get { return GetPreviousMultilookupDisplayValue("regardingid"); }
    	}
    	public string PreviousRegardingIdTableName
    	{
    		get { return GetPreviousMultilookupBusinessObjectName("regardingid"); }
    	}
    	public Guid? PreviousResponsibleUserId
    	{
    		get { return GetPreviousGuidValue("responsibleuserid"); }
    	}
    	public string PreviousResponsibleUserIdName
    	{
    		get { return GetPreviousReferenceFieldValueName("responsibleuserid"); }
    	}
    	public Guid? PreviousSenderId
    	{
    		get { return GetPreviousGuidValue("senderid"); }
    	}
    	public string PreviousSenderIdName
    	{
    		get { return GetPreviousMultilookupDisplayValue("senderid"); }
    	}
    	public string PreviousSenderIdTableName
    	{
    		get { return GetPreviousMultilookupBusinessObjectName("senderid"); }
    	}
    	public Guid? PreviousSignificantEventCategoryId
    	{
    		get { return GetPreviousGuidValue("significanteventcategoryid"); }
    	}
    	public string PreviousSignificantEventCategoryIdName
    	{
    		get { return GetPreviousReferenceFieldValueName("significanteventcategoryid"); }
    	}
    	public DateTime? PreviousSignificantEventDate
    	{
    		get { return GetPreviousFieldValue<DateTime?>("significanteventdate"); }
    	}
    	public Guid? PreviousSignificantEventSubCategoryId
    	{
    		get { return GetPreviousGuidValue("significanteventsubcategoryid"); }
    	}
    	public string PreviousSignificantEventSubCategoryIdName
    	{
    		get { return GetPreviousReferenceFieldValueName("significanteventsubcategoryid"); }
    	}
    	public int? PreviousStatusId
    	{
    		get { return GetPreviousFieldValue<int?>("statusid"); }
    	}
    	public string PreviousStatusIdName
    	{
    		get { return GetPreviousReferenceFieldValueName("statusid"); }
    	}
    	public string PreviousSubject
    	{
    		get { return GetPreviousFieldValue<string>("subject"); }
    	}

    	/// <summary>
    	/// One flag per typed field, keyed by the id field string. The Name, TableName and Code
    	/// companions share their field's flag and have none of their own.
    	/// </summary>
    	public bool ActivityCategoryIdHasChanged
		{
			get { return HasChanged("activitycategoryid"); }
		}
    	public bool ActivityOutcomeIdHasChanged
		{
			get { return HasChanged("activityoutcomeid"); }
		}
    	public bool ActivityPriorityIdHasChanged
		{
			get { return HasChanged("activitypriorityid"); }
		}
    	public bool ActivityReasonIdHasChanged
		{
			get { return HasChanged("activityreasonid"); }
		}
    	public bool ActivitySubCategoryIdHasChanged
		{
			get { return HasChanged("activitysubcategoryid"); }
		}
    	public bool AddressHasChanged
		{
			get { return HasChanged("address"); }
		}
    	public bool CaseIdHasChanged
		{
			get { return HasChanged("caseid"); }
		}
    	public bool ClonedFromIdHasChanged
		{
			get { return HasChanged("clonedfromid"); }
		}
    	public bool DirectionIdHasChanged
		{
			get { return HasChanged("directionid"); }
		}
    	public bool FileIdHasChanged
		{
			get { return HasChanged("fileid"); }
		}
    	public bool InactiveHasChanged
		{
			get { return HasChanged("inactive"); }
		}
    	public bool InformationByThirdPartyHasChanged
		{
			get { return HasChanged("informationbythirdparty"); }
		}
    	public bool IsCaseNoteHasChanged
		{
			get { return HasChanged("iscasenote"); }
		}
    	public bool IsClonedHasChanged
		{
			get { return HasChanged("iscloned"); }
		}
    	public bool IsSignificantEventHasChanged
		{
			get { return HasChanged("issignificantevent"); }
		}
    	public bool LetterDateHasChanged
		{
			get { return HasChanged("letterdate"); }
		}
    	public bool NotesHasChanged
		{
			get { return HasChanged("notes"); }
		}
    	public bool PersonIdHasChanged
		{
			get { return HasChanged("personid"); }
		}
    	public bool RecipientIdHasChanged
		{
			get { return HasChanged("recipientid"); }
		}
    	public bool RegardingIdHasChanged
		{
			get { return HasChanged("regardingid"); }
		}
    	public bool ResponsibleUserIdHasChanged
		{
			get { return HasChanged("responsibleuserid"); }
		}
    	public bool SenderIdHasChanged
		{
			get { return HasChanged("senderid"); }
		}
    	public bool SignificantEventCategoryIdHasChanged
		{
			get { return HasChanged("significanteventcategoryid"); }
		}
    	public bool SignificantEventDateHasChanged
		{
			get { return HasChanged("significanteventdate"); }
		}
    	public bool SignificantEventSubCategoryIdHasChanged
		{
			get { return HasChanged("significanteventsubcategoryid"); }
		}
    	public bool StatusIdHasChanged
		{
			get { return HasChanged("statusid"); }
		}
    	public bool SubjectHasChanged
		{
			get { return HasChanged("subject"); }
		}
	
		/// <summary>
		/// Same builder as in ImportLog, targeting the letter table and letterid. With an empty
		/// params array the query requests no columns, so pass GetFieldNames() or specific names.
		/// </summary>
		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
		{
			var query = new DataQuery(DatabaseTableName, fields)
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData
			};
			// The only condition is letterid equal to the given id. For example, id = G selects
			// the letter row whose letterid is G.
			query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id, null);
			return query;
		}

        /// <summary>
        /// Requests all 39 listed columns. Its flag becomes IncludeDisplayNameData on the built
        /// query.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }
    
		/// <summary>
		/// Unfiltered query over every listed letter column, keyed by letterid.
		/// IncludeDisplayNameData keeps its DataQuery default.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
		}

	}
}

using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
	using LorvoVia.Foundation.Enums;
	using Enums;
	using Query;
	using System.Runtime.Serialization;
	using Newtonsoft.Json.Converters;
	using Interface;
	/// <summary>
	/// Entity for one section of an assessment, holding its completion, sign-off and
	/// change-tracking fields. Field values live in the base class store keyed by column name, so
	/// every property here reads and writes through that store rather than through backing fields;
	/// the properties are marked IgnoreDataMember so they are not serialized twice alongside that
	/// store.
	/// </summary>
	[DataContract]
	[Serializable]
	public class AssessmentSection : BusinessData
	{
		public const string DatabaseTableName = "assessmentsection";
		public const string DatabasePrimaryKeyName = "assessmentsectionid";

		/// <summary>
		/// Lists every column loaded by the default by-id and bulk queries. A new property must
		/// also have its column added here, or its getter returns nothing after a load. A fresh
		/// array is built on each call, so callers may change the result without affecting later
		/// queries.
		/// </summary>
		public static string[] GetFieldNames()
		{
			// The lookup helper columns "assessmentidname" and "assessmentidtablename" are
			// requested alongside "assessmentid" so that the display text and referenced table
			// name of the multi-lookup are filled in on load.
			return new string[]{
				 "assessmentid"
				,"assessmentidname"
				,"assessmentidtablename"
				,DatabasePrimaryKeyName
				,"complete"
				,"completedbyid"
				,"completedon"
				,"createdby"
				,"createdon"
				,"documentmodifiedbyid"
				,"documentmodifiedon"
				,"documentsectionid"
				,"excludefromassessment"
				,"excludefromprint"
				,"haschangedfrompreviousassessment"
				,"inactive"
				,"modifiedby"
				,"modifiedon"
				,"ownerid"
				,"owningbusinessunitid"
				,"signoffbyid"
				,"signoffcomment"
				,"signoffdate"
				,"signoffrequestcomment"
				,"signoffrequestdate"
				,"signoffrequestedbyid"
				,"signoffrequestedtoid"
				,"signoffrequired"
				,"signoffstatusid"
				,"usersaved"
			};
		}

		/// <summary>
		/// The table name and primary key name given to the base class must match the constants
		/// used in the queries below, or loaded records will not map to this entity.
		/// </summary>
		public AssessmentSection() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{}

		#region Properties

		/// <summary>
		/// Retrieves or assigns the value for the field 'assessmentid'.
		/// </summary>
		[IgnoreDataMember]
		public Guid? AssessmentId
		{
			// Absent or unset values come back as null rather than Guid.Empty, so callers must
			// check for null before using the id.
			get { return GetGuidValue("assessmentid"); }
			set { this["assessmentid"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'complete'.
		/// </summary>
		[IgnoreDataMember]
		public bool? Complete
		{
			get { return GetFieldValue<bool?>("complete"); }
			set { this["complete"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'completedbyid'.
		/// </summary>
		[IgnoreDataMember]
		public Guid? CompletedById
		{
			get { return GetGuidValue("completedbyid"); }
			set { this["completedbyid"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'completedon'.
		/// </summary>
		[IgnoreDataMember]
		public DateTime? CompletedOn
		{
			get { return GetFieldValue<DateTime?>("completedon"); }
			set { this["completedon"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'documentmodifiedbyid'.
		/// </summary>
		[IgnoreDataMember]
		public Guid? DocumentModifiedById
		{
			get { return GetGuidValue("documentmodifiedbyid"); }
			set { this["documentmodifiedbyid"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'documentmodifiedon'.
		/// </summary>
		[IgnoreDataMember]
		public DateTime? DocumentModifiedOn
		{
			get { return GetFieldValue<DateTime?>("documentmodifiedon"); }
			set { this["documentmodifiedon"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'documentsectionid'.
		/// </summary>
		[IgnoreDataMember]
		public Guid? DocumentSectionId
		{
			get { return GetGuidValue("documentsectionid"); }
			set { this["documentsectionid"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'excludefromassessment'.
		/// </summary>
		[IgnoreDataMember]
		public bool? ExcludeFromAssessment
		{
			get { return GetFieldValue<bool?>("excludefromassessment"); }
			set { this["excludefromassessment"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'excludefromprint'.
		/// </summary>
		[IgnoreDataMember]
		public bool? ExcludeFromPrint
		{
			get { return GetFieldValue<bool?>("excludefromprint"); }
			set { this["excludefromprint"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'haschangedfrompreviousassessment'.
		/// </summary>
		[IgnoreDataMember]
		public bool? HasChangedFromPreviousAssessment
		{
			get { return GetFieldValue<bool?>("haschangedfrompreviousassessment"); }
			set { this["haschangedfrompreviousassessment"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'inactive'.
		/// </summary>
		[IgnoreDataMember]
		public bool? Inactive
		{
			get { return GetFieldValue<bool?>("inactive"); }
			set { this["inactive"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'signoffbyid'.
		/// </summary>
		[IgnoreDataMember]
		public Guid? SignoffById
		{
			get { return GetGuidValue("signoffbyid"); }
			set { this["signoffbyid"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'signoffcomment'.
		/// </summary>
		[IgnoreDataMember]
		public string SignOffComment
		{
			get { return GetFieldValue<string>("signoffcomment"); }
			set { this["signoffcomment"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'signoffdate'.
		/// </summary>
		[IgnoreDataMember]
		public DateTime? SignOffDate
		{
			get { return GetFieldValue<DateTime?>("signoffdate"); }
			set { this["signoffdate"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'signoffrequestcomment'.
		/// </summary>
		[IgnoreDataMember]
		public string SignOffRequestComment
		{
			get { return GetFieldValue<string>("signoffrequestcomment"); }
			set { this["signoffrequestcomment"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'signoffrequestdate'.
		/// </summary>
		[IgnoreDataMember]
		public DateTime? SignOffRequestDate
		{
			get { return GetFieldValue<DateTime?>("signoffrequestdate"); }
			set { this["signoffrequestdate"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'signoffrequestedbyid'.
		/// </summary>
		[IgnoreDataMember]
		public Guid? SignOffRequestedById
		{
			get { return GetGuidValue("signoffrequestedbyid"); }
			set { this["signoffrequestedbyid"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'signoffrequestedtoid'.
		/// </summary>
		[IgnoreDataMember]
		public Guid? SignOffRequestedToId
		{
			get { return GetGuidValue("signoffrequestedtoid"); }
			set { this["signoffrequestedtoid"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'signoffrequired'.
		/// </summary>
		[IgnoreDataMember]
		public bool? SignoffRequired
		{
			get { return GetFieldValue<bool?>("signoffrequired"); }
			set { this["signoffrequired"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'signoffstatusid'.
		/// </summary>
		[IgnoreDataMember]
		public int? SignOffStatusId
		{
			get { return GetFieldValue<int?>("signoffstatusid"); }
			set { this["signoffstatusid"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'usersaved'.
		/// </summary>
		[IgnoreDataMember]
		public bool? UserSaved
		{
			get { return GetFieldValue<bool?>("usersaved"); }
			set { this["usersaved"] = value; }
		}
		
		/// <summary>
		/// Retrieves or assigns the display text for the field 'AssessmentId'.
		/// </summary>
		[IgnoreDataMember]
		public string AssessmentIdName
		{
			// The assessment lookup is a multi-lookup: it can point at more than one table, so its
			// display text and table name use the multilookup helpers, unlike the single-table
			// reference fields below.
			get { return GetMultilookupDisplayValue("assessmentid"); }
			set { SetMultilookupDisplayValue("assessmentid", value); }
		}

		/// <summary>
		/// Retrieves or assigns the business object type name of the referenced business object for field 'AssessmentId'.
		/// </summary>
		[IgnoreDataMember]
		public string AssessmentIdTableName
		{
			// Gives the name of the table the assessment id refers to; the id alone does not say
			// which table to look it up in.
			get { return GetMultilookupBusinessObjectName("assessmentid"); }
			set { SetMultilookupBusinessObjectName("assessmentid", value); }
		}
		
		/// <summary>
		/// Retrieves or assigns the display text for the field 'CompletedById'.
		/// </summary>
		[IgnoreDataMember]
		public string CompletedByIdName
		{
			get { return GetReferenceFieldValueName("completedbyid"); }
			set { SetReferenceFieldValueName("completedbyid", value); }
		}
		
		/// <summary>
		/// Retrieves or assigns the display text for the field 'DocumentModifiedById'.
		/// </summary>
		[IgnoreDataMember]
		public string DocumentModifiedByIdName
		{
			get { return GetReferenceFieldValueName("documentmodifiedbyid"); }
			set { SetReferenceFieldValueName("documentmodifiedbyid", value); }
		}
		
		/// <summary>
		/// Retrieves or assigns the display text for the field 'DocumentSectionId'.
		/// </summary>
		[IgnoreDataMember]
		public string DocumentSectionIdName
		{
			get { return GetReferenceFieldValueName("documentsectionid"); }
			set { SetReferenceFieldValueName("documentsectionid", value); }
		}
		
		/// <summary>
		/// Retrieves or assigns the display text for the field 'SignoffById'.
		/// </summary>
		[IgnoreDataMember]
		public string SignoffByIdName
		{
			get { return GetReferenceFieldValueName("signoffbyid"); }
			set { SetReferenceFieldValueName("signoffbyid", value); }
		}
		
		/// <summary>
		/// Retrieves or assigns the display text for the field 'SignOffRequestedById'.
		/// </summary>
		[IgnoreDataMember]
		public string SignOffRequestedByIdName
		{
			get { return GetReferenceFieldValueName("signoffrequestedbyid"); }
			set { SetReferenceFieldValueName("signoffrequestedbyid", value); }
		}
		
		/// <summary>
		/// Retrieves or assigns the display text for the field 'SignOffRequestedToId'.
		/// </summary>
		[IgnoreDataMember]
		public string SignOffRequestedToIdName
		{
			get { return GetReferenceFieldValueName("signoffrequestedtoid"); }
			set { SetReferenceFieldValueName("signoffrequestedtoid", value); }
		}
		
		/// <summary>
		/// Retrieves or assigns the display text for the field 'SignOffStatusId'.
		/// </summary>
		[IgnoreDataMember]
		public string SignOffStatusIdName
		{
			// The status is an option set value, so its display text is held as reference-name
			// data on the same column.
			get { return GetReferenceFieldValueName("signoffstatusid"); }
			set { SetReferenceFieldValueName("signoffstatusid", value); }
		}
		
		/// <summary>
		/// Retrieves the internal option set value for the field 'SignOffStatusId'.
		/// </summary>
		[IgnoreDataMember]
		public string SignOffStatusIdCode
		{
			// Read only: the internal code comes from the option set itself and cannot be assigned
			// through the entity.
			get { return GetPickListCode("signoffstatusid"); }
		}
		
		/// <summary>
		/// Converts the stored sign-off request date to the time zone in the given user settings;
		/// the stored value is left unchanged.
		/// </summary>
		public DateTime? GetLocalSignOffRequestDate(IUserSetting userSetting)
		{
			return GetLocalDateTimeValue("signoffrequestdate", userSetting);
		}
		
		/// <summary>
		/// Same conversion as the method above, returned as text formatted per the user settings.
		/// </summary>
		public string GetFormattedLocalSignOffRequestDate(IUserSetting userSetting)
		{
			return GetFormattedLocalDateTimeValue("signoffrequestdate", userSetting);
		}
		
		public DateTime? GetLocalCompletedOn(IUserSetting userSetting)
		{
			return GetLocalDateTimeValue("completedon", userSetting);
		}
		
		public string GetFormattedLocalCompletedOn(IUserSetting userSetting)
		{
			return GetFormattedLocalDateTimeValue("completedon", userSetting);
		}
		
		public DateTime? GetLocalSignOffDate(IUserSetting userSetting)
		{
			return GetLocalDateTimeValue("signoffdate", userSetting);
		}
		
		public string GetFormattedLocalSignOffDate(IUserSetting userSetting)
		{
			return GetFormattedLocalDateTimeValue("signoffdate", userSetting);
		}
		
		public DateTime? GetLocalDocumentModifiedOn(IUserSetting userSetting)
		{
			return GetLocalDateTimeValue("documentmodifiedon", userSetting);
		}
		
		public string GetFormattedLocalDocumentModifiedOn(IUserSetting userSetting)
		{
			return GetFormattedLocalDateTimeValue("documentmodifiedon", userSetting);
		}

		/// <summary>
		/// Retrieves the value for the field 'assessmentid' in it's state before any changes were made.
		/// </summary>
		public Guid? PreviousAssessmentId
		{
			// Gives the value as first loaded, so callers can compare it with the current value
			// before saving.
			get { return GetPreviousGuidValue("assessmentid"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'assessmentidname' in it's state before any changes were made.
		/// </summary>
		public string PreviousAssessmentIdName
		{
			get { return GetPreviousMultilookupDisplayValue("assessmentid"); }
		}

		/// <summary>
		/// Retrieves the business object type name of the referenced business object for the field 'assessmentidtablename' in it's state before any changes were made.
		/// </summary>
		public string PreviousAssessmentIdTableName
		{
			get { return GetPreviousMultilookupBusinessObjectName("assessmentid"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'complete' in it's state before any changes were made.
		/// </summary>
		public bool? PreviousComplete
		{
			get { return GetPreviousFieldValue<bool?>("complete"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'completedbyid' in it's state before any changes were made.
		/// </summary>
		public Guid? PreviousCompletedById
		{
			get { return GetPreviousGuidValue("completedbyid"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'completedbyidname' in it's state before any changes were made.
		/// </summary>
		public string PreviousCompletedByIdName
		{
			get { return GetPreviousReferenceFieldValueName("completedbyid"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'completedon' in it's state before any changes were made.
		/// </summary>
		public DateTime? PreviousCompletedOn
		{
			get { return GetPreviousFieldValue<DateTime?>("completedon"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'documentmodifiedbyid' in it's state before any changes were made.
		/// </summary>
		public Guid? PreviousDocumentModifiedById
		{
			get { return GetPreviousGuidValue("documentmodifiedbyid"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'documentmodifiedbyidname' in it's state before any changes were made.
		/// </summary>
		public string PreviousDocumentModifiedByIdName
		{
			get { return GetPreviousReferenceFieldValueName("documentmodifiedbyid"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'documentmodifiedon' in it's state before any changes were made.
		/// </summary>
		public DateTime? PreviousDocumentModifiedOn
		{
			get { return GetPreviousFieldValue<DateTime?>("documentmodifiedon"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'documentsectionid' in it's state before any changes were made.
		/// </summary>
		public Guid? PreviousDocumentSectionId
		{
			get { return GetPreviousGuidValue("documentsectionid"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'documentsectionidname' in it's state before any changes were made.
		/// </summary>
		public string PreviousDocumentSectionIdName
		{
			get { return GetPreviousReferenceFieldValueName("documentsectionid"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'excludefromassessment' in it's state before any changes were made.
		/// </summary>
		public bool? PreviousExcludeFromAssessment
		{
			get { return GetPreviousFieldValue<bool?>("excludefromassessment"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'excludefromprint' in it's state before any changes were made.
		/// </summary>
		public bool? PreviousExcludeFromPrint
		{
			get { return GetPreviousFieldValue<bool?>("excludefromprint"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'haschangedfrompreviousassessment' in it's state before any changes were made.
		/// </summary>
		public bool? PreviousHasChangedFromPreviousAssessment
		{
			get { return GetPreviousFieldValue<bool?>("haschangedfrompreviousassessment"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'inactive' in it's state before any changes were made.
		/// </summary>
		public bool? PreviousInactive
		{
			get { return GetPreviousFieldValue<bool?>("inactive"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'signoffbyid' in it's state before any changes were made.
		/// </summary>
		public Guid? PreviousSignoffById
		{
			get { return GetPreviousGuidValue("signoffbyid"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'signoffbyidname' in it's state before any changes were made.
		/// </summary>
		public string PreviousSignoffByIdName
		{
			get { return GetPreviousReferenceFieldValueName("signoffbyid"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'signoffcomment' in it's state before any changes were made.
		/// </summary>
		public string PreviousSignOffComment
		{
			get { return GetPreviousFieldValue<string>("signoffcomment"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'signoffdate' in it's state before any changes were made.
		/// </summary>
		public DateTime? PreviousSignOffDate
		{
			get { return GetPreviousFieldValue<DateTime?>("signoffdate"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'signoffrequestcomment' in it's state before any changes were made.
		/// </summary>
		public string PreviousSignOffRequestComment
		{
			get { return GetPreviousFieldValue<string>("signoffrequestcomment"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'signoffrequestdate' in it's state before any changes were made.
		/// </summary>
		public DateTime? PreviousSignOffRequestDate
		{
			get { return GetPreviousFieldValue<DateTime?>("signoffrequestdate"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'signoffrequestedbyid' in it's state before any changes were made.
		/// </summary>
		public Guid? PreviousSignOffRequestedById
		{
			get { return GetPreviousGuidValue("signoffrequestedbyid"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'signoffrequestedbyidname' in it's state before any changes were made.
		/// </summary>
		public string PreviousSignOffRequestedByIdName
		{
			get { return GetPreviousReferenceFieldValueName("signoffrequestedbyid"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'signoffrequestedtoid' in it's state before any changes were made.
		/// </summary>
		public Guid? PreviousSignOffRequestedToId
		{
			get { return GetPreviousGuidValue("signoffrequestedtoid"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'signoffrequestedtoidname' in it's state before any changes were made.
		/// </summary>
		public string PreviousSignOffRequestedToIdName
		{
			get { return GetPreviousReferenceFieldValueName("signoffrequestedtoid"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'signoffrequired' in it's state before any changes were made.
		/// </summary>
		public bool? PreviousSignoffRequired
		{
			get { return GetPreviousFieldValue<bool?>("signoffrequired"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'signoffstatusid' in it's state before any changes were made.
		/// </summary>
		public int? PreviousSignOffStatusId
		{
			get { return GetPreviousFieldValue<int?>("signoffstatusid"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'signoffstatusidname' in it's state before any changes were made.
		/// </summary>
		public string PreviousSignOffStatusIdName
		{
			get { return GetPreviousReferenceFieldValueName("signoffstatusid"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'usersaved' in it's state before any changes were made.
		/// </summary>
		public bool? PreviousUserSaved
		{
			get { return GetPreviousFieldValue<bool?>("usersaved"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'assessmentid' has changed in value.
		/// </summary>
		public bool AssessmentIdHasChanged
		{
			// True once the field has been assigned a value different from the one it was loaded
			// with.
			get { return HasChanged("assessmentid"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'complete' has changed in value.
		/// </summary>
		public bool CompleteHasChanged
		{
			get { return HasChanged("complete"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'completedbyid' has changed in value.
		/// </summary>
		public bool CompletedByIdHasChanged
		{
			get { return HasChanged("completedbyid"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'completedon' has changed in value.
		/// </summary>
		public bool CompletedOnHasChanged
		{
			get { return HasChanged("completedon"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'documentmodifiedbyid' has changed in value.
		/// </summary>
		public bool DocumentModifiedByIdHasChanged
		{
			get { return HasChanged("documentmodifiedbyid"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'documentmodifiedon' has changed in value.
		/// </summary>
		public bool DocumentModifiedOnHasChanged
		{
			get { return HasChanged("documentmodifiedon"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'documentsectionid' has changed in value.
		/// </summary>
		public bool DocumentSectionIdHasChanged
		{
			get { return HasChanged("documentsectionid"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'excludefromassessment' has changed in value.
		/// </summary>
		public bool ExcludeFromAssessmentHasChanged
		{
			get { return HasChanged("excludefromassessment"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'excludefromprint' has changed in value.
		/// </summary>
		public bool ExcludeFromPrintHasChanged
		{
			get { return HasChanged("excludefromprint"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'haschangedfrompreviousassessment' has changed in value.
		/// </summary>
		public bool HasChangedFromPreviousAssessmentHasChanged
		{
			get { return HasChanged("haschangedfrompreviousassessment"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'inactive' has changed in value.
		/// </summary>
		public bool InactiveHasChanged
		{
			get { return HasChanged("inactive"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'signoffbyid' has changed in value.
		/// </summary>
		public bool SignoffByIdHasChanged
		{
			get { return HasChanged("signoffbyid"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'signoffcomment' has changed in value.
		/// </summary>
		public bool SignOffCommentHasChanged
		{
			get { return HasChanged("signoffcomment"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'signoffdate' has changed in value.
		/// </summary>
		public bool SignOffDateHasChanged
		{
			get { return HasChanged("signoffdate"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'signoffrequestcomment' has changed in value.
		/// </summary>
		public bool SignOffRequestCommentHasChanged
		{
			get { return HasChanged("signoffrequestcomment"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'signoffrequestdate' has changed in value.
		/// </summary>
		public bool SignOffRequestDateHasChanged
		{
			get { return HasChanged("signoffrequestdate"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'signoffrequestedbyid' has changed in value.
		/// </summary>
		public bool SignOffRequestedByIdHasChanged
		{
			get { return HasChanged("signoffrequestedbyid"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'signoffrequestedtoid' has changed in value.
		/// </summary>
		public bool SignOffRequestedToIdHasChanged
		{
			get { return HasChanged("signoffrequestedtoid"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'signoffrequired' has changed in value.
		/// </summary>
		public bool SignoffRequiredHasChanged
		{
			get { return HasChanged("signoffrequired"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'signoffstatusid' has changed in value.
		/// </summary>
		public bool SignOffStatusIdHasChanged
		{
			get { return HasChanged("signoffstatusid"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'usersaved' has changed in value.
		/// </summary>
		public bool UserSavedHasChanged
		{
			get { return HasChanged("usersaved"); }
		}

		#endregion

		/// <summary>
		/// Builds a query for a single record by primary key, loading only the given fields. The
		/// filter uses And, so any condition a caller adds narrows the match further. With
		/// includeDisplayNameData set, lookup display text is loaded as well.
		/// </summary>
		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
		{
			var query = new DataQuery(DatabaseTableName, fields)
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(Enums.LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData
			};
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equals, id);

			return query;
		}

		/// <summary>
		/// Loads every column listed in GetFieldNames.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		/// <summary>
		/// Has no filter, so unless the caller adds conditions it matches every row in the table.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
		}
		#region Enums
		
		/// <summary>
		/// Retrieves the value for the field [signoffstatusid].
		/// </summary>
		public SignOffStatus SignOffStatus
		{
			// A null status is cast from 0, so an unset status reads as the enum member with value
			// 0, if one exists, rather than failing.
			get { return (SignOffStatus)this.SignOffStatusId.GetValueOrDefault(0); }
		}
		
		#endregion
		
		#region Field Names
		/// <summary>
		/// Column names for use in query conditions; these must stay equal to the keys used by the
		/// properties above.
		/// </summary>
		public static class Fields {
			public static readonly string AssessmentId = "assessmentid";
			public static readonly string Complete = "complete";
			public static readonly string CompletedById = "completedbyid";
			public static readonly string CompletedOn = "completedon";
			public static readonly string DocumentModifiedById = "documentmodifiedbyid";
			public static readonly string DocumentModifiedOn = "documentmodifiedon";
			public static readonly string DocumentSectionId = "documentsectionid";
			public static readonly string ExcludeFromAssessment = "excludefromassessment";
			public static readonly string ExcludeFromPrint = "excludefromprint";
			public static readonly string HasChangedFromPreviousAssessment = "haschangedfrompreviousassessment";
			public static readonly string Inactive = "inactive";
			public static readonly string SignoffById = "signoffbyid";
			public static readonly string SignOffComment = "signoffcomment";
			public static readonly string SignOffDate = "signoffdate";
			public static readonly string SignOffRequestComment = "signoffrequestcomment";
			public static readonly string SignOffRequestDate = "signoffrequestdate";
			public static readonly string SignOffRequestedById = "signoffrequestedbyid";
			public static readonly string SignOffRequestedToId = "signoffrequestedtoid";
			public static readonly string SignoffRequired = "signoffrequired";
			public static readonly string SignOffStatusId = "signoffstatusid";
			public static readonly string UserSaved = "usersaved";
		}

		#endregion
	}
}

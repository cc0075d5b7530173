using Newtonsoft.Json;
using System;

namespace TorroVo.Sdk.SystemEntities
{
	using LorvoVia.Foundation.Enums;
	using Enums;
	using Query;
	using System.Runtime.Serialization;
	using Newtonsoft.Json.Converters;
	using Interface;
	/// <summary>
	/// Entity for a comment on an assessment section question. Comments can be threaded through
	/// parentcommentid. Unlike the other two entities, this one is not marked Serializable.
	/// </summary>
	[DataContract]
	public class AssessmentSectionQuestionComment : BusinessData
	{
		public const string DatabaseTableName = "assessmentsectionquestioncomment";
		public const string DatabasePrimaryKeyName = "assessmentsectionquestioncommentid";
		/// <summary>
		/// The comment text is the primary field, so the getter and setter use this constant rather
		/// than a string literal.
		/// </summary>
		public const string PrimaryFieldName = "comment";

		/// <summary>
		/// This entity defines no query-building methods; the listed columns are the ones it reads.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new string[]{
				 DatabasePrimaryKeyName
				,"assessmentsectionquestionid"
				,PrimaryFieldName
				,"createdby"
				,"createdon"
				,"inactive"
				,"modifiedby"
				,"modifiedon"
				,"ownerid"
				,"owningbusinessunitid"
				,"parentcommentid"
			};
		}

		public AssessmentSectionQuestionComment() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{}

		#region Properties

		/// <summary>
		/// Retrieves or assigns the value for the field 'assessmentsectionquestionid'.
		/// </summary>
		[IgnoreDataMember]
		public Guid? AssessmentSectionQuestionId
		{
			get { return GetGuidValue("assessmentsectionquestionid"); }
			set { this["assessmentsectionquestionid"] = value; }
		}

		/// <summary>
		/// Retrieves or assigns the value for the field 'comment'.
		/// </summary>
		[IgnoreDataMember]
		public string Comment
		{
			get { return GetFieldValue<string>(PrimaryFieldName); }
			set { this[PrimaryFieldName] = value; }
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
		/// Retrieves or assigns the value for the field 'parentcommentid'.
		/// </summary>
		[IgnoreDataMember]
		public Guid? ParentCommentId
		{
			// Refers to another comment in the same table; null means a top-level comment.
			get { return GetGuidValue("parentcommentid"); }
			set { this["parentcommentid"] = value; }
		}
		
		/// <summary>
		/// Retrieves or assigns the display text for the field 'AssessmentSectionQuestionId'.
		/// </summary>
		[IgnoreDataMember]
		public string AssessmentSectionQuestionIdName
		{
			get { return GetReferenceFieldValueName("assessmentsectionquestionid"); }
			set { SetReferenceFieldValueName("assessmentsectionquestionid", value); }
		}
		
		/// <summary>
		/// Retrieves or assigns the display text for the field 'ParentCommentId'.
		/// </summary>
		[IgnoreDataMember]
		public string ParentCommentIdName
		{
			// Holds the display text of the parent comment, loaded only when display-name data is
			// requested.
			get { return GetReferenceFieldValueName("parentcommentid"); }
			set { SetReferenceFieldValueName("parentcommentid", value); }
		}
		

		/// <summary>
		/// Retrieves the value for the field 'assessmentsectionquestionid' in it's state before any changes were made.
		/// </summary>
		public Guid? PreviousAssessmentSectionQuestionId
		{
			get { return GetPreviousGuidValue("assessmentsectionquestionid"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'assessmentsectionquestionidname' in it's state before any changes were made.
		/// </summary>
		public string PreviousAssessmentSectionQuestionIdName
		{
			get { return GetPreviousReferenceFieldValueName("assessmentsectionquestionid"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'comment' in it's state before any changes were made.
		/// </summary>
		public string PreviousComment
		{
			get { return GetPreviousFieldValue<string>(PrimaryFieldName); }
		}

		/// <summary>
		/// Retrieves the value for the field 'inactive' in it's state before any changes were made.
		/// </summary>
		public bool? PreviousInactive
		{
			get { return GetPreviousFieldValue<bool?>("inactive"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'parentcommentid' in it's state before any changes were made.
		/// </summary>
		public Guid? PreviousParentCommentId
		{
			get { return GetPreviousGuidValue("parentcommentid"); }
		}

		/// <summary>
		/// Retrieves the value for the field 'parentcommentidname' in it's state before any changes were made.
		/// </summary>
		public string PreviousParentCommentIdName
		{
			get { return GetPreviousReferenceFieldValueName("parentcommentid"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'assessmentsectionquestionid' has changed in value.
		/// </summary>
		public bool AssessmentSectionQuestionIdHasChanged
		{
			get { return HasChanged("assessmentsectionquestionid"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'comment' has changed in value.
		/// </summary>
		public bool CommentHasChanged
		{
			get { return HasChanged(PrimaryFieldName); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'inactive' has changed in value.
		/// </summary>
		public bool InactiveHasChanged
		{
			get { return HasChanged("inactive"); }
		}

		/// <summary>
		/// Retrieves a flag indicating whether or not the field 'parentcommentid' has changed in value.
		/// </summary>
		public bool ParentCommentIdHasChanged
		{
			get { return HasChanged("parentcommentid"); }
		}

		#endregion

		#region Field Names
		/// <summary>
		/// These names must match the keys the properties use; Comment here is equal to
		/// PrimaryFieldName.
		/// </summary>
		public static class Fields {
			public static readonly string AssessmentSectionQuestionId = "assessmentsectionquestionid";
			public static readonly string Comment = "comment";
			public static readonly string Inactive = "inactive";
			public static readonly string ParentCommentId = "parentcommentid";
		}

		#endregion
	}
}

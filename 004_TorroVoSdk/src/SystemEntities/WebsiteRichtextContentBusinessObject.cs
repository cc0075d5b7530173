/*
 * Typed wrapper over a row of the websiterichtextcontent table: rich-text content for a website,
 * with start and end dates, an inactive flag and a content type. Each property reads or writes one
 * field key through the base BusinessData store. Previous-value and changed-flag companions use
 * the same keys, and the content type also offers a display name and a pick-list code.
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
	public class WebsiteRichtextContentBusinessObject : BusinessData
	{
		public const string DatabaseTableName = "websiterichtextcontent";
		public const string DatabasePrimaryKeyName = "websiterichtextcontentid";
		public const string PrimaryFieldName = "name";

		/// <summary>
		/// Hides the base Fields class; the lower-case member name matches the lower-case name
		/// property and must be used as written.
		/// </summary>
		public new static class Fields
		{
			public static readonly string Content = "content";
			public static readonly string EndDate = "enddate";
			public static readonly string Inactive = "inactive";
			public static readonly string name = "name";
			public static readonly string StartDate = "startdate";
			public static readonly string WebsiteId = "websiteid";
			public static readonly string WebsiteRichtextContentTypeId = "websiterichtextcontenttypeid";
		}

		/// <summary>
		/// Returns a new array on each call. Besides the typed fields it lists the created and
		/// modified by and on, ownerid, owningbusinessunitid and validforexport columns, which have
		/// no property here.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new string[]
			{
				"content",
				"createdby",
				"createdon",
				"enddate",
				"inactive",
				"modifiedby",
				"modifiedon",
				"name",
				"ownerid",
				"owningbusinessunitid",
				"startdate",
				"validforexport",
				"websiteid",
				DatabasePrimaryKeyName,
				"websiterichtextcontenttypeid"
			};
		}

		public WebsiteRichtextContentBusinessObject() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

		[IgnoreDataMember()]
		public string Content
		{
			get { return GetFieldValue<string>("content"); }
			set { this["content"] = value; }
		}
		[IgnoreDataMember()]
		public DateTime? EndDate
		{
			get { return GetFieldValue<DateTime?>("enddate"); }
			set { this["enddate"] = value; }
		}
		[IgnoreDataMember()]
		public bool? Inactive
		{
			get { return GetFieldValue<bool?>("inactive"); }
			set { this["inactive"] = value; }
		}
		/// <summary>
		/// Reads the literal "name" key rather than PrimaryFieldName; both hold the same string, so
		/// changing only one would split them.
		/// </summary>
		[IgnoreDataMember()]
		public string name
		{
			get { return GetFieldValue<string>("name"); }
			set { this["name"] = value; }
		}
		[IgnoreDataMember()]
		public DateTime? StartDate
		{
			get { return GetFieldValue<DateTime?>("startdate"); }
			set { this["startdate"] = value; }
		}
		[IgnoreDataMember()]
		public Guid? WebsiteId
		{
			get { return GetGuidValue("websiteid"); }
			set { this["websiteid"] = value; }
		}
		/// <summary>
		/// The content type is an integer pick-list value rather than a Guid link. It is therefore
		/// read as int?, and it also has a code read through GetPickListCode below.
		/// </summary>
		[IgnoreDataMember()]
		public int? WebsiteRichtextContentTypeId
		{
			get { return GetFieldValue<int?>("websiterichtextcontenttypeid"); }
			set { this["websiterichtextcontenttypeid"] = value; }
		}

		[IgnoreDataMember()]
		public string WebsiteIdName
		{
			get { return GetReferenceFieldValueName("websiteid"); }
			set { SetReferenceFieldValueName("websiteid", value); }
		}
		[IgnoreDataMember()]
		public string WebsiteRichtextContentTypeIdName
		{
			get { return GetReferenceFieldValueName("websiterichtextcontenttypeid"); }
			set { SetReferenceFieldValueName("websiterichtextcontenttypeid", value); }
		}

		/// <summary>
		/// Read-only: GetPickListCode is called with the same key. There is no setter and no
		/// previous-value counterpart.
		/// </summary>
		[IgnoreDataMember()]
		public string WebsiteRichtextContentTypeIdCode
		{
			get { return GetPickListCode("websiterichtextcontenttypeid"); }
		}

		/// <summary>
		/// Previous values use the same keys as the properties above.
		/// </summary>
		public string PreviousContent { get { return GetPreviousFieldValue<string>("content"); } }
		public DateTime? PreviousEndDate { get { return GetPreviousFieldValue<DateTime?>("enddate"); } }
		public bool? PreviousInactive { get { return GetPreviousFieldValue<bool?>("inactive"); } }
		public string Previousname { get { return GetPreviousFieldValue<string>("name"); } }
		public DateTime? PreviousStartDate { get { return GetPreviousFieldValue<DateTime?>("startdate"); } }
		public Guid? PreviousWebsiteId { get { return GetPreviousGuidValue("websiteid"); } }
		public int? PreviousWebsiteRichtextContentTypeId { get { return GetPreviousFieldValue<int?>("websiterichtextcontenttypeid"); } }

		public string PreviousWebsiteIdName { get { return GetPreviousReferenceFieldValueName("websiteid"); } }
		public string PreviousWebsiteRichtextContentTypeIdName { get { return GetPreviousReferenceFieldValueName("websiterichtextcontenttypeid"); } }

		/// <summary>
		/// One flag per typed field, each passing that field's key to HasChanged.
		/// </summary>
		public bool ContentHasChanged { get { return HasChanged("content"); } }
		public bool EndDateHasChanged { get { return HasChanged("enddate"); } }
		public bool InactiveHasChanged { get { return HasChanged("inactive"); } }
		public bool nameHasChanged { get { return HasChanged("name"); } }
		public bool StartDateHasChanged { get { return HasChanged("startdate"); } }
		public bool WebsiteIdHasChanged { get { return HasChanged("websiteid"); } }
		public bool WebsiteRichtextContentTypeIdHasChanged { get { return HasChanged("websiterichtextcontenttypeid"); } }
	}
}

/*
 * Typed wrapper over a dataextractspecialfield row with two reference columns, handlerid and
 * recordtypeid. Each of these has a Guid property, a display-name property served by the inherited
 * reference helpers, Previous values and a change flag, all keyed by the same literal. inactive
 * and name follow the same pattern but have no display name.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.SystemEntities
{
	[SuppressMessage("Microsoft.Maintainability", "CA1506")]
	[DataContract]
	public class DataExtractSpecialField : BusinessData
	{
		public const string DatabaseTableName = "dataextractspecialfield";
		public const string DatabasePrimaryKeyName = "dataextractspecialfieldid";
		public const string PrimaryFieldName = "name"; 

		public static string[] GetFieldNames()
		{
			// Builds a new array of 10 columns on each call. The audit columns and validforexport
			// are selected but have no typed property here.
			return new string[]
			{
				"createdby"
				,"createdon"
				,DatabasePrimaryKeyName

				,"handlerid"

				,"inactive"
				,"modifiedby"
				,"modifiedon"
				,PrimaryFieldName

				,"recordtypeid"
				,"validforexport"

			};
		}

		public DataExtractSpecialField() : base("dataextractspecialfield", "dataextractspecialfieldid") { }

		[IgnoreDataMember]
		public Guid? HandlerId
		{
			get { return GetGuidValue("handlerid"); }
			set { this["handlerid"] = value; }
		}
		
		[IgnoreDataMember]
		public bool? Inactive
		{
			get { return GetFieldValue<bool?>("inactive"); }
			set { this["inactive"] = value; }
		}

		[IgnoreDataMember]
		public string Name
		{
			get { return GetFieldValue<string>(PrimaryFieldName); }
			set { this[PrimaryFieldName] = value; }
		}
		
		[IgnoreDataMember]
		public Guid? RecordTypeId
		{
			get { return GetGuidValue("recordtypeid"); }
			set { this["recordtypeid"] = value; }
		}

		[IgnoreDataMember]
		public string HandlerIdName
		{
			// Keyed by the id column, so renaming handlerid means changing this pair, the Guid
			// property, its Previous values and its HasChanged flag together.
			get { return GetReferenceFieldValueName("handlerid"); }
			set { SetReferenceFieldValueName("handlerid", value); }
		}

		[IgnoreDataMember]
		public string RecordTypeIdName
		{
			get { return GetReferenceFieldValueName("recordtypeid"); }
			set { SetReferenceFieldValueName("recordtypeid", value); }
		}

		public Guid? PreviousHandlerId
		{
			get { return GetPreviousGuidValue("handlerid"); }
		}

		public string PreviousHandlerIdName
		{
			get { return GetPreviousReferenceFieldValueName("handlerid"); }
		}

		public bool? PreviousInactive
		{
			get { return GetPreviousFieldValue<bool?>("inactive"); }
		}

		public string PreviousName
		{
			get { return GetPreviousFieldValue<string>(PrimaryFieldName); }
		}
		
		public Guid? PreviousRecordTypeId
		{
			get { return GetPreviousGuidValue("recordtypeid"); }
		}

		public string PreviousRecordTypeIdName
		{
			get { return GetPreviousReferenceFieldValueName("recordtypeid"); }
		}

		/// <summary>
		/// Reports changes to the stored Guid only; the display name has no change flag of its own.
		/// </summary>
		public bool HandlerIdHasChanged
		{
			get { return HasChanged("handlerid"); }
		}
		
		public bool InactiveHasChanged
		{
			get { return HasChanged("inactive"); }
		}

		public bool NameHasChanged
		{
			get { return HasChanged(PrimaryFieldName); }
		}
		
		public bool RecordTypeIdHasChanged
		{
			get { return HasChanged("recordtypeid"); }
		}

		/// <summary>
		/// No keys are listed for the display names, because they share the keys of the id columns.
		/// </summary>
		public static class Fields
		{
			public static readonly string HandlerId = "handlerid";
			public static readonly string Inactive = "inactive";
			public static readonly string Name = "name";
			public static readonly string RecordTypeId = "recordtypeid";
		}
	}
}

/*
 * Typed wrapper over a dataextractfile row, built on the inherited string-keyed indexer. Each
 * tracked column appears three ways: a get/set property, a Previous property that reads the prior
 * value, and a HasChanged flag. All three use the same literal key, so a caller can compare the
 * old and new values of one field. Unlike the cached-item and sub-tab records, this class defines
 * no query builders of its own.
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
	public class DataExtractFile : BusinessData
	{
		public const string DatabaseTableName = "dataextractfile";
		public const string DatabasePrimaryKeyName = "dataextractfileid";
		public const string PrimaryFieldName = "name"; 

		public static string[] GetFieldNames()
		{
			// Builds a new array of 13 columns on each call. ownerid and owningbusinessunitid are
			// selected but have no typed property, Previous value or change flag here. Unlike the
			// sibling records, this list has no validforexport.
			return new string[]
			{
				"createdby"
				,"createdon"
				,DatabasePrimaryKeyName

				,"downloaded"

				,"file"

				,"inactive"
				,"modifiedby"
				,"modifiedon"
				,PrimaryFieldName
				,"ownerid"
				,"owningbusinessunitid"
				,"recordcount"

				,"statutorydatareturnid"

			};
		}

		public DataExtractFile() : base("dataextractfile", "dataextractfileid") { }

		[IgnoreDataMember]
		public bool? Downloaded
		{
			get { return GetFieldValue<bool?>("downloaded"); }
			set { this["downloaded"] = value; }
		}
		
		[IgnoreDataMember]
		public Guid? File
		{
			// Guid columns are read through GetGuidValue rather than GetFieldValue<Guid?>.
			get { return GetGuidValue("file"); }
			set { this["file"] = value; }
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
		public int? RecordCount
		{
			get { return GetFieldValue<int?>("recordcount"); }
			set { this["recordcount"] = value; }
		}
		
		[IgnoreDataMember]
		public Guid? StatutoryDataReturnId
		{
			get { return GetGuidValue("statutorydatareturnid"); }
			set { this["statutorydatareturnid"] = value; }
		}

		[IgnoreDataMember]
		public string StatutoryDataReturnIdName
		{
			// The display name is read and set through the reference helpers keyed by the id
			// column, not through a column of its own.
			get { return GetReferenceFieldValueName("statutorydatareturnid"); }
			set { SetReferenceFieldValueName("statutorydatareturnid", value); }
		}


		/// <summary>
		/// The Previous properties are read-only and carry no IgnoreDataMember attribute. They read
		/// the prior value through inherited helpers rather than through the indexer.
		/// </summary>
		public bool? PreviousDownloaded
		{
			get { return GetPreviousFieldValue<bool?>("downloaded"); }
		}
		
		public Guid? PreviousFile
		{
			get { return GetPreviousGuidValue("file"); }
		}
		
		public bool? PreviousInactive
		{
			get { return GetPreviousFieldValue<bool?>("inactive"); }
		}

		public string PreviousName
		{
			get { return GetPreviousFieldValue<string>(PrimaryFieldName); }
		}
		
		public int? PreviousRecordCount
		{
			get { return GetPreviousFieldValue<int?>("recordcount"); }
		}
		
		public Guid? PreviousStatutoryDataReturnId
		{
			get { return GetPreviousGuidValue("statutorydatareturnid"); }
		}

		public string PreviousStatutoryDataReturnIdName
		{
			get { return GetPreviousReferenceFieldValueName("statutorydatareturnid"); }
		}

		/// <summary>
		/// Each flag passes HasChanged the same key that its property uses. The keys must stay in
		/// step with the setters above, or the flag watches a different column.
		/// </summary>
		public bool DownloadedHasChanged
		{
			get { return HasChanged("downloaded"); }
		}
		
		public bool FileHasChanged
		{
			get { return HasChanged("file"); }
		}
		
		public bool InactiveHasChanged
		{
			get { return HasChanged("inactive"); }
		}

		public bool NameHasChanged
		{
			get { return HasChanged(PrimaryFieldName); }
		}
		
		public bool RecordCountHasChanged
		{
			get { return HasChanged("recordcount"); }
		}
		
		public bool StatutoryDataReturnIdHasChanged
		{
			get { return HasChanged("statutorydatareturnid"); }
		}

		/// <summary>
		/// Lists the keys of the typed columns only, without the primary key, owner or audit
		/// columns.
		/// </summary>
		public static class Fields
		{
			public static readonly string Downloaded = "downloaded";
			public static readonly string File = "file";
			public static readonly string Inactive = "inactive";
			public static readonly string Name = "name";
			public static readonly string RecordCount = "recordcount";
			public static readonly string StatutoryDataReturnId = "statutorydatareturnid";
		}
	}
}

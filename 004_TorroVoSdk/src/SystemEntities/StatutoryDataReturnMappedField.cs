/*
 * Wraps one statutorydatareturnmappedfield record, which ties a data field and record type to a
 * statutory data return. It carries a KPI reference string, a required flag, a start and end date
 * and an inactive flag. The constructor hands the table and key column names to BusinessData.
 * Every property then works through the base class by lowercase column key: setters use the
 * indexer, and getters use the typed, Guid or reference-name reads. Each column also has a
 * read-only Previous value and a HasChanged flag.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class StatutoryDataReturnMappedField : BusinessData
    {
        /// <summary>
        /// Static readonly strings read at run time. The properties below repeat these keys as
        /// literals, so the two must stay equal.
        /// </summary>
        public static class Fields
        {			
			public static readonly string DataFieldId = "datafieldid";

			public static readonly string EndDate = "enddate";

			public static readonly string Inactive = "inactive";

			public static readonly string KPIReference = "kpireference";

			public static readonly string RecordTypeId = "recordtypeid";

			public static readonly string Required = "required";

			public static readonly string StartDate = "startdate";

			public static readonly string StatutoryDataReturnId = "statutorydatareturnid";

			public static readonly string Title = "title";

        }
        
        /// <summary>
        /// The key column follows the table-name-plus-"id" pattern. PrimaryFieldName is the "title"
        /// column.
        /// </summary>
        public const string DatabaseTableName = "statutorydatareturnmappedfield";
        public const string DatabasePrimaryKeyName = "statutorydatareturnmappedfieldid";
        public const string PrimaryFieldName = "title";

        /// <summary>
        /// A new array per call, so changes by one caller never reach another. The audit, ownership
        /// and validforexport columns are listed even though this class has no property for them.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] { 
				"createdby", 
				"createdon", 
				"datafieldid", 
				"enddate", 
				"inactive", 
				"kpireference", 
				"modifiedby", 
				"modifiedon", 
				"ownerid", 
				"owningbusinessunitid", 
				"recordtypeid", 
				"required", 
				"startdate", 
				"statutorydatareturnid", 
				DatabasePrimaryKeyName, 
				PrimaryFieldName, 
				"validforexport"
            };
        }

        /// <summary>
        /// Gives the base class the table and primary key names; it sets no field values.
        /// </summary>
        public StatutoryDataReturnMappedField()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

		[IgnoreDataMember]
		public Guid? DataFieldId
		{
			get { return GetGuidValue("datafieldid"); }
			set { this["datafieldid"] = value; }
		}

		[IgnoreDataMember]
		public DateTime? EndDate
		{
			get { return GetFieldValue<DateTime?>("enddate"); }
			set { this["enddate"] = value; }
		}

		[IgnoreDataMember]
		public bool? Inactive
		{
			get { return GetFieldValue<bool?>("inactive"); }
			set { this["inactive"] = value; }
		}

		/// <summary>
		/// KPIReference is stored under the key "kpireference", all lowercase, matching
		/// Fields.KPIReference.
		/// </summary>
		[IgnoreDataMember]
		public string KPIReference
		{
			get { return GetFieldValue<string>("kpireference"); }
			set { this["kpireference"] = value; }
		}

		[IgnoreDataMember]
		public Guid? RecordTypeId
		{
			get { return GetGuidValue("recordtypeid"); }
			set { this["recordtypeid"] = value; }
		}

		/// <summary>
		/// Required is bool?, so a caller must handle null as well as true and false; the setter
		/// stores null through the indexer like any other value.
		/// </summary>
		[IgnoreDataMember]
		public bool? Required
		{
			get { return GetFieldValue<bool?>("required"); }
			set { this["required"] = value; }
		}

		[IgnoreDataMember]
		public DateTime? StartDate
		{
			get { return GetFieldValue<DateTime?>("startdate"); }
			set { this["startdate"] = value; }
		}

		[IgnoreDataMember]
		public Guid? StatutoryDataReturnId
		{
			get { return GetGuidValue("statutorydatareturnid"); }
			set { this["statutorydatareturnid"] = value; }
		}

		[IgnoreDataMember]
		public string Title
		{
			get { return GetFieldValue<string>("title"); }
			set { this["title"] = value; }
		}

		/// <summary>
		/// The three Name properties each use the key of their reference column with the
		/// reference-name accessors, so a Name is read and set separately from its Guid.
		/// </summary>
		[IgnoreDataMember]
		public string DataFieldIdName
		{
			get { return GetReferenceFieldValueName("datafieldid"); }
			set { SetReferenceFieldValueName("datafieldid", value); }
		}

		[IgnoreDataMember]
		public string RecordTypeIdName
		{
			get { return GetReferenceFieldValueName("recordtypeid"); }
			set { SetReferenceFieldValueName("recordtypeid", value); }
		}

		[IgnoreDataMember]
		public string StatutoryDataReturnIdName
		{
			get { return GetReferenceFieldValueName("statutorydatareturnid"); }
			set { SetReferenceFieldValueName("statutorydatareturnid", value); }
		}


		/// <summary>
		/// Read-only previous values; each calls the previous-value method of the same kind as its
		/// current getter, with the same key.
		/// </summary>
		public Guid? PreviousDataFieldId
		{
			get { return GetPreviousGuidValue("datafieldid"); }
		}
		
		public string PreviousDataFieldIdName
		{
			get { return GetPreviousReferenceFieldValueName("datafieldid"); }
		}
		
		public DateTime? PreviousEndDate
		{
			get { return GetPreviousFieldValue<DateTime?>("enddate"); }
		}
		
		public bool? PreviousInactive
		{
			get { return GetPreviousFieldValue<bool?>("inactive"); }
		}
		
		public string PreviousKPIReference
		{
			get { return GetPreviousFieldValue<string>("kpireference"); }
		}
		
		public Guid? PreviousRecordTypeId
		{
			get { return GetPreviousGuidValue("recordtypeid"); }
		}
		
		public string PreviousRecordTypeIdName
		{
			get { return GetPreviousReferenceFieldValueName("recordtypeid"); }
		}
		
		public bool? PreviousRequired
		{
			get { return GetPreviousFieldValue<bool?>("required"); }
		}
		
		public DateTime? PreviousStartDate
		{
			get { return GetPreviousFieldValue<DateTime?>("startdate"); }
		}
		
		public Guid? PreviousStatutoryDataReturnId
		{
			get { return GetPreviousGuidValue("statutorydatareturnid"); }
		}
		
		public string PreviousStatutoryDataReturnIdName
		{
			get { return GetPreviousReferenceFieldValueName("statutorydatareturnid"); }
		}
		
		public string PreviousTitle
		{
			get { return GetPreviousFieldValue<string>("title"); }
		}


		/// <summary>
		/// Flags pass the column key to HasChanged. No flag exists for the Name properties alone.
		/// </summary>
		public bool DataFieldIdHasChanged
		{
			get { return HasChanged("datafieldid"); }
		}

		public bool EndDateHasChanged
		{
			get { return HasChanged("enddate"); }
		}

		public bool InactiveHasChanged
		{
			get { return HasChanged("inactive"); }
		}

		public bool KPIReferenceHasChanged
		{
			get { return HasChanged("kpireference"); }
		}

		public bool RecordTypeIdHasChanged
		{
			get { return HasChanged("recordtypeid"); }
		}

		public bool RequiredHasChanged
		{
			get { return HasChanged("required"); }
		}

		public bool StartDateHasChanged
		{
			get { return HasChanged("startdate"); }
		}

		public bool StatutoryDataReturnIdHasChanged
		{
			get { return HasChanged("statutorydatareturnid"); }
		}

		public bool TitleHasChanged
		{
			get { return HasChanged("title"); }
		}
	}
}

/*
 * Wraps one statutorydatareturnmappedoptionsetitem record, which maps an option set value to a
 * statutory data return code and group. It also holds optional start and end dates and an inactive
 * flag. BusinessData receives the table and key names from the constructor. All typed access then
 * goes through it by lowercase column key. Each column has a settable value, a read-only Previous
 * value and a HasChanged flag. The three reference columns add a Name through the reference-name
 * accessors.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class StatutoryDataReturnMappedOptionSetItem : BusinessData
    {
        /// <summary>
        /// Keys for the typed columns, held as static readonly strings. The property bodies use
        /// matching literals, not these fields.
        /// </summary>
        public static class Fields
        {			
			public static readonly string EndDate = "enddate";

			public static readonly string Inactive = "inactive";

			public static readonly string OptionSetValueId = "optionsetvalueid";

			public static readonly string StartDate = "startdate";

			public static readonly string StatutoryDataReturnCodeId = "statutorydatareturncodeid";

			public static readonly string StatutoryDataReturnGroupId = "statutorydatareturngroupid";

			public static readonly string Title = "title";

        }
        
        /// <summary>
        /// The primary key is the table name plus "id", and the display field is "title".
        /// </summary>
        public const string DatabaseTableName = "statutorydatareturnmappedoptionsetitem";
        public const string DatabasePrimaryKeyName = "statutorydatareturnmappedoptionsetitemid";
        public const string PrimaryFieldName = "title";

        /// <summary>
        /// Builds a fresh array each time. It includes the audit, ownership and validforexport
        /// columns that have no typed property.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] { 
				"createdby", 
				"createdon", 
				"enddate", 
				"inactive", 
				"modifiedby", 
				"modifiedon", 
				"optionsetvalueid", 
				"ownerid", 
				"owningbusinessunitid", 
				"startdate", 
				"statutorydatareturncodeid", 
				"statutorydatareturngroupid", 
				DatabasePrimaryKeyName, 
				PrimaryFieldName, 
				"validforexport"
            };
        }

        /// <summary>
        /// Just forwards the table and primary key names to the base class.
        /// </summary>
        public StatutoryDataReturnMappedOptionSetItem()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

		/// <summary>
		/// Dates come back as DateTime? from the generic getter. No range or order check happens in
		/// this class.
		/// </summary>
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
		/// OptionSetValueId is read with GetGuidValue and written through the indexer under
		/// "optionsetvalueid".
		/// </summary>
		[IgnoreDataMember]
		public Guid? OptionSetValueId
		{
			get { return GetGuidValue("optionsetvalueid"); }
			set { this["optionsetvalueid"] = value; }
		}

		[IgnoreDataMember]
		public DateTime? StartDate
		{
			get { return GetFieldValue<DateTime?>("startdate"); }
			set { this["startdate"] = value; }
		}

		[IgnoreDataMember]
		public Guid? StatutoryDataReturnCodeId
		{
			get { return GetGuidValue("statutorydatareturncodeid"); }
			set { this["statutorydatareturncodeid"] = value; }
		}

		[IgnoreDataMember]
		public Guid? StatutoryDataReturnGroupId
		{
			get { return GetGuidValue("statutorydatareturngroupid"); }
			set { this["statutorydatareturngroupid"] = value; }
		}

		[IgnoreDataMember]
		public string Title
		{
			get { return GetFieldValue<string>("title"); }
			set { this["title"] = value; }
		}

		/// <summary>
		/// Same key as OptionSetValueId, but through the reference-name pair, so the name and the
		/// Guid are read and set independently.
		/// </summary>
		[IgnoreDataMember]
		public string OptionSetValueIdName
		{
			get { return GetReferenceFieldValueName("optionsetvalueid"); }
			set { SetReferenceFieldValueName("optionsetvalueid", value); }
		}

		[IgnoreDataMember]
		public string StatutoryDataReturnCodeIdName
		{
			get { return GetReferenceFieldValueName("statutorydatareturncodeid"); }
			set { SetReferenceFieldValueName("statutorydatareturncodeid", value); }
		}

		[IgnoreDataMember]
		public string StatutoryDataReturnGroupIdName
		{
			get { return GetReferenceFieldValueName("statutorydatareturngroupid"); }
			set { SetReferenceFieldValueName("statutorydatareturngroupid", value); }
		}


		/// <summary>
		/// Each Previous getter passes its key to the previous-value method matching its type. None
		/// of them has a setter.
		/// </summary>
		public DateTime? PreviousEndDate
		{
			get { return GetPreviousFieldValue<DateTime?>("enddate"); }
		}
		
		public bool? PreviousInactive
		{
			get { return GetPreviousFieldValue<bool?>("inactive"); }
		}
		
		public Guid? PreviousOptionSetValueId
		{
			get { return GetPreviousGuidValue("optionsetvalueid"); }
		}
		
		public string PreviousOptionSetValueIdName
		{
			get { return GetPreviousReferenceFieldValueName("optionsetvalueid"); }
		}
		
		public DateTime? PreviousStartDate
		{
			get { return GetPreviousFieldValue<DateTime?>("startdate"); }
		}
		
		public Guid? PreviousStatutoryDataReturnCodeId
		{
			get { return GetPreviousGuidValue("statutorydatareturncodeid"); }
		}
		
		public string PreviousStatutoryDataReturnCodeIdName
		{
			get { return GetPreviousReferenceFieldValueName("statutorydatareturncodeid"); }
		}
		
		public Guid? PreviousStatutoryDataReturnGroupId
		{
			get { return GetPreviousGuidValue("statutorydatareturngroupid"); }
		}
		
		public string PreviousStatutoryDataReturnGroupIdName
		{
			get { return GetPreviousReferenceFieldValueName("statutorydatareturngroupid"); }
		}
		
		public string PreviousTitle
		{
			get { return GetPreviousFieldValue<string>("title"); }
		}


		/// <summary>
		/// HasChanged receives the same key as the matching value property. The Name properties
		/// share these flags rather than having their own.
		/// </summary>
		public bool EndDateHasChanged
		{
			get { return HasChanged("enddate"); }
		}

		public bool InactiveHasChanged
		{
			get { return HasChanged("inactive"); }
		}

		public bool OptionSetValueIdHasChanged
		{
			get { return HasChanged("optionsetvalueid"); }
		}

		public bool StartDateHasChanged
		{
			get { return HasChanged("startdate"); }
		}

		public bool StatutoryDataReturnCodeIdHasChanged
		{
			get { return HasChanged("statutorydatareturncodeid"); }
		}

		public bool StatutoryDataReturnGroupIdHasChanged
		{
			get { return HasChanged("statutorydatareturngroupid"); }
		}

		public bool TitleHasChanged
		{
			get { return HasChanged("title"); }
		}
	}
}

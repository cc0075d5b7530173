/*
 * Wraps one statutorydatareturnmappedbusinessobjectitem record in typed properties over
 * BusinessData's keyed field storage. The record links a business object item to a statutory data
 * return code and group. It also holds a nullable start and end date and an inactive flag. The
 * businessobjectitemid column is a multilookup: its display value and target table name come from
 * multilookup accessors. The code and group references use plain reference-name accessors instead.
 * Every column has a settable current value, a read-only Previous value and a HasChanged flag,
 * each keyed by the same lowercase string.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class StatutoryDataReturnMappedBusinessObjectItem : BusinessData
    {
        /// <summary>
        /// The keys here cover only the typed columns. The multilookup name and table-name columns
        /// listed by GetFieldNames have no entry.
        /// </summary>
        public static class Fields
        {			
			public static readonly string BusinessObjectItemId = "businessobjectitemid";

			public static readonly string EndDate = "enddate";

			public static readonly string Inactive = "inactive";

			public static readonly string StartDate = "startdate";

			public static readonly string StatutoryDataReturnCodeId = "statutorydatareturncodeid";

			public static readonly string StatutoryDataReturnGroupId = "statutorydatareturngroupid";

			public static readonly string Title = "title";

        }
        
        /// <summary>
        /// The primary key name is the table name with "id" appended. The primary field reuses the
        /// "title" column.
        /// </summary>
        public const string DatabaseTableName = "statutorydatareturnmappedbusinessobjectitem";
        public const string DatabasePrimaryKeyName = "statutorydatareturnmappedbusinessobjectitemid";
        public const string PrimaryFieldName = "title";

        /// <summary>
        /// Returns a fresh array each call. Unlike the two plain reference columns,
        /// businessobjectitemid has its derived name and tablename columns in this list. The audit
        /// and ownership columns are listed but have no property here.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] { 
				"businessobjectitemid", 
				"businessobjectitemidname", 
				"businessobjectitemidtablename", 
				"createdby", 
				"createdon", 
				"enddate", 
				"inactive", 
				"modifiedby", 
				"modifiedon", 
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
        /// Only names the table and primary key for the base class; every column starts unset as
        /// far as this class is concerned.
        /// </summary>
        public StatutoryDataReturnMappedBusinessObjectItem()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

		[IgnoreDataMember]
		public Guid? BusinessObjectItemId
		{
			get { return GetGuidValue("businessobjectitemid"); }
			set { this["businessobjectitemid"] = value; }
		}

		/// <summary>
		/// Both dates are read as DateTime? through the generic getter. This class enforces no
		/// order between StartDate and EndDate.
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
		/// Display text for the multilookup goes through its own accessor pair keyed on
		/// "businessobjectitemid", not through the indexer used by BusinessObjectItemId.
		/// </summary>
		[IgnoreDataMember]
		public string BusinessObjectItemIdName
		{
			get { return GetMultilookupDisplayValue("businessobjectitemid"); }
			set { SetMultilookupDisplayValue("businessobjectitemid", value); }
		}

		/// <summary>
		/// Same key as BusinessObjectItemIdName, but this pair stores the name of the table the
		/// item belongs to.
		/// </summary>
		[IgnoreDataMember]
		public string BusinessObjectItemIdTableName
		{
			get { return GetMultilookupBusinessObjectName("businessobjectitemid"); }
			set { SetMultilookupBusinessObjectName("businessobjectitemid", value); }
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
		/// Previous getters are read-only and lack IgnoreDataMember. Each passes its key to the
		/// previous-value method matching its kind: Guid, multilookup display value, multilookup
		/// table name, reference name, or typed field.
		/// </summary>
		public Guid? PreviousBusinessObjectItemId
		{
			get { return GetPreviousGuidValue("businessobjectitemid"); }
		}
		
		public string PreviousBusinessObjectItemIdName
		{
			get { return GetPreviousMultilookupDisplayValue("businessobjectitemid"); }
		}
		
		public string PreviousBusinessObjectItemIdTableName
		{
			get { return GetPreviousMultilookupBusinessObjectName("businessobjectitemid"); }
		}
		
		public DateTime? PreviousEndDate
		{
			get { return GetPreviousFieldValue<DateTime?>("enddate"); }
		}
		
		public bool? PreviousInactive
		{
			get { return GetPreviousFieldValue<bool?>("inactive"); }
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
		/// Change flags go straight to HasChanged with the column key. The multilookup name and
		/// table-name parts have no separate flag.
		/// </summary>
		public bool BusinessObjectItemIdHasChanged
		{
			get { return HasChanged("businessobjectitemid"); }
		}

		public bool EndDateHasChanged
		{
			get { return HasChanged("enddate"); }
		}

		public bool InactiveHasChanged
		{
			get { return HasChanged("inactive"); }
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

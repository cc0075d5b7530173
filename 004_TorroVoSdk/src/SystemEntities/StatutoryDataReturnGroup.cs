/*
 * Wraps one statutorydatareturngroup record in typed properties over the generic field storage in
 * BusinessData. The constructor passes the table and key column names to the base class. Each
 * property then reads or writes one column by its lowercase key. Most columns appear three ways: a
 * settable current value, a read-only Previous value and a HasChanged flag. The three reference
 * columns also get a Name property that uses separate base-class accessors under the same key.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class StatutoryDataReturnGroup : BusinessData
    {
        /// <summary>
        /// These keys are static readonly rather than const, so callers read them at run time. The
        /// typed properties below repeat the same strings as literals, so renaming a column means
        /// changing both places.
        /// </summary>
        public static class Fields
        {			
			public static readonly string Inactive = "inactive";

			public static readonly string OptionSetId = "optionsetid";

			public static readonly string StatutoryDataReturnId = "statutorydatareturnid";

			public static readonly string SyncData = "syncdata";

			public static readonly string TargetBusinessObjectId = "targetbusinessobjectid";

			public static readonly string Title = "title";

        }
        
        /// <summary>
        /// The key column is the table name plus "id". The primary field is the same "title" column
        /// as Fields.Title.
        /// </summary>
        public const string DatabaseTableName = "statutorydatareturngroup";
        public const string DatabasePrimaryKeyName = "statutorydatareturngroupid";
        public const string PrimaryFieldName = "title";

        /// <summary>
        /// Builds a new array on every call, so callers may change it freely. It also lists audit
        /// and ownership columns such as createdby and owningbusinessunitid, which have no typed
        /// property here.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[] { 
				"createdby", 
				"createdon", 
				"inactive", 
				"modifiedby", 
				"modifiedon", 
				"optionsetid", 
				"ownerid", 
				"owningbusinessunitid", 
				DatabasePrimaryKeyName, 
				"statutorydatareturnid", 
				"syncdata", 
				"targetbusinessobjectid", 
				PrimaryFieldName, 
				"validforexport"
            };
        }

        /// <summary>
        /// Sets no column itself; it only names the table and primary key for the base class.
        /// </summary>
        public StatutoryDataReturnGroup()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

		/// <summary>
		/// IgnoreDataMember keeps this out of data-contract serialization. The setter writes
		/// through the base indexer under "inactive", and the getter reads the same key back as
		/// bool?.
		/// </summary>
		[IgnoreDataMember]
		public bool? Inactive
		{
			get { return GetFieldValue<bool?>("inactive"); }
			set { this["inactive"] = value; }
		}

		[IgnoreDataMember]
		public Guid? OptionSetId
		{
			get { return GetGuidValue("optionsetid"); }
			set { this["optionsetid"] = value; }
		}

		[IgnoreDataMember]
		public Guid? StatutoryDataReturnId
		{
			get { return GetGuidValue("statutorydatareturnid"); }
			set { this["statutorydatareturnid"] = value; }
		}

		[IgnoreDataMember]
		public bool? SyncData
		{
			get { return GetFieldValue<bool?>("syncdata"); }
			set { this["syncdata"] = value; }
		}

		[IgnoreDataMember]
		public Guid? TargetBusinessObjectId
		{
			get { return GetGuidValue("targetbusinessobjectid"); }
			set { this["targetbusinessobjectid"] = value; }
		}

		[IgnoreDataMember]
		public string Title
		{
			get { return GetFieldValue<string>("title"); }
			set { this["title"] = value; }
		}

		/// <summary>
		/// Shares the "optionsetid" key with OptionSetId but uses the reference-name accessors
		/// instead of the indexer.
		/// </summary>
		[IgnoreDataMember]
		public string OptionSetIdName
		{
			get { return GetReferenceFieldValueName("optionsetid"); }
			set { SetReferenceFieldValueName("optionsetid", value); }
		}

		[IgnoreDataMember]
		public string StatutoryDataReturnIdName
		{
			get { return GetReferenceFieldValueName("statutorydatareturnid"); }
			set { SetReferenceFieldValueName("statutorydatareturnid", value); }
		}

		[IgnoreDataMember]
		public string TargetBusinessObjectIdName
		{
			get { return GetReferenceFieldValueName("targetbusinessobjectid"); }
			set { SetReferenceFieldValueName("targetbusinessobjectid", value); }
		}


		/// <summary>
		/// The Previous getters pass the same keys to base-class previous-value methods matched to
		/// each type: typed field, Guid, or reference name.
		/// </summary>
		public bool? PreviousInactive
		{
			get { return GetPreviousFieldValue<bool?>("inactive"); }
		}
		
		public Guid? PreviousOptionSetId
		{
			get { return GetPreviousGuidValue("optionsetid"); }
		}
		
		public string PreviousOptionSetIdName
		{
			get { return GetPreviousReferenceFieldValueName("optionsetid"); }
		}
		
		public Guid? PreviousStatutoryDataReturnId
		{
			get { return GetPreviousGuidValue("statutorydatareturnid"); }
		}
		
		public string PreviousStatutoryDataReturnIdName
		{
			get { return GetPreviousReferenceFieldValueName("statutorydatareturnid"); }
		}
		
		public bool? PreviousSyncData
		{
			get { return GetPreviousFieldValue<bool?>("syncdata"); }
		}
		
		public Guid? PreviousTargetBusinessObjectId
		{
			get { return GetPreviousGuidValue("targetbusinessobjectid"); }
		}
		
		public string PreviousTargetBusinessObjectIdName
		{
			get { return GetPreviousReferenceFieldValueName("targetbusinessobjectid"); }
		}
		
		public string PreviousTitle
		{
			get { return GetPreviousFieldValue<string>("title"); }
		}


		/// <summary>
		/// Each flag just passes its column key to HasChanged and has no setter.
		/// </summary>
		public bool InactiveHasChanged
		{
			get { return HasChanged("inactive"); }
		}

		public bool OptionSetIdHasChanged
		{
			get { return HasChanged("optionsetid"); }
		}

		public bool StatutoryDataReturnIdHasChanged
		{
			get { return HasChanged("statutorydatareturnid"); }
		}

		public bool SyncDataHasChanged
		{
			get { return HasChanged("syncdata"); }
		}

		public bool TargetBusinessObjectIdHasChanged
		{
			get { return HasChanged("targetbusinessobjectid"); }
		}

		public bool TitleHasChanged
		{
			get { return HasChanged("title"); }
		}
	}
}

/*
 * Wraps one record of the statutorydatareturnreport table, matching
 * StatutoryDataReturnMissingDataReport field for field except for an added drillthrough flag.
 * Getters read each field through base helpers and setters write through the indexer under the
 * same lowercase name. Static members name the table, key and columns for query builders. The
 * Previous* and *HasChanged properties give the same fields to the base's prior-value and change
 * tracking. GetLocalScheduledDateTime and GetFormattedLocalScheduledDateTime pass a user setting
 * through to the base for scheduleddatetime.
 */
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Serialization is opt-in under [DataContract], and each typed property is marked
    /// [IgnoreDataMember].
    /// </summary>
    [DataContract]
    public class StatutoryDataReturnReport: BusinessData
	{
		#region Static Members 

	    /// <summary>
	    /// These names are what the constructor passes to the base. The primary field is the same
	    /// title column that Title reads and writes.
	    /// </summary>
	    public const string DatabaseTableName = "statutorydatareturnreport";
		public const string DatabasePrimaryKeyName = "statutorydatareturnreportid";
	    public const string PrimaryFieldName = "title";

		/// <summary>
		/// Returns a new 18-column array on every call: the missing-data report's 17 plus
		/// drillthrough. The audit, ownership and validforexport columns have no typed property;
		/// Fields covers only the ten that do.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new string[]{"createdby","createdon","criteria","drillthrough","enddate","inactive","modifiedby","modifiedon","name","ownerid","owningbusinessunitid","reportid","scheduleddatetime","startdate","statutorydatareturnid",DatabasePrimaryKeyName,PrimaryFieldName,"validforexport"};
		}

		#endregion

		#region Constructs

		/// <summary>
		/// Passes only the table and key names to the base; no field values are set.
		/// </summary>
		public StatutoryDataReturnReport() : 
                base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		#endregion

		#region Entity Attributes

		[IgnoreDataMember]
		public string Criteria
		{
		
		get
		{

            return this.GetFieldValue<string>("criteria");            
      
		}
	  
		set
		{
		
            this["criteria"] = value;              
      
		}
      
		}

		/// <summary>
		/// Drillthrough is a nullable flag, so null is distinct from false to the caller.
		/// </summary>
		[IgnoreDataMember]
		public bool? Drillthrough
		{
		
		get
		{

            return this.GetFieldValue<bool?>("drillthrough");            
      
		}
	  
		set
		{
		
            this["drillthrough"] = value;              
      
		}
      
		}

		[IgnoreDataMember]
		public DateTime? EndDate
		{
		
		get
		{

            return this.GetFieldValue<DateTime?>("enddate");            
      
		}
	  
		set
		{
		
            this["enddate"] = value;              
      
		}
      
		}

		[IgnoreDataMember]
		public bool? Inactive
		{
		
		get
		{

            return this.GetFieldValue<bool?>("inactive");            
      
		}
	  
		set
		{
		
            this["inactive"] = value;              
      
		}
      
		}

		[IgnoreDataMember]
		public string Name
		{
		
		get
		{

            return this.GetFieldValue<string>("name");            
      
		}
	  
		set
		{
		
            this["name"] = value;              
      
		}
      
		}

		/// <summary>
		/// Identifier fields are read via GetGuidValue, while the setter still uses the plain
		/// indexer.
		/// </summary>
		[IgnoreDataMember]
		public Guid? ReportId
		{
		
		get
		{

            return GetGuidValue("reportid");
      
		}
	  
		set
		{
		
            this["reportid"] = value;              
      
		}
      
		}

		/// <summary>
		/// This getter applies no user setting; the methods below take one.
		/// </summary>
		[IgnoreDataMember]
		public DateTime? ScheduledDateTime
		{
		
		get
		{

            return this.GetFieldValue<DateTime?>("scheduleddatetime");
      
		}
	  
		set
		{
		
            this["scheduleddatetime"] = value;              
      
		}
      
		}

		[IgnoreDataMember]
		public DateTime? StartDate
		{
		
		get
		{

            return this.GetFieldValue<DateTime?>("startdate");            
      
		}
	  
		set
		{
		
            this["startdate"] = value;              
      
		}
      
		}

		[IgnoreDataMember]
		public Guid? StatutoryDataReturnId
		{
		
		get
		{

            return GetGuidValue("statutorydatareturnid");
      
		}
	  
		set
		{
		
            this["statutorydatareturnid"] = value;              
      
		}
      
		}


		[IgnoreDataMember]
		public string Title
		{
		
		get
		{

            return this.GetFieldValue<string>("title");            
      
		}
	  
		set
		{
		
            this["title"] = value;              
      
		}
      
		}

	    #region References

	    /// <summary>
	    /// The reference's display name is stored and read under the id key statutorydatareturnid;
	    /// the Guid itself is exposed by StatutoryDataReturnId.
	    /// </summary>
	    [IgnoreDataMember]
		public string StatutoryDataReturnIdName
		{
		
		get
		{

            return GetReferenceFieldValueName("statutorydatareturnid");            
      
		}
	  
		set
		{
		
            SetReferenceFieldValueName("statutorydatareturnid", value); 
		}
      
		}


	    #endregion

		#endregion

		#region Method

        /// <summary>
        /// Hands scheduleddatetime and the caller's setting to the base; this overload returns a
        /// nullable DateTime, the next one a string.
        /// </summary>
        public DateTime? GetLocalScheduledDateTime(IUserSetting userSetting)
        {
            return GetLocalDateTimeValue("scheduleddatetime", userSetting);
        }

        public string GetFormattedLocalScheduledDateTime(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("scheduleddatetime", userSetting);
        }

		#endregion

		#region Previous Value Getter, Attribute Changed Getter

		/// <summary>
		/// Prior values come from GetPreviousFieldValue, typed like the current property. Guid
		/// fields use GetPreviousGuidValue and the reference name uses
		/// GetPreviousReferenceFieldValueName.
		/// </summary>
		public String PreviousCriteria
		{
		 get
		 {
          return this.GetPreviousFieldValue<string>("criteria");
		 }   
		}

        /// <summary>
        /// Declared as Boolean? while the getter asks for bool?; both are the same type.
        /// </summary>
        public Boolean? PreviousDrillthrough
		{
		 get
		 {
          return this.GetPreviousFieldValue<bool?>("drillthrough");
		 }   
		}

        public DateTime? PreviousEndDate
		{
		 get
		 {
          return this.GetPreviousFieldValue<DateTime?>("enddate");
		 }   
		}

        public Boolean? PreviousInactive
		{
		 get
		 {
          return this.GetPreviousFieldValue<bool?>("inactive");
		 }   
		}

        public String PreviousName
		{
		 get
		 {
          return this.GetPreviousFieldValue<string>("name");
		 }   
		}

        public Guid? PreviousReportId
		{
		 get
		 {
          return GetPreviousGuidValue("reportid");
		 }   
		}

        public DateTime? PreviousScheduledDateTime
		{
		 get
		 {
          return this.GetPreviousFieldValue<DateTime?>("scheduleddatetime");
		 }   
		}

        public DateTime? PreviousStartDate
		{
		 get
		 {
          return this.GetPreviousFieldValue<DateTime?>("startdate");
		 }   
		}

        public Guid? PreviousStatutoryDataReturnId
		{
		 get
		 {
          return GetPreviousGuidValue("statutorydatareturnid");
		 }   
		}

        public String PreviousStatutoryDataReturnIdName
		{
		 get
		 {
          return GetPreviousReferenceFieldValueName("statutorydatareturnid");
		 }   
		}

        public String PreviousTitle
		{
		 get
		 {
          return this.GetPreviousFieldValue<string>("title");
		 }   
		}

		/// <summary>
		/// Each *HasChanged property hands one field name to the base HasChanged. Keep it identical
		/// to the literal in the matching property.
		/// </summary>
		public bool CriteriaHasChanged
		{
			get
			{
				return HasChanged("criteria");
			}
		}

		public bool DrillthroughHasChanged
		{
			get
			{
				return HasChanged("drillthrough");
			}
		}
		
		public bool EndDateHasChanged
		{
			get
			{
				return HasChanged("enddate");
			}
		}

		public bool InactiveHasChanged
		{
			get
			{
				return HasChanged("inactive");
			}
		}

		public bool NameHasChanged
		{
			get
			{
				return HasChanged("name");
			}
		}

		public bool ReportIdHasChanged
		{
			get
			{
				return HasChanged("reportid");
			}
		}

		public bool ScheduledDateTimeHasChanged
		{
			get
			{
				return HasChanged("scheduleddatetime");
			}
		}
		
		public bool StartDateHasChanged
		{
			get
			{
				return HasChanged("startdate");
			}
		}

		public bool StatutoryDataReturnIdHasChanged
		{
			get
			{
				return HasChanged("statutorydatareturnid");
			}
		}
		
		public bool TitleHasChanged
		{
			get
			{
				return HasChanged("title");
			}
		}

		#endregion

		#region Fields Class

		/// <summary>
		/// Ten static readonly field-name strings. As they are not const, they can't be switch case
		/// labels; editing one does not rename the literal used by its property.
		/// </summary>
		public static class Fields
		{
		    public static readonly string Criteria = "criteria";
		    public static readonly string Drillthrough = "drillthrough";
		    public static readonly string EndDate = "enddate";
		    public static readonly string Inactive = "inactive";
		    public static readonly string Name = "name";
		    public static readonly string ReportId = "reportid";
		    public static readonly string ScheduledDateTime = "scheduleddatetime";
		    public static readonly string StartDate = "startdate";
		    public static readonly string StatutoryDataReturnId = "statutorydatareturnid";
		    public static readonly string Title = "title";
		}

		#endregion
    }
}

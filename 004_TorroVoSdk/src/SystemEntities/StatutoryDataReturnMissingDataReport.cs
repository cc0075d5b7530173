/*
 * Wraps one record of the statutorydatareturnmissingdatareport table in typed properties. Each
 * property reads its field through a base helper and writes it through the string-keyed indexer,
 * using the same lowercase field name both ways. The static constants and GetFieldNames describe
 * the table for code that builds queries. The Previous* and *HasChanged properties pass the same
 * field names to the base's prior-value and change helpers. The only logic of its own is handing a
 * user setting to the base for the scheduled date and time.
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
    /// [DataContract] makes serialization opt-in, and every typed property carries
    /// [IgnoreDataMember], so none of these wrappers is serialized as a member.
    /// </summary>
    [DataContract]
    public class StatutoryDataReturnMissingDataReport: BusinessData
	{
		#region Static Members 

	    /// <summary>
	    /// GetFieldNames embeds the key and primary field constants, so changing either one also
	    /// changes the column list.
	    /// </summary>
	    public const string DatabaseTableName = "statutorydatareturnmissingdatareport";
		public const string DatabasePrimaryKeyName = "statutorydatareturnmissingdatareportid";
	    public const string PrimaryFieldName = "title";

		/// <summary>
		/// Builds a new array on each call, so a caller may alter it without affecting later calls.
		/// It lists 17 columns, including createdby, modifiedon, ownerid, owningbusinessunitid and
		/// validforexport, which have no typed property here; Fields holds only the nine that do.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new string[]{"createdby","createdon","criteria","enddate","inactive","modifiedby","modifiedon","name","ownerid","owningbusinessunitid","reportid","scheduleddatetime","startdate","statutorydatareturnid",DatabasePrimaryKeyName,PrimaryFieldName,"validforexport"};
		}

		#endregion

		#region Constructs

		/// <summary>
		/// Only hands the table and key constants to the base constructor; no field is given a
		/// value.
		/// </summary>
		public StatutoryDataReturnMissingDataReport() : 
                base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		#endregion

		#region Entity Attributes

		/// <summary>
		/// Every attribute property has this shape. The field name literal must match
		/// GetFieldNames, Fields and the matching Previous* and *HasChanged members, or they will
		/// address different columns.
		/// </summary>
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
		/// Guid fields are read through GetGuidValue rather than GetFieldValue&lt;Guid?&gt;, but
		/// are still written through the plain indexer.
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
		/// Reads the field with no user setting involved; the two methods further down pass one to
		/// the base.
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
	    /// Gets and sets the display name under the statutorydatareturnid key, not under a column
	    /// of its own; GetFieldNames lists no separate name column.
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
        /// Both methods give the base the scheduleddatetime field and the caller's setting; one
        /// returns a DateTime?, the other a string.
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
		/// Each Previous* property is typed like its current counterpart; Guid fields use
		/// GetPreviousGuidValue.
		/// </summary>
		public String PreviousCriteria
		{
		 get
		 {
          return this.GetPreviousFieldValue<string>("criteria");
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
		/// Each *HasChanged property passes exactly the field name its current and Previous*
		/// counterparts use.
		/// </summary>
		public bool CriteriaHasChanged
		{
			get
			{
				return HasChanged("criteria");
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
		/// These duplicate the property literals, so a rename must touch both. Being static
		/// readonly rather than const, they can't serve as switch case labels or attribute
		/// arguments.
		/// </summary>
		public static class Fields
		{
		    public static readonly string Criteria = "criteria";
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

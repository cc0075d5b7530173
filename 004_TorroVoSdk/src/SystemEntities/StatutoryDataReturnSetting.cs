/*
 * Wraps one record of the statutorydatareturnsetting table. It holds a name, title, description
 * and string value, tied to a statutory data return by its Guid and display name. Properties map
 * one lowercase field name each onto base helpers for reading and the indexer for writing.
 * Previous* and *HasChanged members expose the base's tracking for the same names. Static members
 * describe the table and columns.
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
    /// Serialization is opt-in here, and the typed properties are excluded with [IgnoreDataMember].
    /// </summary>
    [DataContract]
    public class StatutoryDataReturnSetting: BusinessData
	{
		#region Static Members 

	    /// <summary>
	    /// GetFieldNames embeds the key and primary field constants by reference.
	    /// </summary>
	    public const string DatabaseTableName = "statutorydatareturnsetting";
		public const string DatabasePrimaryKeyName = "statutorydatareturnsettingid";
	    public const string PrimaryFieldName = "title";

		/// <summary>
		/// Builds a new 14-column array per call. Besides the six fields with typed properties, it
		/// includes audit and ownership columns and validforexport.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new string[]{"createdby","createdon","description","inactive","modifiedby","modifiedon","name","ownerid","owningbusinessunitid","statutorydatareturnid",DatabasePrimaryKeyName,PrimaryFieldName,"validforexport","value"};
		}

		#endregion

		#region Constructs

		public StatutoryDataReturnSetting() : 
                base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		#endregion

		#region Entity Attributes

		/// <summary>
		/// Getter and setter share one field name literal, which must also match GetFieldNames and
		/// Fields.
		/// </summary>
		[IgnoreDataMember]
		public string Description
		{
		
		get
		{

            return this.GetFieldValue<string>("description");            
      
		}
	  
		set
		{
		
            this["description"] = value;              
      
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


		/// <summary>
		/// Value is held as a plain string, so any typing of the setting's content is left to
		/// callers.
		/// </summary>
		[IgnoreDataMember]
		public string Value
		{
		
		get
		{

            return this.GetFieldValue<string>("value");            
      
		}
	  
		set
		{
		
            this["value"] = value;              
      
		}
      
		}

	    #region References

	    /// <summary>
	    /// The display name is read and written under the statutorydatareturnid key; no column of
	    /// its own appears in GetFieldNames.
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

		#endregion

		#region Previous Value Getter, Attribute Changed Getter

		/// <summary>
		/// Each Previous* property asks the base for the prior value of one field, typed like its
		/// current property.
		/// </summary>
		public String PreviousDescription
		{
		 get
		 {
          return this.GetPreviousFieldValue<string>("description");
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

        public String PreviousValue
		{
		 get
		 {
          return this.GetPreviousFieldValue<string>("value");
		 }   
		}

		/// <summary>
		/// Each flag passes one field name to the base HasChanged.
		/// </summary>
		public bool DescriptionHasChanged
		{
			get
			{
				return HasChanged("description");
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

		public bool ValueHasChanged
		{
			get
			{
				return HasChanged("value");
			}
		}

		#endregion

		#region Fields Class

		/// <summary>
		/// These duplicate the literals used by the properties; change both together.
		/// </summary>
		public static class Fields
		{
		    public static readonly string Description = "description";
		    public static readonly string Inactive = "inactive";
		    public static readonly string Name = "name";
		    public static readonly string StatutoryDataReturnId = "statutorydatareturnid";
		    public static readonly string Title = "title";
		    public static readonly string Value = "value";
		}

		#endregion
    }
}

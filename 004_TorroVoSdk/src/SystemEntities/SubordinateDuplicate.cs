/*
 * Wraps one record of the subordinateduplicate table, which links a record to a duplicate of it.
 * Properties read through base helpers and write through the indexer by field name. RecordId is a
 * multi-lookup whose display value and target table are reached through dedicated base helpers.
 * Unlike the statutory classes, it supplies its own query builders: one for fetching a single
 * record by key and one for fetching many.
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
    [DataContract]
    public class SubordinateDuplicate: BusinessData
	{
		#region Static Members 

	    /// <summary>
	    /// The key and primary field constants also feed GetFieldNames and the query builders
	    /// below.
	    /// </summary>
	    public const string DatabaseTableName = "subordinateduplicate";
		public const string DatabasePrimaryKeyName = "subordinateduplicateid";
	    public const string PrimaryFieldName = "title";

		/// <summary>
		/// Builds a new 17-column array per call. It includes recordidname and recordidtablename,
		/// so queries built from it name the multi-lookup's display value and table as columns.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new string[]{"createdby","createdon","duplicaterecordid","duplicaterecordnumber","inactive","modifiedby","modifiedon","ownerid","owningbusinessunitid","recorddetails","recordid","recordidname","recordidtablename","recordnumber","submitted",DatabasePrimaryKeyName,PrimaryFieldName};
		}

		#endregion

		#region Constructs

		public SubordinateDuplicate() : 
                base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		#endregion

		#region Entity Attributes

		/// <summary>
		/// Points at the duplicate record; its display name comes from DuplicateRecordIdName below.
		/// </summary>
		[IgnoreDataMember]
		public Guid? DuplicateRecordId
		{
		
		get
		{

            return GetGuidValue("duplicaterecordid");
      
		}
	  
		set
		{
		
            this["duplicaterecordid"] = value;              
      
		}
      
		}

		/// <summary>
		/// Stored as a nullable int, while RecordNumber for the record itself is a string.
		/// </summary>
		[IgnoreDataMember]
		public int? DuplicateRecordNumber
		{
		
		get
		{

            return this.GetFieldValue<int?>("duplicaterecordnumber");            
      
		}
	  
		set
		{
		
            this["duplicaterecordnumber"] = value;              
      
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
		public string RecordDetails
		{
		
		get
		{

            return this.GetFieldValue<string>("recorddetails");            
      
		}
	  
		set
		{
		
            this["recorddetails"] = value;              
      
		}
      
		}

		[IgnoreDataMember]
		public Guid? RecordId
		{
		
		get
		{

            return GetGuidValue("recordid");
      
		}
	  
		set
		{
		
            this["recordid"] = value;              
      
		}
      
		}

		/// <summary>
		/// A string, unlike the int DuplicateRecordNumber.
		/// </summary>
		[IgnoreDataMember]
		public string RecordNumber
		{
		
		get
		{

            return this.GetFieldValue<string>("recordnumber");            
      
		}
	  
		set
		{
		
            this["recordnumber"] = value;              
      
		}
      
		}

		[IgnoreDataMember]
		public bool? Submitted
		{
		
		get
		{

            return this.GetFieldValue<bool?>("submitted");            
      
		}
	  
		set
		{
		
            this["submitted"] = value;              
      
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
	    /// A single-target reference, so it uses the reference-name helpers rather than the
	    /// multi-lookup ones used for recordid.
	    /// </summary>
	    [IgnoreDataMember]
		public string DuplicateRecordIdName
		{
		
		get
		{

            return GetReferenceFieldValueName("duplicaterecordid");            
      
		}
	  
		set
		{
		
            SetReferenceFieldValueName("duplicaterecordid", value); 
		}
      
		}

		/// <summary>
		/// RecordId can point into more than one table, so its label is read and written with the
		/// multi-lookup display helpers.
		/// </summary>
		[IgnoreDataMember]
		public string RecordIdName
		{
		
		get
		{

            return GetMultilookupDisplayValue("recordid");            
      
		}
	  
		set
		{
		
            SetMultilookupDisplayValue("recordid", value); 
		}
      
		}

		/// <summary>
		/// Reads and writes which table recordid points into, through the multi-lookup
		/// business-object-name helpers.
		/// </summary>
		[IgnoreDataMember]
		public string RecordIdTableName
		{
		
		get
		{

            return GetMultilookupBusinessObjectName("recordid");            
      
		}
	  
		set
		{
		
            SetMultilookupBusinessObjectName("recordid", value); 
		}
      
		}


	    #endregion

		#endregion

	 

	    /// <summary>
	    /// Builds a query over the given fields with an AND filter and a single condition: primary
	    /// key equals id. Example: RetriveByIdQuery(id, false, "title") gives a
	    /// subordinateduplicate query over one field with subordinateduplicateid = id.
	    /// </summary>
	    public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
	    {
	        var dataQuery = new DataQuery(DatabaseTableName, fields)
	        {
	            PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And),
	            IncludeDisplayNameData = includeDisplayNameData
	        };
            dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return dataQuery;
	    }

	    /// <summary>
	    /// Passes the full GetFieldNames list. A call with only id and a flag binds here, not to
	    /// the static params overload, because C# prefers the candidate that needs no params
	    /// expansion.
	    /// </summary>
	    public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
	    {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames() );
	    }

	    /// <summary>
	    /// Covers all columns with the key name set but no filter or condition, unlike the by-id
	    /// query.
	    /// </summary>
	    public override DataQuery RetriveMultipleQuery()
		{
            
            return new DataQuery(DatabaseTableName, GetFieldNames()){PrimaryKeyName = DatabasePrimaryKeyName};
		}

		#region Fields Class

		/// <summary>
		/// Holds eight of the field names; GetFieldNames has more.
		/// </summary>
		public static class Fields
		{
		    public static readonly string DuplicateRecordId = "duplicaterecordid";
		    public static readonly string DuplicateRecordNumber = "duplicaterecordnumber";
		    public static readonly string Inactive = "inactive";
		    public static readonly string RecordDetails = "recorddetails";
		    public static readonly string RecordId = "recordid";
		    public static readonly string RecordNumber = "recordnumber";
		    public static readonly string Submitted = "submitted";
		    public static readonly string Title = "title";
		}

		#endregion
    }
}

/*
 * Wraps one record of the systemchart table: a chart definition string with its chart type, data
 * views, record type and an export flag. Properties read typed values through base helpers and
 * write through the indexer by lowercase field name. The chart type is an int that the base can
 * also resolve to a display name and a pick-list code. Like SubordinateDuplicate, it builds its
 * own by-id and multiple-record queries from the table constants and GetFieldNames. It exposes
 * current values only, with no previous-value or change accessors.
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
    public class SystemChartRecord: BusinessData
	{
		#region Static Members 

	    /// <summary>
	    /// The table name differs from the class name, and the primary field is name rather than
	    /// title.
	    /// </summary>
	    public const string DatabaseTableName = "systemchart";
		public const string DatabasePrimaryKeyName = "systemchartid";
	    public const string PrimaryFieldName = "name";

		/// <summary>
		/// Builds a new 14-column array each call. It writes the name literal directly rather than
		/// PrimaryFieldName, so changing that constant leaves this list unchanged.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new string[]{"chartdefinition","charttypeid","createdby","createdon","dataviewid","description","inactive","modifiedby","modifiedon","name","recordtypeid",DatabasePrimaryKeyName,"userdataviewid","validforexport"};
		}

		#endregion

		#region Constructs

		public SystemChartRecord() : 
                base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		#endregion

		#region Entity Attributes

		[IgnoreDataMember]
		public string ChartDefinition
		{
		
		get
		{

            return this.GetFieldValue<string>("chartdefinition");            
      
		}
	  
		set
		{
		
            this["chartdefinition"] = value;              
      
		}
      
		}

		/// <summary>
		/// The chart type is an int rather than a Guid. It is still read through GetFieldValue, and
		/// ChartTypeIdName and ChartTypeIdCode resolve it further.
		/// </summary>
		[IgnoreDataMember]
		public int? ChartTypeId
		{
		
		get
		{

            return this.GetFieldValue<int?>("charttypeid");            
      
		}
	  
		set
		{
		
            this["charttypeid"] = value;              
      
		}
      
		}

		/// <summary>
		/// Both DataViewId and UserDataViewId are separate Guid references, each with its own name
		/// property below.
		/// </summary>
		[IgnoreDataMember]
		public Guid? DataViewId
		{
		
		get
		{

            return GetGuidValue("dataviewid");
      
		}
	  
		set
		{
		
            this["dataviewid"] = value;              
      
		}
      
		}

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
		public Guid? RecordTypeId
		{
		
		get
		{

            return GetGuidValue("recordtypeid");
      
		}
	  
		set
		{
		
            this["recordtypeid"] = value;              
      
		}
      
		}

		[IgnoreDataMember]
		public Guid? UserDataViewId
		{
		
		get
		{

            return GetGuidValue("userdataviewid");
      
		}
	  
		set
		{
		
            this["userdataviewid"] = value;              
      
		}
      
		}

		/// <summary>
		/// Unlike the statutory classes, this one exposes validforexport as a typed property and in
		/// Fields.
		/// </summary>
		[IgnoreDataMember]
		public bool? ValidForExport
		{
		
		get
		{

            return this.GetFieldValue<bool?>("validforexport");            
      
		}
	  
		set
		{
		
            this["validforexport"] = value;              
      
		}
      
		}

	    #region References

	    /// <summary>
	    /// Reads and sets the display name kept for the charttypeid reference.
	    /// </summary>
	    [IgnoreDataMember]
		public string ChartTypeIdName
		{
		
		get
		{

            return GetReferenceFieldValueName("charttypeid");            
      
		}
	  
		set
		{
		
            SetReferenceFieldValueName("charttypeid", value); 
		}
      
		}

		/// <summary>
		/// Read-only: asks the base for the pick-list code stored for charttypeid. There is no
		/// setter, so the code can't be assigned through this class.
		/// </summary>
		[IgnoreDataMember]
		public string ChartTypeIdCode
		{
		
		get
		{

            return GetPickListCode("charttypeid");
		}
      
		}


		[IgnoreDataMember]
		public string DataViewIdName
		{
		
		get
		{

            return GetReferenceFieldValueName("dataviewid");            
      
		}
	  
		set
		{
		
            SetReferenceFieldValueName("dataviewid", value); 
		}
      
		}

		[IgnoreDataMember]
		public string RecordTypeIdName
		{
		
		get
		{

            return GetReferenceFieldValueName("recordtypeid");            
      
		}
	  
		set
		{
		
            SetReferenceFieldValueName("recordtypeid", value); 
		}
      
		}

		[IgnoreDataMember]
		public string UserDataViewIdName
		{
		
		get
		{

            return GetReferenceFieldValueName("userdataviewid");            
      
		}
	  
		set
		{
		
            SetReferenceFieldValueName("userdataviewid", value); 
		}
      
		}


	    #endregion

		#endregion

	 

	    /// <summary>
	    /// Builds a systemchart query over the given fields with an AND filter and one condition,
	    /// systemchartid equal to id. includeDisplayNameData is copied to the query unchanged.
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
	    /// Requests every column from GetFieldNames; the flag becomes the query's
	    /// IncludeDisplayNameData.
	    /// </summary>
	    public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
	    {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames() );
	    }

	    /// <summary>
	    /// Requests all columns with the key name set but adds no filter.
	    /// </summary>
	    public override DataQuery RetriveMultipleQuery()
		{
            
            return new DataQuery(DatabaseTableName, GetFieldNames()){PrimaryKeyName = DatabasePrimaryKeyName};
		}

		#region Fields Class

		/// <summary>
		/// Nine field-name strings. They include validforexport but not the audit columns listed by
		/// GetFieldNames.
		/// </summary>
		public static class Fields
		{
		    public static readonly string ChartDefinition = "chartdefinition";
		    public static readonly string ChartTypeId = "charttypeid";
		    public static readonly string DataViewId = "dataviewid";
		    public static readonly string Description = "description";
		    public static readonly string Inactive = "inactive";
		    public static readonly string Name = "name";
		    public static readonly string RecordTypeId = "recordtypeid";
		    public static readonly string UserDataViewId = "userdataviewid";
		    public static readonly string ValidForExport = "validforexport";
		}

		#endregion
    }
}

/*
 * Typed record for the formula table, with lowercase properties named after its columns that read
 * and write the BusinessData field store. The three integer id columns, for return data type,
 * status and type, each gain a display-name property and a pick-list code property. They are also
 * wrapped by the Type, Status and ReturnDataType enum properties, which convert through the id
 * properties. The Previous* and *HasChanged properties pass the same column names to the base
 * helpers that report earlier values and changes, and Fields repeats the names as static strings.
 */
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class FormulaRecord : BusinessData
    {
        public const string DatabaseTableName = "formula";
        public const string DatabasePrimaryKeyName = "formulaid";
        
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// A new array is returned on each call. It includes "validforexport", which has no typed
        /// property in this class and can be reached only by its column name.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]
            {
                "description",
                "formuladefinition",
                DatabasePrimaryKeyName,
                "formulaparameters",
                "formulareturndatatypeid",
                "formulastatusid",
                "formulasteps",
                "formulatypeid",
                "functionname",
                PrimaryFieldName,
                "script",
                "system",
                "validforexport"
            };
        }

        public FormulaRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {

        }
        
        /// <summary>
        /// Getters read through GetFieldValue&lt;T&gt; with the column's type, and setters store
        /// through the indexer under the same string, null included; a name mistyped in one of them
        /// would split reads and writes.
        /// </summary>
        [IgnoreDataMember]
        public string description
        {
            get
            {
                return GetFieldValue<string>("description");
            }
            set
            {
                this["description"]=value;
            }
        }
        
        [IgnoreDataMember]
        public string formuladefinition
        {
            get
            {
                return GetFieldValue<string>("formuladefinition");
            }
            set
            {
                this["formuladefinition"]=value;
            }
        }
        
        [IgnoreDataMember]
        public string formulaparameters
        {
            get
            {
                return GetFieldValue<string>("formulaparameters");
            }
            set
            {
                this["formulaparameters"]=value;
            }
        }
        
        /// <summary>
        /// This int? id backs formulareturndatatypeidName, formulareturndatatypeidCode and the
        /// ReturnDataType enum property.
        /// </summary>
        [IgnoreDataMember]
        public int? formulareturndatatypeid
        {
            get
            {
                return GetFieldValue<int?>("formulareturndatatypeid");
            }
            set
            {
                this["formulareturndatatypeid"]=value;
            }
        }
        
        [IgnoreDataMember]
        public int? formulastatusid
        {
            get
            {
                return GetFieldValue<int?>("formulastatusid");
            }
            set
            {
                this["formulastatusid"]=value;
            }
        }
        
        [IgnoreDataMember]
        public string formulasteps
        {
            get
            {
                return GetFieldValue<string>("formulasteps");
            }
            set
            {
                this["formulasteps"]=value;
            }
        }
        
        [IgnoreDataMember]
        public int? formulatypeid
        {
            get
            {
                return GetFieldValue<int?>("formulatypeid");
            }
            set
            {
                this["formulatypeid"]=value;
            }
        }
        
        [IgnoreDataMember]
        public string functionname
        {
            get
            {
                return GetFieldValue<string>("functionname");
            }
            set
            {
                this["functionname"]=value;
            }
        }
        
        [IgnoreDataMember]
        public string name
        {
            get
            {
                return GetFieldValue<string>("name");
            }
            set
            {
                this["name"]=value;
            }
        }
        
        [IgnoreDataMember]
        public string script
        {
            get
            {
                return GetFieldValue<string>("script");
            }
            set
            {
                this["script"]=value;
            }
        }
        
        /// <summary>
        /// "system" is a plain column name here; the property is a bool?, so null, false and true
        /// are three separate states.
        /// </summary>
        [IgnoreDataMember]
        public bool? system
        {
            get
            {
                return GetFieldValue<bool?>("system");
            }
            set
            {
                this["system"]=value;
            }
        }
        
        /// <summary>
        /// The Name companions have setters that store a display name beside the id; the Code
        /// companions are read-only and come from GetPickListCode for the same column.
        /// </summary>
        [IgnoreDataMember]
        public string formulareturndatatypeidName { get{ return GetReferenceFieldValueName("formulareturndatatypeid"); } set{ SetReferenceFieldValueName("formulareturndatatypeid", value); } }
        
        [IgnoreDataMember]
        public string formulareturndatatypeidCode { get{ return GetPickListCode("formulareturndatatypeid"); }  }
        
        [IgnoreDataMember]
        public string formulastatusidName { get{ return GetReferenceFieldValueName("formulastatusid"); } set{ SetReferenceFieldValueName("formulastatusid", value); } }
        
        [IgnoreDataMember]
        public string formulastatusidCode { get{ return GetPickListCode("formulastatusid"); }  }
        
        [IgnoreDataMember]
        public string formulatypeidName { get{ return GetReferenceFieldValueName("formulatypeid"); } set{ SetReferenceFieldValueName("formulatypeid", value); } }
        
        [IgnoreDataMember]
        public string formulatypeidCode { get{ return GetPickListCode("formulatypeid"); }  }
        
        
        
        
        /// <summary>
        /// The Previous* properties are read-only views through GetPreviousFieldValue&lt;T&gt;; the
        /// Code companions have no previous counterpart.
        /// </summary>
        public string Previousdescription
        {
            get
            {
                return GetPreviousFieldValue<string>("description");
            }
        }
        
        
        
        public string Previousformuladefinition
        {
            get
            {
                return GetPreviousFieldValue<string>("formuladefinition");
            }
        }
        
        
        
        public string Previousformulaparameters
        {
            get
            {
                return GetPreviousFieldValue<string>("formulaparameters");
            }
        }
        
        
        
        public int? Previousformulareturndatatypeid
        {
            get
            {
                return GetPreviousFieldValue<int?>("formulareturndatatypeid");
            }
        }

        /// <summary>
        /// The previous display name comes from GetPreviousReferenceFieldValueName, separately from
        /// the previous id above it, so the two are read independently.
        /// </summary>
        public string PreviousformulareturndatatypeidName
        {
            get
            {
                return GetPreviousReferenceFieldValueName("formulareturndatatypeid");
            }
        }
        
        public int? Previousformulastatusid
        {
            get
            {
                return GetPreviousFieldValue<int?>("formulastatusid");
            }
        }

        public string PreviousformulastatusidName
        {
            get
            {
                return GetPreviousReferenceFieldValueName("formulastatusid");
            }
        }
        
        
        public string Previousformulasteps
        {
            get
            {
                return GetPreviousFieldValue<string>("formulasteps");
            }
        }
        
        
        
        public int? Previousformulatypeid
        {
            get
            {
                return GetPreviousFieldValue<int?>("formulatypeid");
            }
        }

        public string PreviousformulatypeidName
        {
            get
            {
                return GetPreviousReferenceFieldValueName("formulatypeid");
            }
        }
        
        public string Previousfunctionname
        {
            get
            {
                return GetPreviousFieldValue<string>("functionname");
            }
        }
        
        
        
        
        
        public string Previousname
        {
            get
            {
                return GetPreviousFieldValue<string>("name");
            }
        }
        
        
        
        public string Previousscript
        {
            get
            {
                return GetPreviousFieldValue<string>("script");
            }
        }
        
        
        
        public bool? Previoussystem
        {
            get
            {
                return GetPreviousFieldValue<bool?>("system");
            }
        }
        
        
        
        
        
        /// <summary>
        /// There is one change check for each of the eleven typed columns; changes to the Name
        /// companions have no check of their own here.
        /// </summary>
        public bool descriptionHasChanged
        {
            get
            {
                return HasChanged("description");
            }
        }
        
        public bool formuladefinitionHasChanged
        {
            get
            {
                return HasChanged("formuladefinition");
            }
        }
        
        public bool formulaparametersHasChanged
        {
            get
            {
                return HasChanged("formulaparameters");
            }
        }
        
        public bool formulareturndatatypeidHasChanged
        {
            get
            {
                return HasChanged("formulareturndatatypeid");
            }
        }
        
        public bool formulastatusidHasChanged
        {
            get
            {
                return HasChanged("formulastatusid");
            }
        }
        
        public bool formulastepsHasChanged
        {
            get
            {
                return HasChanged("formulasteps");
            }
        }
        
        public bool formulatypeidHasChanged
        {
            get
            {
                return HasChanged("formulatypeid");
            }
        }
        
        public bool functionnameHasChanged
        {
            get
            {
                return HasChanged("functionname");
            }
        }
        
        
        
        public bool nameHasChanged
        {
            get
            {
                return HasChanged("name");
            }
        }
        
        public bool scriptHasChanged
        {
            get
            {
                return HasChanged("script");
            }
        }
        
        public bool systemHasChanged
        {
            get
            {
                return HasChanged("system");
            }
        }
        
        
        
        /// <summary>
        /// A null formulatypeid reads as (FormulaType)0. The setter casts the enum to int and
        /// stores it through formulatypeid, so it travels the same indexer path as a direct write;
        /// no check is made that the value is a defined member.
        /// </summary>
        public FormulaType Type { get { return (FormulaType)formulatypeid.GetValueOrDefault(); } set { formulatypeid = (int)value; } }
        
        /// <summary>
        /// The same pattern applies here: a null formulastatusid reads as (FormulaStatus)0, and
        /// assigning Status writes (int)value into formulastatusid.
        /// </summary>
        public FormulaStatus Status { get { return (FormulaStatus)formulastatusid.GetValueOrDefault(); } set { formulastatusid = (int)value; } }
        
        /// <summary>
        /// A null formulareturndatatypeid reads as (FormulaDataType)0, and the setter writes the
        /// enum's integer value back to that column.
        /// </summary>
        public FormulaDataType ReturnDataType { get { return (FormulaDataType)formulareturndatatypeid.GetValueOrDefault(); } set { formulareturndatatypeid = (int)value; } }
        
        /// <summary>
        /// Fields holds the column name strings for callers; it adds "inactive", which
        /// GetFieldNames does not select, and has no entries for "validforexport" or the formulaid
        /// key.
        /// </summary>
        public static class Fields					
        {					
			public static readonly string description = "description";			
			public static readonly string formuladefinition = "formuladefinition";			
			public static readonly string formulaparameters = "formulaparameters";			
			public static readonly string formulareturndatatypeid = "formulareturndatatypeid";			
			public static readonly string formulastatusid = "formulastatusid";			
			public static readonly string formulasteps = "formulasteps";			
			public static readonly string formulatypeid = "formulatypeid";			
			public static readonly string functionname = "functionname";			
			public static readonly string Inactive = "inactive";			
            public static readonly string name = "name";
			public static readonly string script = "script";			
			public static readonly string system = "system";			
        }
    }
}

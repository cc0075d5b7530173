/*
 * Wraps one row of the pathwaytaskcatalogue table as a typed record on top of BusinessData. Every
 * property loads and stores its value by a column-name string through base-class accessors, so the
 * strings in GetFieldNames, the property bodies and the Fields class must agree letter for letter.
 * Each id column has a reference-name property beside it, and previous-value and has-changed
 * getters expose the base class's change tracking for the same keys. The static RetriveByIdQuery
 * builds a query narrowed to one primary key. The two overrides either feed it the full column
 * list or build an unfiltered query over the same columns.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

using Newtonsoft.Json;

using LorvoVia.Foundation.Enums;

using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
	/// <summary>
	/// Because the class carries [DataContract], serializers that honour data contracts include
	/// only members marked [DataMember]. No member declared in this class is marked that way, so
	/// the typed, previous-value and has-changed getters add nothing to that serialized form
	/// whether or not they carry [IgnoreDataMember].
	/// </summary>
	[DataContract]
	public class PathwayTaskCatalogue : BusinessData
	{
		
		/// <summary>
		/// Both query builders use this table name, but the constructor passes its own copy of the
		/// literal. Renaming one without the other leaves the instance and its queries pointing at
		/// different tables.
		/// </summary>
		public const string DatabaseTableName = "pathwaytaskcatalogue";

		public const string DatabasePrimaryKeyName = "pathwaytaskcatalogueid";

		/// <summary>
		/// GetFieldNames reuses this constant, so the query column list follows any change to it.
		/// The Name property and Fields.Name spell "name" out and would not follow.
		/// </summary>
		public const string PrimaryFieldName = "name";
		/// <summary>
		/// Builds a new array on each call, so a caller may reorder or edit the result without
		/// affecting later queries. It lists fourteen columns: the eleven behind the typed
		/// properties, the primary key, and ownerid and owningbusinessunitid. Those last two are
		/// fetched but have no typed property here.
		/// </summary>
		public static string[] GetFieldNames()
		{
			return new string[] {"fieldid"
				, "inactive"
				, "instructions"
				, "linktext"
				, "linktypeid"
				, PrimaryFieldName
				, "ownerid"
				, "owningbusinessunitid"
				, "pathwaystartingrecordtypeid"
				, DatabasePrimaryKeyName
				, "relationshipid"
				, "systemdataviewid"
				, "userdataviewid"
				, "workflowid"};
		}
		
		/// <summary>
		/// Hands the table and key names to BusinessData as literals that duplicate
		/// DatabaseTableName and DatabasePrimaryKeyName.
		/// </summary>
		public PathwayTaskCatalogue() : 
				base("pathwaytaskcatalogue", "pathwaytaskcatalogueid")
		{
		}
		
		#region Properties

		/// <summary>
		/// Guid columns are read with GetGuidValue rather than GetFieldValue&lt;Guid?&gt;. The
		/// setter writes through the base indexer under the same key, so assigning null hands null
		/// to the base class.
		/// </summary>
		[IgnoreDataMember]
		public Guid? FieldId
		{
			get
			{
				return this.GetGuidValue("fieldid");
			}
			set
			{
				this["fieldid"] = value;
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
		public string Instructions
		{
			get
			{
				return this.GetFieldValue<string>("instructions");
			}
			set
			{
				this["instructions"] = value;
			}
		}

		[IgnoreDataMember]
		public string LinkText
		{
			get
			{
				return this.GetFieldValue<string>("linktext");
			}
			set
			{
				this["linktext"] = value;
			}
		}

		/// <summary>
		/// This is the only integer column, and the only one with a pick-list code getter
		/// (LinkTypeIdCode) further down. Its number, display name and code all share the
		/// linktypeid key.
		/// </summary>
		[IgnoreDataMember]
		public int? LinkTypeId
		{
			get
			{
                return this.GetFieldValue<int?>("linktypeid");
			}
			set
			{
				this["linktypeid"] = value;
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
		public Guid? PathwayStartingRecordTypeId
		{
			get
			{
				return this.GetGuidValue("pathwaystartingrecordtypeid");
			}
			set
			{
				this["pathwaystartingrecordtypeid"] = value;
			}
		}

		[IgnoreDataMember]
		public Guid? RelationshipId
		{
			get
			{
				return this.GetGuidValue("relationshipid");
			}
			set
			{
				this["relationshipid"] = value;
			}
		}

		[IgnoreDataMember]
		public Guid? SystemDataViewId
		{
			get
			{
				return this.GetGuidValue("systemdataviewid");
			}
			set
			{
				this["systemdataviewid"] = value;
			}
		}

		[IgnoreDataMember]
		public Guid? UserDataViewId
		{
			get
			{
				return this.GetGuidValue("userdataviewid");
			}
			set
			{
				this["userdataviewid"] = value;
			}
		}

		[IgnoreDataMember]
		public Guid? WorkflowId
		{
			get
			{
				return this.GetGuidValue("workflowid");
			}
			set
			{
				this["workflowid"] = value;
			}
		}
		#endregion

		#region Reference Fields

		/// <summary>
		/// Each *Name property passes its id column's key to the base reference-name accessors. The
		/// id and its display name are therefore set through separate members.
		/// </summary>
		[IgnoreDataMember]
		public string FieldIdName
		{
			get
			{
				return this.GetReferenceFieldValueName("fieldid");
			}
			set
			{
				this.SetReferenceFieldValueName("fieldid", value);
			}
		}
		[IgnoreDataMember]
		public string LinkTypeIdName
		{
			get
			{
				return this.GetReferenceFieldValueName("linktypeid");
			}
			set
			{
				this.SetReferenceFieldValueName("linktypeid", value);
			}
		}
		/// <summary>
		/// This getter is read-only, so the code can be looked up from the linktypeid key but never
		/// assigned directly.
		/// </summary>
		[IgnoreDataMember]
		public string LinkTypeIdCode
		{
			get
			{
				return this.GetPickListCode("linktypeid");
			}
		}

		[IgnoreDataMember]
		public string PathwayStartingRecordTypeIdName
		{
			get
			{
				return this.GetReferenceFieldValueName("pathwaystartingrecordtypeid");
			}
			set
			{
				this.SetReferenceFieldValueName("pathwaystartingrecordtypeid", value);
			}
		}
		[IgnoreDataMember]
		public string RelationshipIdName
		{
			get
			{
				return this.GetReferenceFieldValueName("relationshipid");
			}
			set
			{
				this.SetReferenceFieldValueName("relationshipid", value);
			}
		}
		[IgnoreDataMember]
		public string SystemDataViewIdName
		{
			get
			{
				return this.GetReferenceFieldValueName("systemdataviewid");
			}
			set
			{
				this.SetReferenceFieldValueName("systemdataviewid", value);
			}
		}
		[IgnoreDataMember]
		public string UserDataViewIdName
		{
			get
			{
				return this.GetReferenceFieldValueName("userdataviewid");
			}
			set
			{
				this.SetReferenceFieldValueName("userdataviewid", value);
			}
		}
		[IgnoreDataMember]
		public string WorkflowIdName
		{
			get
			{
				return this.GetReferenceFieldValueName("workflowid");
			}
			set
			{
				this.SetReferenceFieldValueName("workflowid", value);
			}
		}
		#endregion

		#region Previous getters for fields

		/// <summary>
		/// The Previous* getters mirror the typed and reference properties through the base
		/// previous-value accessors on the same keys. None exist for ownerid or
		/// owningbusinessunitid, matching the missing typed properties.
		/// </summary>
		public Guid? PreviousFieldId
		{
			get
			{
				return this.GetPreviousGuidValue("fieldid");
			}
		}

		public string PreviousFieldIdName
		{
			get
			{
				return this.GetPreviousReferenceFieldValueName("fieldid");
			}
		}

		public bool? PreviousInactive
		{
			get
			{
				return this.GetPreviousFieldValue<bool?>("inactive");
			}
		}

		public string PreviousInstructions
		{
			get
			{
				return this.GetPreviousFieldValue<string>("instructions");
			}
		}

		public string PreviousLinkText
		{
			get
			{
				return this.GetPreviousFieldValue<string>("linktext");
			}
		}

		public int? PreviousLinkTypeId
		{
			get
			{
                return this.GetPreviousFieldValue<int?>("linktypeid");
			}
		}

		public string PreviousLinkTypeIdName
		{
			get
			{
				return this.GetPreviousReferenceFieldValueName("linktypeid");
			}
		}

		public string PreviousName
		{
			get
			{
				return this.GetPreviousFieldValue<string>("name");
			}
		}

		public Guid? PreviousPathwayStartingRecordTypeId
		{
			get
			{
				return this.GetPreviousGuidValue("pathwaystartingrecordtypeid");
			}
		}

		public string PreviousPathwayStartingRecordTypeIdName
		{
			get
			{
				return this.GetPreviousReferenceFieldValueName("pathwaystartingrecordtypeid");
			}
		}

		public Guid? PreviousRelationshipId
		{
			get
			{
				return this.GetPreviousGuidValue("relationshipid");
			}
		}

		public string PreviousRelationshipIdName
		{
			get
			{
				return this.GetPreviousReferenceFieldValueName("relationshipid");
			}
		}

		public Guid? PreviousSystemDataViewId
		{
			get
			{
				return this.GetPreviousGuidValue("systemdataviewid");
			}
		}

		public string PreviousSystemDataViewIdName
		{
			get
			{
				return this.GetPreviousReferenceFieldValueName("systemdataviewid");
			}
		}

		public Guid? PreviousUserDataViewId
		{
			get
			{
				return this.GetPreviousGuidValue("userdataviewid");
			}
		}

		public string PreviousUserDataViewIdName
		{
			get
			{
				return this.GetPreviousReferenceFieldValueName("userdataviewid");
			}
		}

		public Guid? PreviousWorkflowId
		{
			get
			{
				return this.GetPreviousGuidValue("workflowid");
			}
		}

		public string PreviousWorkflowIdName
		{
			get
			{
				return this.GetPreviousReferenceFieldValueName("workflowid");
			}
		}

		#endregion

		#region Field Changed Getters

		/// <summary>
		/// There is one flag per typed column, each a single HasChanged call on that column's key.
		/// No flags exist for reference names or the pick-list code.
		/// </summary>
		public bool FieldIdHasChanged
		{
			get
			{
				return this.HasChanged("fieldid");
			}
		}

		public bool InactiveHasChanged
		{
			get
			{
				return this.HasChanged("inactive");
			}
		}

		public bool InstructionsHasChanged
		{
			get
			{
				return this.HasChanged("instructions");
			}
		}

		public bool LinkTextHasChanged
		{
			get
			{
				return this.HasChanged("linktext");
			}
		}

		public bool LinkTypeIdHasChanged
		{
			get
			{
				return this.HasChanged("linktypeid");
			}
		}

		public bool NameHasChanged
		{
			get
			{
				return this.HasChanged("name");
			}
		}

		public bool PathwayStartingRecordTypeIdHasChanged
		{
			get
			{
				return this.HasChanged("pathwaystartingrecordtypeid");
			}
		}

		public bool RelationshipIdHasChanged
		{
			get
			{
				return this.HasChanged("relationshipid");
			}
		}

		public bool SystemDataViewIdHasChanged
		{
			get
			{
				return this.HasChanged("systemdataviewid");
			}
		}

		public bool UserDataViewIdHasChanged
		{
			get
			{
				return this.HasChanged("userdataviewid");
			}
		}

		public bool WorkflowIdHasChanged
		{
			get
			{
				return this.HasChanged("workflowid");
			}
		}

		#endregion
		
		/// <summary>
		/// Provides the correct primary keys to retrieve a single instance of the record correctly
		/// </summary>
		public static Query.DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
		{
			// The filter is created with And, so any condition a caller adds later narrows the
			// result further. Because fields is params, callers can pass single names or a whole
			// array such as GetFieldNames(). Passing nothing yields an empty column list.
			var query = new Query.DataQuery(DatabaseTableName, fields)
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new Query.DataFilter(LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData
			};

			// Only this table's primary key is compared, so the query matches at most the one row
			// whose key equals id.
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id, null);

			return query;
		}

		/// <summary>
		/// The base override's includeFormattedData flag lands in the includeDisplayNameData slot,
		/// so both names drive IncludeDisplayNameData. Every column from GetFieldNames is
		/// requested.
		/// </summary>
		public override Query.DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		/// <summary>
		/// Unlike the by-id query, this sets no Filter and leaves IncludeDisplayNameData at the
		/// DataQuery default. A caller who needs narrowing or display names must set them on the
		/// returned object.
		/// </summary>
		public override Query.DataQuery RetriveMultipleQuery()
		{
			return new Query.DataQuery(DatabaseTableName, GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
			};
		}

		/// <summary>
		/// Provides a list of all possible fields on this entity
		/// </summary>
		public static class Fields
		{
		

			/// <summary>
			/// Only the eleven typed columns are listed here. Code that needs the primary key,
			/// ownerid or owningbusinessunitid must take them from the class constants or plain
			/// strings.
			/// </summary>
			public static readonly string FieldId = "fieldid";
		
			public static readonly string Inactive = "inactive";
		
			public static readonly string Instructions = "instructions";
		
			public static readonly string LinkText = "linktext";
		
			public static readonly string LinkTypeId = "linktypeid";
		
			public static readonly string Name = "name";

			public static readonly string PathwayStartingRecordTypeId = "pathwaystartingrecordtypeid";
		
			public static readonly string RelationshipId = "relationshipid";
		
			public static readonly string SystemDataViewId = "systemdataviewid";
		
			public static readonly string UserDataViewId = "userdataviewid";
		
			public static readonly string WorkflowId = "workflowid";

		}
	}
}

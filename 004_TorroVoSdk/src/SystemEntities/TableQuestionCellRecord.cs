namespace TorroVo.Sdk.SystemEntities
{
    using TorroVo.Sdk.Enums;
    using TorroVo.Sdk.Query;
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// TableQuestionCellRecord class.
    /// Use this class to modify or access record values with out-of-the-box logic. Use for best performance.
    /// </summary>
    [DataContract]
	public class TableQuestionCellRecord : BusinessData
	{
		public const string DatabaseTableName = "tablequestioncell";
		public const string DatabasePrimaryKeyName = "tablequestioncellid";
		public const string PrimaryFieldName = "identifier";
		/// <summary>
		/// Fields lists inactive, but GetFieldNames leaves it out.
		/// </summary>
		public static class Fields
		{
			public readonly static string ColumnPosition = "columnposition";
			public readonly static string Identifier = "identifier";
			public readonly static string Inactive = "inactive";
			public readonly static string ParentQuestionId = "parentquestionid";
			public readonly static string PrintColumnPosition = "printcolumnposition";
			public readonly static string PrintRowPosition = "printrowposition";
			public readonly static string QuestionId = "questionid";
			public readonly static string RowPosition = "rowposition";
			public readonly static string Width = "width";
		}

		/// <summary>
		/// Gets field names in this table as string array.
		/// Use to query data.
		/// </summary>
		public static string[] GetFieldNames()
		{
			// The print row and column positions are loaded apart from the screen row and column
			// positions, so a printout can lay out cells in a different order.
			return new string[]{
				"columnposition",
				"identifier",
				"parentquestionid",
				"printcolumnposition",
				"printrowposition",
				"questionid",
				"rowposition",
				"tablequestioncellid",
				"width"		};
		}

		/// <summary>
		/// Instantiates a new TableQuestionCellRecord.
		/// </summary>
		public TableQuestionCellRecord() : base("tablequestioncell", "tablequestioncellid")
		{

		}
		/// <summary>
		/// Gets or sets the value of ColumnPosition.
		/// </summary>
		[IgnoreDataMember]
		public Nullable<int> ColumnPosition
		{
			get
			{
				return GetFieldValue<Nullable<int>>("columnposition");
			}
			set
			{
				this["columnposition"] = value;
			}
		}
	
		/// <summary>
		/// Gets or sets the value of Identifier.
		/// </summary>
		[IgnoreDataMember]
		public string Identifier
		{
			get
			{
				return GetFieldValue<string>("identifier");
			}
			set
			{
				this["identifier"] = value;
			}
		}
	
		/// <summary>
		/// Gets or sets the value of ParentQuestionId.The record id of TABLE part associated with this record.
		/// </summary>
		[IgnoreDataMember]
		public Nullable<Guid> ParentQuestionId
		{
			get
			{
				// ParentQuestionId is the table question that owns this cell; QuestionId is the
				// question shown in it.
				return this.GetGuidValue("parentquestionid");
			}
			set
			{
				this["parentquestionid"] = value;
			}
		}
	
		/// <summary>
		/// Gets or sets the value of PrintColumnPosition.
		/// </summary>
		[IgnoreDataMember]
		public Nullable<int> PrintColumnPosition
		{
			get
			{
				return GetFieldValue<Nullable<int>>("printcolumnposition");
			}
			set
			{
				this["printcolumnposition"] = value;
			}
		}
	
		/// <summary>
		/// Gets or sets the value of PrintRowPosition.
		/// </summary>
		[IgnoreDataMember]
		public Nullable<int> PrintRowPosition
		{
			get
			{
				return GetFieldValue<Nullable<int>>("printrowposition");
			}
			set
			{
				this["printrowposition"] = value;
			}
		}
	
		/// <summary>
		/// Gets or sets the value of QuestionId.
		/// </summary>
		[IgnoreDataMember]
		public Nullable<Guid> QuestionId
		{
			get
			{
				return this.GetGuidValue("questionid");
			}
			set
			{
				this["questionid"] = value;
			}
		}
	
		/// <summary>
		/// Gets or sets the value of RowPosition.
		/// </summary>
		[IgnoreDataMember]
		public Nullable<int> RowPosition
		{
			get
			{
				return GetFieldValue<Nullable<int>>("rowposition");
			}
			set
			{
				this["rowposition"] = value;
			}
		}
	
		/// <summary>
		/// Gets or sets the value of Width.
		/// </summary>
		[IgnoreDataMember]
		public Nullable<decimal> Width
		{
			get
			{
				return GetFieldValue<Nullable<decimal>>("width");
			}
			set
			{
				this["width"] = value;
			}
		}
	


		// FK Name Properties
		[IgnoreDataMember]
		public string ParentQuestionIdName
		{
			get
			{
				// Reads the name of the referenced question, which is filled only when display
				// name data was requested.
				return this.GetReferenceFieldValueName("parentquestionid");
			}
			set
			{
				this.SetReferenceFieldValueName("parentquestionid", value);
			}
		}
		[IgnoreDataMember]
		public string QuestionIdName
		{
			get
			{
				return this.GetReferenceFieldValueName("questionid");
			}
			set
			{
				this.SetReferenceFieldValueName("questionid", value);
			}
		}
	

	
			// Status properties
			public Nullable<int> PreviousColumnPosition
			{
				// Previous values give the field as first loaded and let a save compare old and
				// new values.
				get { return GetPreviousFieldValue<Nullable<int>>("columnposition"); }
			}
			public string PreviousIdentifier
			{
				get { return GetPreviousFieldValue<string>("identifier"); }
			}
			public Nullable<Guid> PreviousParentQuestionId
			{
				get { return GetPreviousGuidValue("parentquestionid"); }
			}
			public string PreviousParentQuestionIdName
			{
				get { return this.GetPreviousReferenceFieldValueName("parentquestionid"); }
			}
			public Nullable<int> PreviousPrintColumnPosition
			{
				get { return GetPreviousFieldValue<Nullable<int>>("printcolumnposition"); }
			}
			public Nullable<int> PreviousPrintRowPosition
			{
				get { return GetPreviousFieldValue<Nullable<int>>("printrowposition"); }
			}
			public Nullable<Guid> PreviousQuestionId
			{
				get { return GetPreviousGuidValue("questionid"); }
			}
			public string PreviousQuestionIdName
			{
				get { return this.GetPreviousReferenceFieldValueName("questionid"); }
			}
			public Nullable<int> PreviousRowPosition
			{
				get { return GetPreviousFieldValue<Nullable<int>>("rowposition"); }
			}
			public Nullable<decimal> PreviousWidth
			{
				get { return GetPreviousFieldValue<Nullable<decimal>>("width"); }
			}
			/// <summary>
			/// Each HasChanged flag covers one column, so moving a cell can be found without
			/// comparing every field.
			/// </summary>
			public bool ColumnPositionHasChanged
			{
				get { return this.HasChanged("columnposition"); }
			}
			public bool IdentifierHasChanged
			{
				get { return this.HasChanged("identifier"); }
			}
			public bool ParentQuestionIdHasChanged
			{
				get { return this.HasChanged("parentquestionid"); }
			}
			public bool PrintColumnPositionHasChanged
			{
				get { return this.HasChanged("printcolumnposition"); }
			}
			public bool PrintRowPositionHasChanged
			{
				get { return this.HasChanged("printrowposition"); }
			}
			public bool QuestionIdHasChanged
			{
				get { return this.HasChanged("questionid"); }
			}
			public bool RowPositionHasChanged
			{
				get { return this.HasChanged("rowposition"); }
			}
			public bool WidthHasChanged
			{
				get { return this.HasChanged("width"); }
			}



		/// <summary>
		/// Builds a DataQuery that could be use to retrive data by id.
		/// </summary>
		public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
		{
			// The caller picks the columns; pass GetFieldNames for a full row.
			DataQuery Query = new DataQuery(DatabaseTableName, fields)
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData
			};
			// Filters on the primary key only, so the query gives at most one cell.
			Query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);

			return Query;
		}
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			// This overload always fetches every column.
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		/// <summary>
		/// Builds a DataQuery that could be use to retrive all record from this table.
		/// </summary>
		/// <returns></returns>
		public override DataQuery RetriveMultipleQuery()
		{
			// No filter is set, so the query returns every cell of every table question.
			return new DataQuery(DatabaseTableName, GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName
			};
		}
	}
}

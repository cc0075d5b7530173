namespace TorroVo.Sdk.SystemEntities
{
    using TorroVo.Sdk.Enums;
    using TorroVo.Sdk.Query;
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// SecondaryQuestionRecord class.
    /// Use this class to modify or access record values with out-of-the-box logic. Use for best performance.
    /// </summary>
    [DataContract]
	public class SecondaryQuestionRecord : BusinessData
	{
		public const string DatabaseTableName = "secondaryquestion";
		public const string DatabasePrimaryKeyName = "secondaryquestionid";
		public const string PrimaryFieldName = "secondaryquestionidentifier";
		/// <summary>
		/// Fields includes inactive, but GetFieldNames does not, so queries built from that list
		/// never fetch it.
		/// </summary>
		public static class Fields
		{
			public readonly static string DisplayPosition = "displayposition";
			public readonly static string Inactive = "inactive";
			public readonly static string ParentQuestionId = "parentquestionid";
			public readonly static string QuestionId = "questionid";
			public readonly static string SecondaryQuestionIdentifier = "secondaryquestionidentifier";
			public readonly static string Width = "width";
		}

		/// <summary>
		/// Gets field names in this table as string array.
		/// Use to query data.
		/// </summary>
		public static string[] GetFieldNames()
		{
			// The primary key is part of this list, so rows loaded through it carry their own id.
			return new string[]{
				"displayposition",
				"parentquestionid",
				"questionid",
				"secondaryquestionid",
				"secondaryquestionidentifier",
				"width"		};
		}

		/// <summary>
		/// Instantiates a new SecondaryQuestionRecord.
		/// </summary>
		public SecondaryQuestionRecord() : base("secondaryquestion", "secondaryquestionid")
		{

		}
		/// <summary>
		/// Gets or sets the value of DisplayPosition.
		/// </summary>
		[IgnoreDataMember]
		public Nullable<int> DisplayPosition
		{
			get
			{
				return GetFieldValue<Nullable<int>>("displayposition");
			}
			set
			{
				this["displayposition"] = value;
			}
		}
	
		/// <summary>
		/// Gets or sets the value of ParentQuestionId.The record id of SECONDARY part associated with this record.
		/// </summary>
		[IgnoreDataMember]
		public Nullable<Guid> ParentQuestionId
		{
			get
			{
				// Guid fields are read through GetGuidValue rather than GetFieldValue.
				return this.GetGuidValue("parentquestionid");
			}
			set
			{
				this["parentquestionid"] = value;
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
		/// Gets or sets the value of SecondaryQuestionIdentifier.Name of the secondary question
		/// </summary>
		[IgnoreDataMember]
		public string SecondaryQuestionIdentifier
		{
			get
			{
				return GetFieldValue<string>("secondaryquestionidentifier");
			}
			set
			{
				this["secondaryquestionidentifier"] = value;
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
				// Reads the display name of the referenced question, which is present only when
				// the query asked for display name data.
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
			public Nullable<int> PreviousDisplayPosition
			{
				// Previous values hold the field as it was before the current edits, and are used
				// with the HasChanged flags to find what a save changes.
				get { return GetPreviousFieldValue<Nullable<int>>("displayposition"); }
			}
			public Nullable<Guid> PreviousParentQuestionId
			{
				get { return GetPreviousGuidValue("parentquestionid"); }
			}
			public string PreviousParentQuestionIdName
			{
				get { return this.GetPreviousReferenceFieldValueName("parentquestionid"); }
			}
			public Nullable<Guid> PreviousQuestionId
			{
				get { return GetPreviousGuidValue("questionid"); }
			}
			public string PreviousQuestionIdName
			{
				get { return this.GetPreviousReferenceFieldValueName("questionid"); }
			}
			public string PreviousSecondaryQuestionIdentifier
			{
				get { return GetPreviousFieldValue<string>("secondaryquestionidentifier"); }
			}
			public Nullable<decimal> PreviousWidth
			{
				get { return GetPreviousFieldValue<Nullable<decimal>>("width"); }
			}
			public bool DisplayPositionHasChanged
			{
				get { return this.HasChanged("displayposition"); }
			}
			public bool ParentQuestionIdHasChanged
			{
				get { return this.HasChanged("parentquestionid"); }
			}
			public bool QuestionIdHasChanged
			{
				get { return this.HasChanged("questionid"); }
			}
			public bool SecondaryQuestionIdentifierHasChanged
			{
				get { return this.HasChanged("secondaryquestionidentifier"); }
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
			// The caller chooses the columns; when fields is empty, the column set depends on
			// DataQuery.
			DataQuery Query = new DataQuery(DatabaseTableName, fields)
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
				IncludeDisplayNameData = includeDisplayNameData
			};
			Query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);

			return Query;
		}
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			// The instance overload always asks for every column in GetFieldNames.
			return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
		}

		/// <summary>
		/// Builds a DataQuery that could be use to retrive all record from this table.
		/// </summary>
		/// <returns></returns>
		public override DataQuery RetriveMultipleQuery()
		{
			// No inactive filter is applied, so all rows are returned.
			return new DataQuery(DatabaseTableName, GetFieldNames())
			{
				PrimaryKeyName = DatabasePrimaryKeyName
			};
		}
	}
}

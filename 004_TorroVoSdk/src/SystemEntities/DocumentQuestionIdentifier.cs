/*
 * Holds one documentquestionidentifier row as plain typed properties and moves it between query
 * results and the record form. RetrieveByIdQuery and RetrieveMultipleQuery build queries over the
 * column list of DocumentQuestionIdentifierRecord. SetValue takes one column value at a time by
 * name and stores it in the matching property. ToBusinessData writes the properties back into a
 * new record under the same lowercase keys. QuestionExist compares this row's placement ids with a
 * candidate's, and the ICacheData members expose Identifier as the name and DocumentId as the
 * first cache group id.
 */
using System;
using System.Runtime.Serialization; 
using System.Runtime.Serialization.Json;
using LorvoVia.Foundation.Interface;
using LorvoVia.Foundation.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// 'DocumentQuestionIdentifier'.<br />
    ////
    /// </summary>
    [Serializable]
    [DataContract]
    public class DocumentQuestionIdentifier : CachedInstance, ICacheData
    {
        /// <summary>
        /// These three names are the table, its key column and the display column; both query
        /// builders read the first two, so they must stay equal to the literals passed to the base
        /// constructor.
        /// </summary>
        public const string DatabaseTableName = "documentquestionidentifier";
        public const string DatabasePrimaryKeyName = "documentquestionidentifierid";
        public const string PrimaryFieldName = "identifier";
        /// <summary>
        /// The base constructor gets the table and key names as literal strings equal to
        /// DatabaseTableName and DatabasePrimaryKeyName, so renaming either means changing both
        /// places.
        /// </summary>
        public DocumentQuestionIdentifier() : base("documentquestionidentifier", "documentquestionidentifierid")
		{
		}
		/// <summary>
		/// 'ApplicableToSnapshot'.<br />
		/// 
		/// </summary>
		[DataMember]
		public bool? ApplicableToSnapshot { get; set; }

		/// <summary>
		/// 'DocumentId'.<br />
		/// 
		/// </summary>
		[DataMember]
		public Guid? DocumentId { get; set; }

		/// <summary>
		/// 'DocumentSectionId'.<br />
		/// 
		/// </summary>
		[DataMember]
		public Guid? DocumentSectionId { get; set; }

		/// <summary>
		/// 'DocumentSectionQuestionId'.<br />
		/// 
		/// </summary>
		[DataMember]
		public Guid? DocumentSectionQuestionId { get; set; }

		/// <summary>
		/// 'HideQuestionText'.<br />
		/// 
		/// </summary>
		[DataMember]
		public bool? HideQuestionText { get; set; }

		/// <summary>
		/// 'Identifier'.<br />
		/// 
		/// </summary>
		[DataMember]
		public string Identifier { get; set; }

		/// <summary>
		/// 'IsMandatory'.<br />
		/// 
		/// </summary>
		[DataMember]
		public bool? IsMandatory { get; set; }

		/// <summary>
		/// 'IsReportingColumnSearchable'.<br />
		/// 
		/// </summary>
		[DataMember]
		public bool? IsReportingColumnSearchable { get; set; }

		/// <summary>
		/// 'LinkedSubQuestionId'.<br />
		/// 
		/// </summary>
		[DataMember]
		public Guid? LinkedSubQuestionId { get; set; }

		/// <summary>
		/// 'LocalIdentifier'.<br />
		/// 
		/// </summary>
		[DataMember]
		public string LocalIdentifier { get; set; }

		/// <summary>
		/// 'ManagerOverrideAllowed'.<br />
		/// 
		/// </summary>
		[DataMember]
		public bool? ManagerOverrideAllowed { get; set; }

		/// <summary>
		/// 'MandatoryOnCompletion'.<br />
		/// 
		/// </summary>
		[DataMember]
		public bool? MandatoryOnCompletion { get; set; }

		/// <summary>
		/// 'ParentQuestionTypeId'.<br />
		/// 
		/// </summary>
		[DataMember]
		public int? ParentQuestionTypeId { get; set; }

		/// <summary>
		/// 'PrimaryQuestionId'.<br />
		/// 
		/// </summary>
		[DataMember]
		public Guid? PrimaryQuestionId { get; set; }

		/// <summary>
		/// 'QuestionCatalogueId'.<br />
		/// 
		/// </summary>
		[DataMember]
		public Guid? QuestionCatalogueId { get; set; }

		/// <summary>
		/// 'QuestionTypeId'.<br />
		/// 
		/// </summary>
		[DataMember]
		public int? QuestionTypeId { get; set; }

		/// <summary>
		/// 'QuestionViewId'.<br />
		/// 
		/// </summary>
		[DataMember]
		public Guid? QuestionViewId { get; set; }

		/// <summary>
		/// 'ReportingColumnAlias'.<br />
		/// 
		/// </summary>
		[DataMember]
		public string ReportingColumnAlias { get; set; }

		/// <summary>
		/// 'RowId'.<br />
		/// 
		/// </summary>
		[DataMember]
		public int? RowId { get; set; }

		/// <summary>
		/// 'SDELinkSectionMode'.<br />
		/// 
		/// </summary>
		[DataMember]
		public bool? SDELinkSectionMode { get; set; }

		/// <summary>
		/// 'SecondaryQuestionId'.<br />
		/// 
		/// </summary>
		[DataMember]
		public Guid? SecondaryQuestionId { get; set; }

		/// <summary>
		/// 'ShowSDELink'.<br />
		/// 
		/// </summary>
		[DataMember]
		public bool? ShowSDELink { get; set; }

		/// <summary>
		/// 'TableQuestionCellId'.<br />
		/// 
		/// </summary>
		[DataMember]
		public Guid? TableQuestionCellId { get; set; }

		/// <summary>
		/// 'ExcludeFromAI'.<br />
		/// Set on questions whose answers are left out of the JSON built for AI use.
		/// </summary>
		[DataMember]
		public bool? ExcludeFromAI { get; set; }



        /// <summary>
        /// Builds a single-row query that selects every column named by
        /// DocumentQuestionIdentifierRecord.GetFieldNames, with the key column also set as
        /// PrimaryKeyName.
        /// </summary>
        internal override TorroVo.Sdk.Query.DataQuery RetrieveByIdQuery(Guid id)
		{
			// The key condition goes into the And filter created here.
			var dataQuery = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, DocumentQuestionIdentifierRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName, Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And) } ;
			dataQuery.AddThisTableCondition( DatabasePrimaryKeyName, ConditionOperatorType.Equal, id );
			
			return dataQuery;
		}

        /// <summary>
        /// Selects every row of the table; inactive rows only when includeInactive is true.
        /// </summary>
        internal override TorroVo.Sdk.Query.DataQuery RetrieveMultipleQuery(bool includeInactive = false)
		{
			// Uses the same column list as RetrieveByIdQuery, so single and list loads offer
			// SetValue the same set of column names.
			var dataQuery = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, DocumentQuestionIdentifierRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName } ;
			if (!includeInactive) dataQuery.AddThisTableCondition( "inactive", ConditionOperatorType.Equal, false );
			
			return dataQuery;
		}

        /// <summary>
        /// Stores one column value in its property. The field name is lower-cased, so matching
        /// ignores case. A null value returns before the switch, so null never clears a property
        /// that already has a value. A name with no case, such as inactive, is ignored without
        /// error.
        /// </summary>
        internal override  void SetValue(string field, object value)
		{
			if (value == null) 
			{
				return;
			}
			
			switch (field.ToLower()) 
			{
				// Boolean and integer columns are unboxed with (bool?) and (int?), and these casts
				// only accept a boxed bool or int: a boxed long or string throws
				// InvalidCastException. Guid columns go through ToGuid instead.
				case "applicabletosnapshot":
					this.ApplicableToSnapshot = (bool?)value;
					break;
				case "documentid":
					this.DocumentId = this.ToGuid( value );
					break;
				case "documentsectionid":
					this.DocumentSectionId = this.ToGuid( value );
					break;
				case "documentsectionquestionid":
					this.DocumentSectionQuestionId = this.ToGuid( value );
					break;
				case "hidequestiontext":
					this.HideQuestionText = (bool?)value;
					break;
				case "identifier":
					// String columns use a plain cast, so any non-null value that is not a string
					// throws InvalidCastException.
					this.Identifier = (string)value;
					break;
				case "ismandatory":
					this.IsMandatory = (bool?)value;
					break;
				case "isreportingcolumnsearchable":
					this.IsReportingColumnSearchable = (bool?)value;
					break;
				case "linkedsubquestionid":
					this.LinkedSubQuestionId = this.ToGuid( value );
					break;
				case "localidentifier":
					this.LocalIdentifier = (string)value;
					break;
				case "manageroverrideallowed":
					this.ManagerOverrideAllowed = (bool?)value;
					break;
				case "mandatoryoncompletion":
					this.MandatoryOnCompletion = (bool?)value;
					break;
				case "parentquestiontypeid":
					this.ParentQuestionTypeId = (int?)value;
					break;
				case "primaryquestionid":
					this.PrimaryQuestionId = this.ToGuid( value );
					break;
				case "questioncatalogueid":
					this.QuestionCatalogueId = this.ToGuid( value );
					break;
				case "questiontypeid":
					this.QuestionTypeId = (int?)value;
					break;
				case "questionviewid":
					this.QuestionViewId = this.ToGuid( value );
					break;
				case "reportingcolumnalias":
					this.ReportingColumnAlias = (string)value;
					break;
				case "rowid":
					this.RowId = (int?)value;
					break;
				case "sdelinksectionmode":
					this.SDELinkSectionMode = (bool?)value;
					break;
				case "secondaryquestionid":
					this.SecondaryQuestionId = this.ToGuid( value );
					break;
				case "showsdelink":
					this.ShowSDELink = (bool?)value;
					break;
				case "tablequestioncellid":
					this.TableQuestionCellId = this.ToGuid( value );
					break;
				// The key column fills both DataId and Id with the same value. ToGuid must return
				// a value here, since .Value on a null Guid? throws InvalidOperationException.
				case "documentquestionidentifierid":
					this.DataId = this.ToGuid( value ).Value;
					this.Id = this.DataId; 
					break;
			}
		}
		
	

        /// <summary>
		/// Converts the portal object into a business data object.
		/// </summary>
        public override T ToBusinessData<T>()
		{
			// Builds a new record and copies all twenty-three properties under exactly the keys
			// SetValue switches on, so the two methods cover the same set of columns. Null
			// properties are written as null entries rather than skipped.
			var businessData = new DocumentQuestionIdentifierRecord();
			
			businessData["applicabletosnapshot"] = this.ApplicableToSnapshot;
			businessData["documentid"] = this.DocumentId;
			businessData["documentsectionid"] = this.DocumentSectionId;
			businessData["documentsectionquestionid"] = this.DocumentSectionQuestionId;
			businessData["hidequestiontext"] = this.HideQuestionText;
			businessData["identifier"] = this.Identifier;
			businessData["ismandatory"] = this.IsMandatory;
			businessData["isreportingcolumnsearchable"] = this.IsReportingColumnSearchable;
			businessData["linkedsubquestionid"] = this.LinkedSubQuestionId;
			businessData["localidentifier"] = this.LocalIdentifier;
			businessData["manageroverrideallowed"] = this.ManagerOverrideAllowed;
			businessData["mandatoryoncompletion"] = this.MandatoryOnCompletion;
			businessData["parentquestiontypeid"] = this.ParentQuestionTypeId;
			businessData["primaryquestionid"] = this.PrimaryQuestionId;
			businessData["questioncatalogueid"] = this.QuestionCatalogueId;
			businessData["questiontypeid"] = this.QuestionTypeId;
			businessData["questionviewid"] = this.QuestionViewId;
			businessData["reportingcolumnalias"] = this.ReportingColumnAlias;
			businessData["rowid"] = this.RowId;
			businessData["sdelinksectionmode"] = this.SDELinkSectionMode;
			businessData["secondaryquestionid"] = this.SecondaryQuestionId;
			businessData["showsdelink"] = this.ShowSDELink;
			businessData["tablequestioncellid"] = this.TableQuestionCellId;
			
			// The key entry is added only when DataId differs from Guid.Empty; otherwise the
			// record has no documentquestionidentifierid entry at all.
			if( this.DataId != Guid.Empty )
			{
				businessData["documentquestionidentifierid"] = this.DataId;
			}
			
			// The as operator gives null, rather than throwing, when T cannot hold a
			// DocumentQuestionIdentifierRecord by reference.
			return businessData as T;
		}


        /// <summary>
        /// A convenience property that converts the QuestionTypeId property into an expression via the QuestionType enum
        /// </summary>
        public TorroVo.Sdk.Enums.QuestionType QuestionType
        {
            // A null QuestionTypeId becomes 0 before the cast. Any int converts to the enum even
            // when no member has that value, so this getter never throws.
            get { return (TorroVo.Sdk.Enums.QuestionType)(this.QuestionTypeId ?? 0); }
        }


        /// <summary>
        /// A convenience property that converts the ParentQuestionTypeId property into an expression via the QuestionType enum
        /// </summary>
        public TorroVo.Sdk.Enums.QuestionType ParentQuestionType
        {
            // Same conversion for ParentQuestionTypeId: a null value gives (QuestionType)0.
            get { return (TorroVo.Sdk.Enums.QuestionType)(this.ParentQuestionTypeId ?? 0); }
        }


        /// <summary>
        /// Returns true only when this row is at the same place as the candidate. Section question,
        /// catalogue question and row must all equal the arguments. Each of the five optional ids
        /// must either be null on both sides or hold the same Guid. Example: RowId null with rowId
        /// 0 matches, but LinkedSubQuestionId null with linkedSubQuestionId set does not.
        /// </summary>
        public bool QuestionExist(Guid sectionQuestionId, Guid questionId, int rowId, Guid? primaryColumnQuestionId, Guid? secondaryColumnQuestionId, Guid? questionViewId, Guid? tableQuestionCellId, Guid? linkedSubQuestionId)
        {
            // This is a lifted comparison, so a null DocumentSectionQuestionId is unequal to any
            // sectionQuestionId and the method returns false.
            if (this.DocumentSectionQuestionId != sectionQuestionId)
                return false;

            // QuestionCatalogueId must be set before calling, because .Value on null throws
            // InvalidOperationException instead of returning false.
            if (this.QuestionCatalogueId.Value != questionId)
                return false;

            // GetValueOrDefault turns a null RowId into 0, so a row without a RowId matches rowId
            // 0 and no other row number.
            if (this.RowId.GetValueOrDefault() != rowId)
                return false;

            // Each three-part test rejects when exactly one side is null, or when both are set and
            // differ. This gives the same result as the lifted != operator on two Guid? values.
            if ((linkedSubQuestionId.HasValue && !this.LinkedSubQuestionId.HasValue) ||
                (!linkedSubQuestionId.HasValue && this.LinkedSubQuestionId.HasValue) ||
                ((linkedSubQuestionId.HasValue && this.LinkedSubQuestionId.HasValue) && 
                    (this.LinkedSubQuestionId.Value != linkedSubQuestionId.Value)))
                return false;

            if ((tableQuestionCellId.HasValue && !this.TableQuestionCellId.HasValue) ||
                (!tableQuestionCellId.HasValue && this.TableQuestionCellId.HasValue) ||
                ((tableQuestionCellId.HasValue && this.TableQuestionCellId.HasValue) &&
                    (this.TableQuestionCellId.Value != tableQuestionCellId.Value)))
                return false;

            // The argument primaryColumnQuestionId is checked against PrimaryQuestionId, and
            // secondaryColumnQuestionId below is checked against SecondaryQuestionId.
            if ((primaryColumnQuestionId.HasValue && !this.PrimaryQuestionId.HasValue) ||
                (!primaryColumnQuestionId.HasValue && this.PrimaryQuestionId.HasValue) ||
                ((primaryColumnQuestionId.HasValue && this.PrimaryQuestionId.HasValue) &&
                    (this.PrimaryQuestionId.Value != primaryColumnQuestionId.Value)))
                return false;

            if ((secondaryColumnQuestionId.HasValue && !this.SecondaryQuestionId.HasValue) ||
                (!secondaryColumnQuestionId.HasValue && this.SecondaryQuestionId.HasValue) ||
                ((secondaryColumnQuestionId.HasValue && this.SecondaryQuestionId.HasValue) &&
                    (this.SecondaryQuestionId.Value != secondaryColumnQuestionId.Value)))
                return false;

            if ((questionViewId.HasValue && !this.QuestionViewId.HasValue) ||
                (!questionViewId.HasValue && this.QuestionViewId.HasValue) ||
                ((questionViewId.HasValue && this.QuestionViewId.HasValue) && 
                    (this.QuestionViewId.Value != questionViewId.Value)))
                return false;

            // Reached only after all eight comparisons have matched.
            return true;
        }


        /// <summary>
        /// Name returns Identifier, the column PrimaryFieldName names, and all three StoreBy flags
        /// below are false.
        /// </summary>
        public string Name => this.Identifier;
        /// <summary>
        /// Reading CacheGroupId1 requires DocumentId to be set, since .Value throws
        /// InvalidOperationException when it is null.
        /// </summary>
        public Guid CacheGroupId1 => this.DocumentId.Value;
        public bool StoreByName => false;
        public bool StoreByGroupId1 => false;
        public bool StoreByGroupId2 => false;
        public Guid CacheGroupId2 => Guid.Empty;
        public string GroupId1Field => "";
        public string GroupId2Field => "";
        public string CacheNameField => "";
    }
}

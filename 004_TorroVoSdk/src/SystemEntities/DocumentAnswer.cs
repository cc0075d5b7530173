/*
 * Holds one answer record of the documentanswer table, exposing each column as a typed property
 * that reads through base-class helpers by field name and writes through the string indexer.
 * Alongside current values, it exposes previous values and per-field change flags, also delegated
 * to the base by the same field-name strings. Further members have no column behind them; they
 * carry checklist answers, write-back targets, a save flag and error text. Copy pushes this
 * instance's answer content onto another instance and merges their checklist items by id, deciding
 * which target items still need saving.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Extensions;
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Under DataContract serialization only members marked DataMember are written, and every
    /// column-backed property here opts out with IgnoreDataMember, so none of those column values
    /// is serialized through these properties.
    /// </summary>
    [DataContract]
    public class DocumentAnswer : BusinessData
    {
        /// <summary>
        /// The table and key names are handed to the base constructor below; column names used
        /// elsewhere in the class must match the strings in GetFieldNames.
        /// </summary>
        public const string DatabaseTableName = @"documentanswer";
        public const string DatabasePrimaryKeyName = @"documentanswerid";
        public const string PrimaryFieldName = @"comments";

        #region "Members"
        /// <summary>
        /// Backing store for CheckListAnswers, created on first read by that property's getter.
        /// </summary>
        private CheckListAnswerCollection _CheckListAnswers;
        #endregion

        #region "Available fields"
        /// <summary>
        /// Builds a new array on each call, so a caller can change its copy without affecting other
        /// callers. It also lists names with no typed property in this class, such as createdon,
        /// modifiedon, ownerid and the assessmentidname and assessmentidtablename display columns.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]
            {
                @"assessmentid",
                @"assessmentidname",
                @"assessmentidtablename",
                @"comments",
                @"createdon",
                @"dateandtimeanswer",
                @"dateanswer",
                @"decimalanswer",
                @"documentanswerid",
                @"documentquestionidentifierid",
                @"gridrowid",
                @"imageid",
                @"inactive",
                @"linkedrecordid",
                @"linkedrecordtypename",
                @"lookupobjectid",
                @"lookupobjecttitle",
                @"lookupobjecttypename",
                @"manageroverridereason",
                @"modifiedon",
                @"multichoiceanswerid",
                @"numericanswer",
                @"originanswerid",
                @"ownerid",
                @"owningbusinessunitid",
                @"paragraphanswer",
                @"picklistvalueid",
                @"questiontypeid",
                @"shortanswer",
                @"truefalseanswer",
                @"usersaved",
            };
        }

        /// <summary>
        /// These constants repeat the literals used inside the properties, but the properties use
        /// their own literals rather than these, so renaming a column means changing both places.
        /// The list omits documentanswerid, createdon, modifiedon, ownerid and
        /// owningbusinessunitid.
        /// </summary>
        public static class Fields
        {
            public static readonly string AssessmentId = @"assessmentid";
            public static readonly string Comments = @"comments";
            public static readonly string DateAndTimeAnswer = @"dateandtimeanswer";
            public static readonly string DateAnswer = @"dateanswer";
            public static readonly string DecimalAnswer = @"decimalanswer";
            public static readonly string DocumentQuestionIdentifierId = @"documentquestionidentifierid";
            public static readonly string GridRowId = @"gridrowid";
            public static readonly string ImageId = @"imageid";
            public static readonly string Inactive = @"inactive";
            public static readonly string LinkedRecordId = @"linkedrecordid";
            public static readonly string LinkedRecordTypeName = @"linkedrecordtypename";
            public static readonly string LookupObjectId = @"lookupobjectid";
            public static readonly string LookupObjectTitle = @"lookupobjecttitle";
            public static readonly string LookupObjectTypeName = @"lookupobjecttypename";
            public static readonly string ManagerOverrideReason = @"manageroverridereason";
            public static readonly string MultichoiceAnswerId = @"multichoiceanswerid";
            public static readonly string NumericAnswer = @"numericanswer";
            public static readonly string OriginAnswerId = @"originanswerid";
            public static readonly string ParagraphAnswer = @"paragraphanswer";
            public static readonly string PicklistValueId = @"picklistvalueid";
            public static readonly string QuestionTypeId = @"questiontypeid";
            public static readonly string ShortAnswer = @"shortanswer";
            public static readonly string TrueFalseAnswer = @"truefalseanswer";
            public static readonly string UserSaved = @"usersaved";            
        }
        #endregion

        /// <summary>
        /// Binds the instance to its table and primary key; every field read and write below goes
        /// through the base store set up here.
        /// </summary>
        public DocumentAnswer() : base(DatabaseTableName, DatabasePrimaryKeyName) { }
        /// <summary>
        /// Guid columns are read with GetGuidValue rather than GetFieldValue&lt;Guid?&gt;, while
        /// the setter stores the nullable Guid as given.
        /// </summary>
        [IgnoreDataMember]
        public Guid? AssessmentId
        {
            get { return GetGuidValue("assessmentid"); }
            set { this["assessmentid"] = value; }
        }

        [IgnoreDataMember]
        public string Comments
        {
            get { return GetFieldValue<string>("comments"); }
            set { this["comments"] = value; }
        }

        [IgnoreDataMember]
        public DateTime? DateAndTimeAnswer
        {
            get { return GetFieldValue<DateTime?>("dateandtimeanswer"); }
            set { this["dateandtimeanswer"] = value; }
        }

        [IgnoreDataMember]
        public DateTime? DateAnswer
        {
            get { return GetFieldValue<DateTime?>("dateanswer"); }
            set { this["dateanswer"] = value; }
        }

        [IgnoreDataMember]
        public decimal? DecimalAnswer
        {
            get { return GetFieldValue<decimal?>("decimalanswer"); }
            set { this["decimalanswer"] = value; }
        }

        [IgnoreDataMember]
        public Guid? DocumentQuestionIdentifierId
        {
            get { return GetGuidValue("documentquestionidentifierid"); }
            set { this["documentquestionidentifierid"] = value; }
        }

        /// <summary>
        /// GridRowId is an int column, so it is read as int? and a missing value comes back as null
        /// through the generic reader.
        /// </summary>
        [IgnoreDataMember]
        public int? GridRowId
        {
            get { return GetFieldValue<int?>("gridrowid"); }
            set { this["gridrowid"] = value; }
        }

        [IgnoreDataMember]
        public Guid? ImageId
        {
            get { return GetGuidValue("imageid"); }
            set { this["imageid"] = value; }
        }

        [IgnoreDataMember]
        public bool? Inactive
        {
            get { return GetFieldValue<bool?>("inactive"); }
            set { this["inactive"] = value; }
        }

        [IgnoreDataMember]
        public Guid? LinkedRecordId
        {
            get { return GetGuidValue("linkedrecordid"); }
            set { this["linkedrecordid"] = value; }
        }

        [IgnoreDataMember]
        public string LinkedRecordTypeName
        {
            get { return GetFieldValue<string>("linkedrecordtypename"); }
            set { this["linkedrecordtypename"] = value; }
        }

        [IgnoreDataMember]
        public Guid? LookupObjectId
        {
            get { return GetGuidValue("lookupobjectid"); }
            set { this["lookupobjectid"] = value; }
        }

        [IgnoreDataMember]
        public string LookupObjectTitle
        {
            get { return GetFieldValue<string>("lookupobjecttitle"); }
            set { this["lookupobjecttitle"] = value; }
        }

        [IgnoreDataMember]
        public string LookupObjectTypeName
        {
            get { return GetFieldValue<string>("lookupobjecttypename"); }
            set { this["lookupobjecttypename"] = value; }
        }

        [IgnoreDataMember]
        public string ManagerOverrideReason
        {
            get { return GetFieldValue<string>("manageroverridereason"); }
            set { this["manageroverridereason"] = value; }
        }

        [IgnoreDataMember]
        public Guid? MultichoiceAnswerId
        {
            get { return GetGuidValue("multichoiceanswerid"); }
            set { this["multichoiceanswerid"] = value; }
        }

        /// <summary>
        /// NumericAnswer holds whole numbers as int?, while fractional answers go to DecimalAnswer
        /// as decimal?.
        /// </summary>
        [IgnoreDataMember]
        public int? NumericAnswer
        {
            get { return GetFieldValue<int?>("numericanswer"); }
            set { this["numericanswer"] = value; }
        }

        [IgnoreDataMember]
        public Guid? OriginAnswerId
        {
            get { return GetGuidValue("originanswerid"); }
            set { this["originanswerid"] = value; }
        }

        [IgnoreDataMember]
        public string ParagraphAnswer
        {
            get { return GetFieldValue<string>("paragraphanswer"); }
            set { this["paragraphanswer"] = value; }
        }

        [IgnoreDataMember]
        public Guid? PicklistValueId
        {
            get { return GetGuidValue("picklistvalueid"); }
            set { this["picklistvalueid"] = value; }
        }

        /// <summary>
        /// QuestionTypeId stores the raw int behind the QuestionType enum property further down,
        /// and writing either property writes the same column.
        /// </summary>
        [IgnoreDataMember]
        public int? QuestionTypeId
        {
            get { return GetFieldValue<int?>("questiontypeid"); }
            set { this["questiontypeid"] = value; }
        }

        [IgnoreDataMember]
        public string ShortAnswer
        {
            get { return GetFieldValue<string>("shortanswer"); }
            set { this["shortanswer"] = value; }
        }

        [IgnoreDataMember]
        public bool? TrueFalseAnswer
        {
            get { return GetFieldValue<bool?>("truefalseanswer"); }
            set { this["truefalseanswer"] = value; }
        }

        [IgnoreDataMember]
        public bool? UserSaved
        {
            get { return GetFieldValue<bool?>("usersaved"); }
            set { this["usersaved"] = value; }
        }

        /// <summary>
        /// The display name and the business object name are stored by the multilookup helpers
        /// under the same assessmentid key as the Guid, rather than in separate columns of their
        /// own.
        /// </summary>
        [IgnoreDataMember]
        public string AssessmentIdName
        {
            get { return GetMultilookupDisplayValue("assessmentid"); }
            set { SetMultilookupDisplayValue("assessmentid", value); }
        }

        [IgnoreDataMember]
        public string AssessmentIdTableName
        {
            get { return GetMultilookupBusinessObjectName("assessmentid"); }
            set { SetMultilookupBusinessObjectName("assessmentid", value); }
        }

        /// <summary>
        /// The remaining lookup ids keep their display names through the reference-field helpers,
        /// keyed by the id column's name.
        /// </summary>
        [IgnoreDataMember]
        public string DocumentQuestionIdentifierIdName
        {
            get { return GetReferenceFieldValueName("documentquestionidentifierid"); }
            set { SetReferenceFieldValueName("documentquestionidentifierid", value); }
        }

        [IgnoreDataMember]
        public string MultichoiceAnswerIdName
        {
            get { return GetReferenceFieldValueName("multichoiceanswerid"); }
            set { SetReferenceFieldValueName("multichoiceanswerid", value); }
        }

        [IgnoreDataMember]
        public string PicklistValueIdName
        {
            get { return GetReferenceFieldValueName("picklistvalueid"); }
            set { SetReferenceFieldValueName("picklistvalueid", value); }
        }

        [IgnoreDataMember]
        public string QuestionTypeIdName
        {
            get { return GetReferenceFieldValueName("questiontypeid"); }
            set { SetReferenceFieldValueName("questiontypeid", value); }
        }

        /// <summary>
        /// This property is read-only: it returns the pick-list code resolved by the base for
        /// questiontypeid, with no setter.
        /// </summary>
        [IgnoreDataMember]
        public string QuestionTypeIdCode
        {
            get { return GetPickListCode("questiontypeid"); }
        }

        // Retrieve DateTime fields in user's local time
        public DateTime? GetLocalDateAndTimeAnswer(IUserSetting userSetting)
        {
            // Conversion to the user's zone is delegated to the base using the given settings; the
            // stored DateAndTimeAnswer value itself is left unchanged.
            return GetLocalDateTimeValue("dateandtimeanswer", userSetting);
        }
        /// <summary>
        /// Same source value as GetLocalDateAndTimeAnswer, but returned as a string formatted
        /// according to the user settings.
        /// </summary>
        public string GetFormattedLocalDateAndTimeAnswer(IUserSetting userSetting)
        {
            return GetFormattedLocalDateTimeValue("dateandtimeanswer", userSetting);
        }

        /// <summary>
        /// The Previous properties are read-only and read the value the base recorded before the
        /// current one, through the previous-value helpers that match each column's type.
        /// </summary>
        public Guid? PreviousAssessmentId
        {
            get { return GetPreviousGuidValue("assessmentid"); }
        }

        public string PreviousAssessmentIdName
        {
            get { return GetPreviousMultilookupDisplayValue("assessmentid"); }
        }

        public string PreviousAssessmentIdTableName
        {
            get { return GetPreviousMultilookupBusinessObjectName("assessmentid"); }
        }

        public string PreviousComments
        {
            get { return GetPreviousFieldValue<string>("comments"); }
        }

        public DateTime? PreviousDateAndTimeAnswer
        {
            get { return GetPreviousFieldValue<DateTime?>("dateandtimeanswer"); }
        }

        public DateTime? PreviousDateAnswer
        {
            get { return GetPreviousFieldValue<DateTime?>("dateanswer"); }
        }

        public decimal? PreviousDecimalAnswer
        {
            get { return GetPreviousFieldValue<decimal?>("decimalanswer"); }
        }

        public Guid? PreviousDocumentQuestionIdentifierId
        {
            get { return GetPreviousGuidValue("documentquestionidentifierid"); }
        }

        public string PreviousDocumentQuestionIdentifierIdName
        {
            get { return GetPreviousReferenceFieldValueName("documentquestionidentifierid"); }
        }

        public int? PreviousGridRowId
        {
            get { return GetPreviousFieldValue<int?>("gridrowid"); }
        }

        public Guid? PreviousImageId
        {
            get { return GetPreviousGuidValue("imageid"); }
        }

        public bool? PreviousInactive
        {
            get { return GetPreviousFieldValue<bool?>("inactive"); }
        }

        public Guid? PreviousLinkedRecordId
        {
            get { return GetPreviousGuidValue("linkedrecordid"); }
        }

        public string PreviousLinkedRecordTypeName
        {
            get { return GetPreviousFieldValue<string>("linkedrecordtypename"); }
        }

        public Guid? PreviousLookupObjectId
        {
            get { return GetPreviousGuidValue("lookupobjectid"); }
        }

        public string PreviousLookupObjectTitle
        {
            get { return GetPreviousFieldValue<string>("lookupobjecttitle"); }
        }

        public string PreviousLookupObjectTypeName
        {
            get { return GetPreviousFieldValue<string>("lookupobjecttypename"); }
        }

        public string PreviousManagerOverrideReason
        {
            get { return GetPreviousFieldValue<string>("manageroverridereason"); }
        }

        public Guid? PreviousMultichoiceAnswerId
        {
            get { return GetPreviousGuidValue("multichoiceanswerid"); }
        }

        public string PreviousMultichoiceAnswerIdName
        {
            get { return GetPreviousReferenceFieldValueName("multichoiceanswerid"); }
        }

        public int? PreviousNumericAnswer
        {
            get { return GetPreviousFieldValue<int?>("numericanswer"); }
        }

        public Guid? PreviousOriginAnswerId
        {
            get { return GetPreviousGuidValue("originanswerid"); }
        }

        public string PreviousParagraphAnswer
        {
            get { return GetPreviousFieldValue<string>("paragraphanswer"); }
        }

        public Guid? PreviousPicklistValueId
        {
            get { return GetPreviousGuidValue("picklistvalueid"); }
        }

        public string PreviousPicklistValueIdName
        {
            get { return GetPreviousReferenceFieldValueName("picklistvalueid"); }
        }

        public int? PreviousQuestionTypeId
        {
            get { return GetPreviousFieldValue<int?>("questiontypeid"); }
        }

        public string PreviousQuestionTypeIdName
        {
            get { return GetPreviousReferenceFieldValueName("questiontypeid"); }
        }

        public string PreviousShortAnswer
        {
            get { return GetPreviousFieldValue<string>("shortanswer"); }
        }

        public bool? PreviousTrueFalseAnswer
        {
            get { return GetPreviousFieldValue<bool?>("truefalseanswer"); }
        }

        public bool? PreviousUserSaved
        {
            get { return GetPreviousFieldValue<bool?>("usersaved"); }
        }

        /// <summary>
        /// Each HasChanged flag asks the base whether that column's value differs from its previous
        /// one; members without a column behind them, such as Save or Error, have no such flag.
        /// </summary>
        public bool AssessmentIdHasChanged
        {
            get { return HasChanged("assessmentid"); }
        }

        public bool CommentsHasChanged
        {
            get { return HasChanged("comments"); }
        }

        public bool DateAndTimeAnswerHasChanged
        {
            get { return HasChanged("dateandtimeanswer"); }
        }

        public bool DateAnswerHasChanged
        {
            get { return HasChanged("dateanswer"); }
        }

        public bool DecimalAnswerHasChanged
        {
            get { return HasChanged("decimalanswer"); }
        }

        public bool DocumentQuestionIdentifierIdHasChanged
        {
            get { return HasChanged("documentquestionidentifierid"); }
        }

        public bool GridRowIdHasChanged
        {
            get { return HasChanged("gridrowid"); }
        }

        public bool ImageIdHasChanged
        {
            get { return HasChanged("imageid"); }
        }

        public bool InactiveHasChanged
        {
            get { return HasChanged("inactive"); }
        }

        public bool LinkedRecordIdHasChanged
        {
            get { return HasChanged("linkedrecordid"); }
        }

        public bool LinkedRecordTypeNameHasChanged
        {
            get { return HasChanged("linkedrecordtypename"); }
        }

        public bool LookupObjectIdHasChanged
        {
            get { return HasChanged("lookupobjectid"); }
        }

        public bool LookupObjectTitleHasChanged
        {
            get { return HasChanged("lookupobjecttitle"); }
        }

        public bool LookupObjectTypeNameHasChanged
        {
            get { return HasChanged("lookupobjecttypename"); }
        }

        public bool ManagerOverrideReasonHasChanged
        {
            get { return HasChanged("manageroverridereason"); }
        }

        public bool MultichoiceAnswerIdHasChanged
        {
            get { return HasChanged("multichoiceanswerid"); }
        }

        public bool NumericAnswerHasChanged
        {
            get { return HasChanged("numericanswer"); }
        }

        public bool OriginAnswerIdHasChanged
        {
            get { return HasChanged("originanswerid"); }
        }

        public bool ParagraphAnswerHasChanged
        {
            get { return HasChanged("paragraphanswer"); }
        }

        public bool PicklistValueIdHasChanged
        {
            get { return HasChanged("picklistvalueid"); }
        }

        public bool QuestionTypeIdHasChanged
        {
            get { return HasChanged("questiontypeid"); }
        }

        public bool ShortAnswerHasChanged
        {
            get { return HasChanged("shortanswer"); }
        }

        public bool TrueFalseAnswerHasChanged
        {
            get { return HasChanged("truefalseanswer"); }
        }

        public bool UserSavedHasChanged
        {
            get { return HasChanged("usersaved"); }
        }

        /// <summary>
        /// This is a plain auto-property, not stored in the field store, so it has no previous
        /// value, no change flag and no entry in GetFieldNames.
        /// </summary>
        [DataMember]
        public int? SelectedPicklistIntValue { get; set; }

        /// <summary>
        /// A null QuestionTypeId reads as (QuestionType)0. Setting the enum writes its int through
        /// QuestionTypeId into the questiontypeid column, so QuestionTypeIdHasChanged then reflects
        /// the change.
        /// </summary>
        [DataMember]
        public QuestionType QuestionType { get { return (QuestionType)(QuestionTypeId ?? 0); } set { QuestionTypeId = (int)value; } }

        /// <summary>
        /// The getter never returns null: assigning null only clears the backing field, and the
        /// next read creates a fresh empty collection.
        /// </summary>
        [DataMember]
        public CheckListAnswerCollection CheckListAnswers { get { if(_CheckListAnswers == null) { _CheckListAnswers = new CheckListAnswerCollection(); } return _CheckListAnswers; } set { _CheckListAnswers = value; } }

        /// <summary>
        /// Set to true by Copy when the target ends up with a DateAndTimeAnswer; Copy never sets it
        /// back to false.
        /// </summary>
        [DataMember]
        public bool IsDateTimeAnswer { get; set; }

        [DataMember]
        public string DocumentFieldText { get; set; }

        [DataMember]
        public bool IsWriteBackField { get; set; }

        /// <summary>
        /// WriteBackRecordId and the object, field and primary-key names below are plain serialized
        /// properties, kept apart from the column store and its change tracking.
        /// </summary>
        [DataMember]
        public Guid? WriteBackRecordId { get; set; }

        [DataMember]
        public string WriteBackObjectName { get; set; }

        [DataMember]
        public string WriteBackFieldName { get; set; }

        [DataMember]
        public string WriteBackPrimaryKeyName { get; set; }

        [DataMember]
        public Guid? SignatureAnswerId { get; set; }

        /// <summary>
        /// A plain serialized flag, separate from the Save flags on individual checklist items that
        /// Copy adjusts.
        /// </summary>
        [DataMember]
        public bool Save { get; set; }

        /// <summary>
        /// Builds the key from DocumentQuestionIdentifierId, adding the linked record id only when
        /// one is set. For question q and linked record r it gives "q_r" in lower case, and without
        /// a linked record just "q". A null question id interpolates as an empty string.
        /// </summary>
        public string DocumentAnswerMatchId
        {
            get
            {
                if(LinkedRecordId != null)
                {
                    return $"{DocumentQuestionIdentifierId}_{LinkedRecordId.Value}".ToLower();
                }
                else
                {
                    return $"{DocumentQuestionIdentifierId}".ToLower();
                }
            }
        }

        /// <summary>
        /// True when Error has content as judged by the IsNotEmpty extension; it is computed each
        /// time and not stored.
        /// </summary>
        public bool HasError
        {
            get { return Error.IsNotEmpty(); }
        }

        /// <summary>
        /// IsSecured has no DataMember, so it is not serialized.
        /// </summary>
        public bool IsSecured { get; set; }

        [DataMember]
        public string Error { get; set; }
        /// <summary>
        /// IsReadOnly has no DataMember and its setter is internal, so only code in the same
        /// assembly can set it.
        /// </summary>
        public bool IsReadOnly { get; internal set; }

        /// <summary>
        /// Joins the text of checked items with ", " and trims the trailing separator. Example: A
        /// checked, B unchecked, C checked gives "A, C, ", then Trim gives "A, C,", then
        /// TrimEnd(',') gives "A, C". An empty collection, or one with nothing checked, gives an
        /// empty string.
        /// </summary>
        public string GetCheckListAnswersCheckedText()
        {
            if (CheckListAnswers == null || CheckListAnswers.Count == 0)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();

            // ForEach over the collection comes from the imported extensions or the collection
            // type itself, and keeps the items in their stored order.
            CheckListAnswers.ForEach(x =>
            {
                if (x.Checked)
                {
                    sb.AppendFormat("{0}, ", x.CheckListAnswerText);
                }
            });

            return sb.ToString().Trim().TrimEnd(',');
        }
        /// <summary>
        /// Works like GetCheckListAnswersCheckedText but joins ids instead of text, first skipping
        /// items whose CheckListAnswerId is null. Two checked items with ids g1 and g2 give "g1,
        /// g2".
        /// </summary>
        public string GetCheckListAnswerIds()
        {
            if (CheckListAnswers == null || CheckListAnswers.Count == 0)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();

            CheckListAnswers.Where(x => x.CheckListAnswerId.HasValue).ForEach(x =>
            {
                if (x.Checked)
                {
                    sb.AppendFormat("{0}, ", x.CheckListAnswerId.Value);
                }
            });

            return sb.ToString().Trim().TrimEnd(',');
        }

        /// <summary>
        /// Writes this answer's content into toAnswer through its property setters, so the copied
        /// columns enter toAnswer's field store and change tracking. It returns the same toAnswer
        /// instance. Identity columns such as AssessmentId, DocumentQuestionIdentifierId and
        /// LinkedRecordId are not copied.
        /// </summary>
        public DocumentAnswer Copy(DocumentAnswer toAnswer)
        {
            // QuestionType is copied through the enum property, so a null source QuestionTypeId
            // arrives in the target as 0 rather than null.
            toAnswer.QuestionType = this.QuestionType;
            toAnswer.MultichoiceAnswerId = this.MultichoiceAnswerId;
            toAnswer.ParagraphAnswer = this.ParagraphAnswer;
            toAnswer.TrueFalseAnswer = this.TrueFalseAnswer;
            toAnswer.ShortAnswer = this.ShortAnswer;
            toAnswer.DateAnswer = this.DateAnswer;
            toAnswer.DateAndTimeAnswer = this.DateAndTimeAnswer;
            toAnswer.NumericAnswer = this.NumericAnswer;
            toAnswer.DecimalAnswer = this.DecimalAnswer;
            toAnswer.LookupObjectId = this.LookupObjectId;
            toAnswer.LookupObjectTypeName = this.LookupObjectTypeName;
            toAnswer.LookupObjectTitle = this.LookupObjectTitle;
            toAnswer.PicklistValueId = this.PicklistValueId;
            // SelectedPicklistIntValue and DocumentFieldText are plain properties, so copying them
            // leaves the target's change tracking untouched.
            toAnswer.SelectedPicklistIntValue = this.SelectedPicklistIntValue;

            toAnswer.DocumentFieldText = this.DocumentFieldText;
            toAnswer.Comments = this.Comments;
            toAnswer.GridRowId = this.GridRowId;

            // First pass over the target items: each item's Save and Checked values are recorded
            // in OriginalSave and OriginalChecked, then the item is marked for saving and
            // unchecked. This way any target item with no counterpart in the source ends up
            // unchecked and saved.
            if (toAnswer.CheckListAnswers != null)
            {
                foreach (var item in toAnswer.CheckListAnswers)
                {
                    item.OriginalSave = item.Save;
                    item.OriginalChecked = item.Checked;
                    item.Save = true;
                    item.Checked = false;
                }
            }

            if (this.CheckListAnswers != null)
            {
                foreach (var item in this.CheckListAnswers)
                {
                    // Matching is by CheckListAnswerId. A source item with a null id never
                    // matches, because the lifted Guid comparison with null is false, so it falls
                    // through to the branch that adds a new item.
                    var toAnswerItem = toAnswer.CheckListAnswers.FirstOrDefault(x => { return x.CheckListAnswerId.HasValue && x.CheckListAnswerId.Value == item.CheckListAnswerId; });
                    if (toAnswerItem != null)
                    {
                        toAnswerItem.Checked = item.Checked;
                        // If the merged checked state equals what the item had before and the item
                        // was not originally due for saving, Save is reset to false so unchanged
                        // items are not written. Example: originally checked with Save false, and
                        // the source is checked, so Save goes back to false. Had OriginalSave been
                        // true, Save would stay true.
                        if (toAnswerItem.Checked == toAnswerItem.OriginalChecked && !toAnswerItem.OriginalSave)
                        {
                            toAnswerItem.Save = false;
                        }
                    }
                    else if (item.Checked)
                    {
                        // New items are created for saving and linked to the target through its
                        // base Id.
                        toAnswer.CheckListAnswers.Add(new CheckListAnswer
                        {
                            Checked = item.Checked,
                            CheckListAnswerId = item.CheckListAnswerId,
                            CheckListAnswerText = item.CheckListAnswerText,
                            Save = true,
                            DocumentAnswerId = toAnswer.Id
                        });
                    }
                }
            }

            // Marks the target as a date-and-time answer whenever it now holds one.
            if (toAnswer.DateAndTimeAnswer != null) { toAnswer.IsDateTimeAnswer = true; }

            return toAnswer;
        }
    }
}

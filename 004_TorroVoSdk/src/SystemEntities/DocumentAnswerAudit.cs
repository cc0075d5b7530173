/*
 * Maps one row of the documentansweraudit table onto typed properties, each reading and writing
 * the base record under a lowercase column key, and renders the recorded before-and-after answer
 * as display text. Most answer shapes are stored as a pair of columns, one for the new side and
 * one for the old side. Free-text and picklist answers are the exception: they are split between
 * newanswer and previousanswer. QuestionType, built from questiontypeid, decides which pair
 * GetNewValue and GetOldValue read through the shared GetValue, and checklist answers are resolved
 * to names against an option list the caller supplies. The base holds all field state, so the
 * value, previous-value, has-changed and reference-name accessors for one column all act on the
 * same key.
 */
#region using
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Enums;
using System.Linq;
using System.Collections.Generic;
using LorvoVia.Foundation.Extensions;

#endregion
namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Under DataContract only members marked DataMember join the contract, so among this class's
    /// own members just the five additional properties are serialized; every column-backed property
    /// carries IgnoreDataMember instead.
    /// </summary>
    [DataContract]
    public class DocumentAnswerAudit : BusinessData
    {
        /// <summary>
        /// Passed to the base constructor together with DatabasePrimaryKeyName, which ties every
        /// instance of this type to this table.
        /// </summary>
        public const string DatabaseTableName = "documentansweraudit";

        public const string DatabasePrimaryKeyName = "documentanswerauditid";

        /// <summary>
        /// Builds a new array on every call, so a caller may change the result without affecting
        /// later callers. The keys are in alphabetical order and include createdon and the primary
        /// key; neither has a typed accessor in this class, and the nested Fields class lists
        /// neither.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]
            {
                "assessmentid",
                "createdon",
                "documentanswerauditid",
                "documentanswerid",
                "documentquestionidentifierid",
                "gridrowid",
                "newanswer",
                "newchecklistanswerids",
                "newcomment",
                "newdateandtimeanswer",
                "newdateanswer",
                "newdecimalanswer",
                "newmanageroverridereason",
                "newmultichoiceanswerid",
                "newnumericanswer",
                "newpicklistvalueid",
                "newtruefalseanswer",
                "oldchecklistanswerids",
                "olddateandtimeanswer",
                "olddateanswer",
                "olddecimalanswer",
                "oldmultichoiceanswerid",
                "oldnumericanswer",
                "oldpicklistvalueid",
                "oldtruefalseanswer",
                "previousanswer",
                "previouscomment",
                "previousmanageroverridereason",
                "questiontypeid"
            };
        }

        /// <summary>
        /// Sets no field values; each column is read or written later through the keys used by the
        /// properties below.
        /// </summary>
        public DocumentAnswerAudit() : base(DatabaseTableName, DatabasePrimaryKeyName) { } 

        #region entity fields declaration
        /// <summary>
        /// Each column-backed property reads through a typed base getter and writes through the
        /// indexer with the same key. That key must match the entries in GetFieldNames and Fields,
        /// or the getter and setter would act on different columns.
        /// </summary>
        [IgnoreDataMember()]
        public Nullable<System.Guid> AssessmentId
        {
            // Guid columns go through GetGuidValue rather than GetFieldValue, a pattern every
            // Guid-typed column in this class follows.
            get { return this.GetGuidValue("assessmentid"); }
            set { this["assessmentid"] = value; }
        }

        [IgnoreDataMember()]
        public Nullable<System.Guid> DocumentAnswerId
        {
            get { return this.GetGuidValue("documentanswerid"); }
            set { this["documentanswerid"] = value; }
        }

        [IgnoreDataMember()]
        public Nullable<System.Guid> DocumentQuestionIdentifierId
        {
            get { return this.GetGuidValue("documentquestionidentifierid"); }
            set { this["documentquestionidentifierid"] = value; }
        }

        [IgnoreDataMember()]
        public Nullable<int> GridRowId
        {
            get { return this.GetFieldValue<Nullable<int>>("gridrowid"); }
            set { this["gridrowid"] = value; }
        }

        /// <summary>
        /// New-side text for picklist questions and for any type GetValue does not name; its
        /// old-side counterpart is PreviousAnswer, not an Old-prefixed column.
        /// </summary>
        [IgnoreDataMember()]
        public string NewAnswer
        {
            get { return this.GetFieldValue<string>("newanswer"); }
            set { this["newanswer"] = value; }
        }

        /// <summary>
        /// Comma-separated Guid text that GetCheckListAnswers splits when QuestionType is
        /// CheckListQuestion.
        /// </summary>
        [IgnoreDataMember()]
        public string NewCheckListAnswerIds
        {
            get { return this.GetFieldValue<string>("newchecklistanswerids"); }
            set { this["newchecklistanswerids"] = value; }
        }

        [IgnoreDataMember()]
        public string NewComment
        {
            get { return this.GetFieldValue<string>("newcomment"); }
            set { this["newcomment"] = value; }
        }

        /// <summary>
        /// For a DateQuestion this is only the fallback when NewDateAnswer is empty, yet its
        /// presence alone switches both sides to the full date-time format; for a Time question it
        /// is the only new-side source.
        /// </summary>
        [IgnoreDataMember()]
        public Nullable<System.DateTime> NewDateAndTimeAnswer
        {
            get { return this.GetFieldValue<Nullable<System.DateTime>>("newdateandtimeanswer"); }
            set { this["newdateandtimeanswer"] = value; }
        }

        /// <summary>
        /// GetValue prefers this over NewDateAndTimeAnswer when it renders a DateQuestion.
        /// </summary>
        [IgnoreDataMember()]
        public Nullable<System.DateTime> NewDateAnswer
        {
            get { return this.GetFieldValue<Nullable<System.DateTime>>("newdateanswer"); }
            set { this["newdateanswer"] = value; }
        }

        [IgnoreDataMember()]
        public Nullable<decimal> NewDecimalAnswer
        {
            get { return this.GetFieldValue<Nullable<decimal>>("newdecimalanswer"); }
            set { this["newdecimalanswer"] = value; }
        }

        [IgnoreDataMember()]
        public string NewManagerOverrideReason
        {
            get { return this.GetFieldValue<string>("newmanageroverridereason"); }
            set { this["newmanageroverridereason"] = value; }
        }

        /// <summary>
        /// GetValue renders multiple-choice answers from NewMultichoiceAnswerIdName, not from this
        /// Guid.
        /// </summary>
        [IgnoreDataMember()]
        public Nullable<System.Guid> NewMultichoiceAnswerId
        {
            get { return this.GetGuidValue("newmultichoiceanswerid"); }
            set { this["newmultichoiceanswerid"] = value; }
        }

        [IgnoreDataMember()]
        public Nullable<int> NewNumericAnswer
        {
            get { return this.GetFieldValue<Nullable<int>>("newnumericanswer"); }
            set { this["newnumericanswer"] = value; }
        }

        /// <summary>
        /// GetValue does not read this Guid; picklist answers are rendered from NewAnswer.
        /// </summary>
        [IgnoreDataMember()]
        public Nullable<System.Guid> NewPicklistValueId
        {
            get { return this.GetGuidValue("newpicklistvalueid"); }
            set { this["newpicklistvalueid"] = value; }
        }

        /// <summary>
        /// A null value here renders as "No" in GetValue, the same as false.
        /// </summary>
        [IgnoreDataMember()]
        public Nullable<bool> NewTrueFalseAnswer
        {
            get { return this.GetFieldValue<Nullable<bool>>("newtruefalseanswer"); }
            set { this["newtruefalseanswer"] = value; }
        }

        [IgnoreDataMember()]
        public string OldCheckListAnswerIds
        {
            get { return this.GetFieldValue<string>("oldchecklistanswerids"); }
            set { this["oldchecklistanswerids"] = value; }
        }

        /// <summary>
        /// Old-side mirror of NewDateAndTimeAnswer, with the same fallback and format-switching
        /// role in GetValue.
        /// </summary>
        [IgnoreDataMember()]
        public Nullable<System.DateTime> OldDateAndTimeAnswer
        {
            get { return this.GetFieldValue<Nullable<System.DateTime>>("olddateandtimeanswer"); }
            set { this["olddateandtimeanswer"] = value; }
        }

        [IgnoreDataMember()]
        public Nullable<System.DateTime> OldDateAnswer
        {
            get { return this.GetFieldValue<Nullable<System.DateTime>>("olddateanswer"); }
            set { this["olddateanswer"] = value; }
        }

        [IgnoreDataMember()]
        public Nullable<decimal> OldDecimalAnswer
        {
            get { return this.GetFieldValue<Nullable<decimal>>("olddecimalanswer"); }
            set { this["olddecimalanswer"] = value; }
        }

        [IgnoreDataMember()]
        public Nullable<System.Guid> OldMultichoiceAnswerId
        {
            get { return this.GetGuidValue("oldmultichoiceanswerid"); }
            set { this["oldmultichoiceanswerid"] = value; }
        }

        [IgnoreDataMember()]
        public Nullable<int> OldNumericAnswer
        {
            get { return this.GetFieldValue<Nullable<int>>("oldnumericanswer"); }
            set { this["oldnumericanswer"] = value; }
        }

        [IgnoreDataMember()]
        public Nullable<System.Guid> OldPicklistValueId
        {
            get { return this.GetGuidValue("oldpicklistvalueid"); }
            set { this["oldpicklistvalueid"] = value; }
        }

        [IgnoreDataMember()]
        public Nullable<bool> OldTrueFalseAnswer
        {
            get { return this.GetFieldValue<Nullable<bool>>("oldtruefalseanswer"); }
            set { this["oldtruefalseanswer"] = value; }
        }

        /// <summary>
        /// A stored column holding the old-side text for picklist and default question types. It is
        /// distinct from the Previous-prefixed getters further down, which read prior values
        /// through GetPreviousFieldValue.
        /// </summary>
        [IgnoreDataMember()]
        public string PreviousAnswer
        {
            get { return this.GetFieldValue<string>("previousanswer"); }
            set { this["previousanswer"] = value; }
        }

        [IgnoreDataMember()]
        public string PreviousComment
        {
            get { return this.GetFieldValue<string>("previouscomment"); }
            set { this["previouscomment"] = value; }
        }

        [IgnoreDataMember()]
        public string PreviousManagerOverrideReason
        {
            get { return this.GetFieldValue<string>("previousmanageroverridereason"); }
            set { this["previousmanageroverridereason"] = value; }
        }

        /// <summary>
        /// Raw integer behind the QuestionType property, which converts it to and from the enum.
        /// </summary>
        [IgnoreDataMember()]
        public Nullable<int> questiontypeid
        {
            get { return this.GetFieldValue<Nullable<int>>("questiontypeid"); }
            set { this["questiontypeid"] = value; }
        }
        #endregion
        #region entity reference fields declaration
        /// <summary>
        /// Reference-name accessors share the key of their Id column but go through
        /// GetReferenceFieldValueName and SetReferenceFieldValueName rather than the indexer, so an
        /// Id and its name are written by separate calls.
        /// </summary>
        [IgnoreDataMember()]
        public string DocumentAnswerIdName
        {
            get { return GetReferenceFieldValueName("documentanswerid"); }
            set { this.SetReferenceFieldValueName("documentanswerid", value); }
        }

        [IgnoreDataMember()]
        public string DocumentQuestionIdentifierIdName
        {
            get { return GetReferenceFieldValueName("documentquestionidentifierid"); }
            set { this.SetReferenceFieldValueName("documentquestionidentifierid", value); }
        }

        /// <summary>
        /// GetValue uses this name, not the Guid, as the new-side text of a MultipleChoiceQuestion.
        /// </summary>
        [IgnoreDataMember()]
        public string NewMultichoiceAnswerIdName
        {
            get { return GetReferenceFieldValueName("newmultichoiceanswerid"); }
            set { this.SetReferenceFieldValueName("newmultichoiceanswerid", value); }
        }

        [IgnoreDataMember()]
        public string NewPicklistValueIdName
        {
            get { return GetReferenceFieldValueName("newpicklistvalueid"); }
            set { this.SetReferenceFieldValueName("newpicklistvalueid", value); }
        }

        /// <summary>
        /// Old-side name that GetValue returns for a MultipleChoiceQuestion when old is true.
        /// </summary>
        [IgnoreDataMember()]
        public string OldMultichoiceAnswerIdName
        {
            get { return GetReferenceFieldValueName("oldmultichoiceanswerid"); }
            set { this.SetReferenceFieldValueName("oldmultichoiceanswerid", value); }
        }

        [IgnoreDataMember()]
        public string OldPicklistValueIdName
        {
            get { return GetReferenceFieldValueName("oldpicklistvalueid"); }
            set { this.SetReferenceFieldValueName("oldpicklistvalueid", value); }
        }

        [IgnoreDataMember()]
        public string questiontypeidName
        {
            get { return GetReferenceFieldValueName("questiontypeid"); }
            set { this.SetReferenceFieldValueName("questiontypeid", value); }
        }

        /// <summary>
        /// Read-only; the code comes from GetPickListCode for the questiontypeid key, and there is
        /// no way to set it here.
        /// </summary>
        [IgnoreDataMember()]
        public string questiontypeidCode
        {
            get { return GetPickListCode("questiontypeid"); }
        }        
        #endregion
        #region entity timezone fields get/local/format
        /// <summary>
        /// Only the two date-and-time columns have local-time helpers. GetValue does not call them;
        /// it does its own conversion through userSetting.ConvertTimeFromUtc.
        /// </summary>
        public DateTime? GetLocalOldDateAndTimeAnswer(IUserSetting userSetting)
        {
            return this.GetLocalDateTimeValue("olddateandtimeanswer", userSetting);
        }

        /// <summary>
        /// Same column as GetLocalOldDateAndTimeAnswer, but returns text produced by the base
        /// formatter instead of a DateTime.
        /// </summary>
        public string GetFormattedLocalOldDateAndTimeAnswer(IUserSetting userSetting)
        {
            return this.GetFormattedLocalDateTimeValue("olddateandtimeanswer", userSetting);
        }

        public DateTime? GetLocalNewDateAndTimeAnswer(IUserSetting userSetting)
        {
            return this.GetLocalDateTimeValue("newdateandtimeanswer", userSetting);
        }

        public string GetFormattedLocalNewDateAndTimeAnswer(IUserSetting userSetting)
        {
            return this.GetFormattedLocalDateTimeValue("newdateandtimeanswer", userSetting);
        }
        #endregion
        #region entity previous field getters
        /// <summary>
        /// Each getter in this region is read-only and passes its column's key to a GetPrevious
        /// method. Guid columns go through GetPreviousGuidValue and reference names through
        /// GetPreviousReferenceFieldValueName, matching the current-value accessors above.
        /// </summary>
        public Nullable<System.Guid> PreviousAssessmentId
        {
            get { return this.GetPreviousGuidValue("assessmentid"); }
        }

        public Nullable<System.Guid> PreviousDocumentAnswerId
        {
            get { return this.GetPreviousGuidValue("documentanswerid"); }
        }

        public string PreviousDocumentAnswerIdName
        {
            get { return GetPreviousReferenceFieldValueName("documentanswerid"); }
        }

        public Nullable<System.Guid> PreviousDocumentQuestionIdentifierId
        {
            get { return this.GetPreviousGuidValue("documentquestionidentifierid"); }
        }

        public string PreviousDocumentQuestionIdentifierIdName
        {
            get { return GetPreviousReferenceFieldValueName("documentquestionidentifierid"); }
        }

        public Nullable<int> PreviousGridRowId
        {
            get { return this.GetPreviousFieldValue<Nullable<int>>("gridrowid"); }
        }

        public string PreviousNewAnswer
        {
            get { return this.GetPreviousFieldValue<string>("newanswer"); }
        }

        public string PreviousNewCheckListAnswerIds
        {
            get { return this.GetPreviousFieldValue<string>("newchecklistanswerids"); }
        }

        public string PreviousNewComment
        {
            get { return this.GetPreviousFieldValue<string>("newcomment"); }
        }

        public Nullable<System.DateTime> PreviousNewDateAndTimeAnswer
        {
            get { return this.GetPreviousFieldValue<Nullable<System.DateTime>>("newdateandtimeanswer"); }
        }

        public Nullable<System.DateTime> PreviousNewDateAnswer
        {
            get { return this.GetPreviousFieldValue<Nullable<System.DateTime>>("newdateanswer"); }
        }

        public Nullable<decimal> PreviousNewDecimalAnswer
        {
            get { return this.GetPreviousFieldValue<Nullable<decimal>>("newdecimalanswer"); }
        }

        public string PreviousNewManagerOverrideReason
        {
            get { return this.GetPreviousFieldValue<string>("newmanageroverridereason"); }
        }

        public Nullable<System.Guid> PreviousNewMultichoiceAnswerId
        {
            get { return this.GetPreviousGuidValue("newmultichoiceanswerid"); }
        }

        public string PreviousNewMultichoiceAnswerIdName
        {
            get { return GetPreviousReferenceFieldValueName("newmultichoiceanswerid"); }
        }

        public Nullable<int> PreviousNewNumericAnswer
        {
            get { return this.GetPreviousFieldValue<Nullable<int>>("newnumericanswer"); }
        }

        public Nullable<System.Guid> PreviousNewPicklistValueId
        {
            get { return this.GetPreviousGuidValue("newpicklistvalueid"); }
        }

        public string PreviousNewPicklistValueIdName
        {
            get { return GetPreviousReferenceFieldValueName("newpicklistvalueid"); }
        }

        public Nullable<bool> PreviousNewTrueFalseAnswer
        {
            get { return this.GetPreviousFieldValue<Nullable<bool>>("newtruefalseanswer"); }
        }

        public string PreviousOldCheckListAnswerIds
        {
            get { return this.GetPreviousFieldValue<string>("oldchecklistanswerids"); }
        }

        public Nullable<System.DateTime> PreviousOldDateAndTimeAnswer
        {
            get { return this.GetPreviousFieldValue<Nullable<System.DateTime>>("olddateandtimeanswer"); }
        }

        public Nullable<System.DateTime> PreviousOldDateAnswer
        {
            get { return this.GetPreviousFieldValue<Nullable<System.DateTime>>("olddateanswer"); }
        }

        public Nullable<decimal> PreviousOldDecimalAnswer
        {
            get { return this.GetPreviousFieldValue<Nullable<decimal>>("olddecimalanswer"); }
        }

        public Nullable<System.Guid> PreviousOldMultichoiceAnswerId
        {
            get { return this.GetPreviousGuidValue("oldmultichoiceanswerid"); }
        }

        public string PreviousOldMultichoiceAnswerIdName
        {
            get { return GetPreviousReferenceFieldValueName("oldmultichoiceanswerid"); }
        }

        public Nullable<int> PreviousOldNumericAnswer
        {
            get { return this.GetPreviousFieldValue<Nullable<int>>("oldnumericanswer"); }
        }

        public Nullable<System.Guid> PreviousOldPicklistValueId
        {
            get { return this.GetPreviousGuidValue("oldpicklistvalueid"); }
        }

        public string PreviousOldPicklistValueIdName
        {
            get { return GetPreviousReferenceFieldValueName("oldpicklistvalueid"); }
        }

        public Nullable<bool> PreviousOldTrueFalseAnswer
        {
            get { return this.GetPreviousFieldValue<Nullable<bool>>("oldtruefalseanswer"); }
        }

        /// <summary>
        /// The doubled prefix comes from applying the Previous getter pattern to the previousanswer
        /// column, which already carries that word in its name.
        /// </summary>
        public string PreviousPreviousAnswer
        {
            get { return this.GetPreviousFieldValue<string>("previousanswer"); }
        }

        public string PreviousPreviousComment
        {
            get { return this.GetPreviousFieldValue<string>("previouscomment"); }
        }

        public string PreviousPreviousManagerOverrideReason
        {
            get { return this.GetPreviousFieldValue<string>("previousmanageroverridereason"); }
        }

        /// <summary>
        /// Returns the raw integer; unlike QuestionType, no enum mapping or Unknown fallback is
        /// applied.
        /// </summary>
        public Nullable<int> Previousquestiontypeid
        {
            get { return this.GetPreviousFieldValue<Nullable<int>>("questiontypeid"); }
        }

        public string PreviousquestiontypeidName
        {
            get { return GetPreviousReferenceFieldValueName("questiontypeid"); }
        }
        #endregion
        #region entity fields changed 
        /// <summary>
        /// One flag per typed column, each a direct HasChanged call on that column's key; there is
        /// none for createdon or the primary key.
        /// </summary>
        public bool AssessmentIdHasChanged
        {
            get { return this.HasChanged("assessmentid"); }
        }

        public bool DocumentAnswerIdHasChanged
        {
            get { return this.HasChanged("documentanswerid"); }
        }

        public bool DocumentQuestionIdentifierIdHasChanged
        {
            get { return this.HasChanged("documentquestionidentifierid"); }
        }

        public bool GridRowIdHasChanged
        {
            get { return this.HasChanged("gridrowid"); }
        }

        public bool NewAnswerHasChanged
        {
            get { return this.HasChanged("newanswer"); }
        }

        public bool NewCheckListAnswerIdsHasChanged
        {
            get { return this.HasChanged("newchecklistanswerids"); }
        }

        public bool NewCommentHasChanged
        {
            get { return this.HasChanged("newcomment"); }
        }

        public bool NewDateAndTimeAnswerHasChanged
        {
            get { return this.HasChanged("newdateandtimeanswer"); }
        }

        public bool NewDateAnswerHasChanged
        {
            get { return this.HasChanged("newdateanswer"); }
        }

        public bool NewDecimalAnswerHasChanged
        {
            get { return this.HasChanged("newdecimalanswer"); }
        }

        public bool NewManagerOverrideReasonHasChanged
        {
            get { return this.HasChanged("newmanageroverridereason"); }
        }

        public bool NewMultichoiceAnswerIdHasChanged
        {
            get { return this.HasChanged("newmultichoiceanswerid"); }
        }

        public bool NewNumericAnswerHasChanged
        {
            get { return this.HasChanged("newnumericanswer"); }
        }

        public bool NewPicklistValueIdHasChanged
        {
            get { return this.HasChanged("newpicklistvalueid"); }
        }

        public bool NewTrueFalseAnswerHasChanged
        {
            get { return this.HasChanged("newtruefalseanswer"); }
        }

        public bool OldCheckListAnswerIdsHasChanged
        {
            get { return this.HasChanged("oldchecklistanswerids"); }
        }

        public bool OldDateAndTimeAnswerHasChanged
        {
            get { return this.HasChanged("olddateandtimeanswer"); }
        }

        public bool OldDateAnswerHasChanged
        {
            get { return this.HasChanged("olddateanswer"); }
        }

        public bool OldDecimalAnswerHasChanged
        {
            get { return this.HasChanged("olddecimalanswer"); }
        }

        public bool OldMultichoiceAnswerIdHasChanged
        {
            get { return this.HasChanged("oldmultichoiceanswerid"); }
        }

        public bool OldNumericAnswerHasChanged
        {
            get { return this.HasChanged("oldnumericanswer"); }
        }

        public bool OldPicklistValueIdHasChanged
        {
            get { return this.HasChanged("oldpicklistvalueid"); }
        }

        public bool OldTrueFalseAnswerHasChanged
        {
            get { return this.HasChanged("oldtruefalseanswer"); }
        }

        /// <summary>
        /// Tests the previousanswer column itself, not a prior value of some other column.
        /// </summary>
        public bool PreviousAnswerHasChanged
        {
            get { return this.HasChanged("previousanswer"); }
        }

        public bool PreviousCommentHasChanged
        {
            get { return this.HasChanged("previouscomment"); }
        }

        public bool PreviousManagerOverrideReasonHasChanged
        {
            get { return this.HasChanged("previousmanageroverridereason"); }
        }

        public bool questiontypeidHasChanged
        {
            get { return this.HasChanged("questiontypeid"); }
        }
        #endregion

        #region Additional properties
        /// <summary>
        /// Plain auto-properties held on the object rather than in the record, so they appear in
        /// neither GetFieldNames, Fields nor the HasChanged region, and only they are marked for
        /// serialization.
        /// </summary>
        [DataMember()]
        public string QuestionText { get; set; }
        [DataMember()]
        public Nullable<Guid> QuestionCatalogueId { get; set; }
        [DataMember()]
        public Nullable<Guid> PrimaryQuestionId { get; set; }
        [DataMember()]
        public Nullable<Guid> QuestionViewId { get; set; }
        /// <summary>
        /// A string held apart from the integer GridRowId column; nothing in this class links the
        /// two.
        /// </summary>
        [DataMember()]
        public string RowId { get; set; }

        [IgnoreDataMember()]
        public QuestionType QuestionType
        {
            get
            {
                // An empty questiontypeid maps to Unknown. Any other integer is cast without a
                // range check, so a number with no named member becomes an unnamed enum value,
                // which GetValue sends to its default branch.
                if (!this.questiontypeid.HasValue)
                    return QuestionType.Unknown;
                else
                    return (QuestionType)this.questiontypeid.Value;
            }
            // Stores the enum's underlying integer, so assigning Unknown writes its number rather
            // than leaving the column empty.
            set
            {
                this.questiontypeid = (int)value;
            }
        }

        /// <summary>
        /// GetNewValue and GetOldValue only fix the old flag. multiOptionAnswers is consulted only
        /// for checklist questions, and userSetting only for date, time, decimal and numeric
        /// questions.
        /// </summary>
        public string GetNewValue(IUserSetting userSetting, List<MultiOptionAnswer> multiOptionAnswers)
        {
            return GetValue(userSetting, multiOptionAnswers, false);
        }

        public string GetOldValue(IUserSetting userSetting, List<MultiOptionAnswer> multiOptionAnswers)
        {
            return GetValue(userSetting, multiOptionAnswers, true);
        }

        /// <summary>
        /// Picks the column pair by QuestionType and the side by old. A null userSetting throws for
        /// date, time, decimal and numeric types, while checklist, true/false, multiple-choice and
        /// default types never touch it.
        /// </summary>
        private string GetValue(IUserSetting userSetting, List<MultiOptionAnswer> multiOptionAnswers, bool old = false)
        {
            switch (this.QuestionType)
            {
                case QuestionType.CheckListQuestion:
                    // Only the id string changes with old; the same option list resolves both
                    // sides.
                    string checkListAnswerIds = old ? OldCheckListAnswerIds : NewCheckListAnswerIds;
                    return this.GetCheckListAnswers(multiOptionAnswers, checkListAnswerIds);
                case QuestionType.DateQuestion:
                    // On each side the date-only column wins and the date-and-time column is the
                    // fallback. For example, with OldDateAnswer null and OldDateAndTimeAnswer set,
                    // the old side renders the date-and-time value.
                    DateTime? dateValue = old ? (OldDateAnswer ?? OldDateAndTimeAnswer) : (NewDateAnswer ?? NewDateAndTimeAnswer);
                    // The format looks at both sides whatever old is. If the old side has only
                    // OldDateAnswer but NewDateAndTimeAnswer is set, the old date still uses
                    // FullDateTimeFormat; ShortDateFormat applies only when both date-and-time
                    // columns are null.
                    string dateformat = NewDateAndTimeAnswer != null || OldDateAndTimeAnswer != null ? userSetting.FullDateTimeFormat : userSetting.ShortDateFormat;
                    // This check comes after userSetting was read on the line above, so a null
                    // userSetting throws even when the date is empty.
                    if (!dateValue.HasValue)
                        return string.Empty;
                    // Date-only and date-and-time values both pass through ConvertTimeFromUtc
                    // before formatting, and .Value expects that conversion to return a value for
                    // a non-empty input.
                    return userSetting.ConvertTimeFromUtc(dateValue, false).Value.ToString(dateformat);
                case QuestionType.Time:
                    // Time questions read only the date-and-time columns; a value stored in a
                    // date-only column is ignored here.
                    DateTime? timeValue = old ? OldDateAndTimeAnswer : NewDateAndTimeAnswer;
                    if (!timeValue.HasValue)
                        return string.Empty;
                    return userSetting.ConvertTimeFromUtc(timeValue, false).Value.ToString(userSetting.TimeFormat);
                case QuestionType.DecimalQuestion:
                    decimal? decimalValue = old ? OldDecimalAnswer : NewDecimalAnswer;
                    if (!decimalValue.HasValue)
                        return string.Empty;
                    // Uses the default format with the user's culture and no digit grouping. For
                    // example, 1234.5 renders as "1234.5" under a culture with a point decimal
                    // separator, and as "1234,5" under one with a comma.
                    return decimalValue.Value.ToString(userSetting.CurrentCulture);
                case QuestionType.NumericQuestion:
                    int? numValue = old ? OldNumericAnswer : NewNumericAnswer;
                    if (!numValue.HasValue)
                        return string.Empty;
                    // Same culture-sensitive formatting as the decimal case; the negative sign for
                    // a value such as -7 also comes from that culture.
                    return numValue.Value.ToString(userSetting.CurrentCulture);
                case QuestionType.TrueFalseQuestion:
                    bool? boolValue = old ? OldTrueFalseAnswer : NewTrueFalseAnswer;
                    // Null and false both render "No", and only true gives "Yes". The two words
                    // are fixed English text and are not taken from userSetting.
                    return boolValue.GetValueOrDefault() == false ? "No" : "Yes";
                case QuestionType.MultipleChoiceQuestion:
                    // Shows the stored reference name rather than resolving the Guid against
                    // multiOptionAnswers, so the text depends on the name having been set on this
                    // instance; String.Empty is passed as the fallback.
                    return old ? OldMultichoiceAnswerIdName.GetValueOrDefault(String.Empty) : NewMultichoiceAnswerIdName.GetValueOrDefault(String.Empty);
                case QuestionType.PickListQuestion:
                // PickListQuestion shares this branch with Unknown and with any unnamed value: the
                // old side reads PreviousAnswer and the new side reads NewAnswer.
                default:
                    return old ? this.PreviousAnswer.GetValueOrDefault(String.Empty) : this.NewAnswer.GetValueOrDefault(String.Empty);
            }
        }

        /// <summary>
        /// Turns a comma-separated id string into option names, in the order the ids appear. Ids
        /// with no matching option are dropped, and a repeated id repeats its name.
        /// </summary>
        private string GetCheckListAnswers(List<MultiOptionAnswer> multiOptionAnswers, string ids)
        {
            // Empty ids return before multiOptionAnswers is touched, so a null list is tolerated
            // only in that case; otherwise Enumerable.FirstOrDefault throws ArgumentNullException
            // on a null source.
            if (ids.IsEmpty())
                return string.Empty;
            // Select is deferred, so each piece is converted to a Guid only when the loop below
            // reaches it.
            var checkListAnswerIds = ids.Split(',').Select(x => x.ToGuid());
            List<string> answers = new List<string>();
            foreach (var id in checkListAnswerIds)
            {
                // A linear search for each id; if the list holds two options with the same Id, the
                // first one wins.
                var answer = multiOptionAnswers.FirstOrDefault(x => x.Id == id);
                if (answer != null)
                    answers.Add(answer.Name);
            }
            // For example, the ids A,B,A, where A matches an option named Red and B matches
            // nothing, join to "Red, Red"; if no id matches, the result is an empty string.
            return string.Join(", ", answers);
        }
        #endregion

        /// <summary>
        /// Key names as static readonly strings rather than const, so they cannot serve as switch
        /// case labels or attribute arguments; each must stay equal to the key its property uses.
        /// </summary>
        public static class Fields
        {
            public static readonly string AssessmentId = "assessmentid";
            public static readonly string DocumentAnswerId = "documentanswerid";
            public static readonly string DocumentQuestionIdentifierId = "documentquestionidentifierid";
            public static readonly string GridRowId = "gridrowid";
            public static readonly string NewAnswer = "newanswer";
            public static readonly string NewCheckListAnswerIds = "newchecklistanswerids";
            public static readonly string NewComment = "newcomment";
            public static readonly string NewDateAndTimeAnswer = "newdateandtimeanswer";
            public static readonly string NewDateAnswer = "newdateanswer";
            public static readonly string NewDecimalAnswer = "newdecimalanswer";
            public static readonly string NewManagerOverrideReason = "newmanageroverridereason";
            public static readonly string NewMultichoiceAnswerId = "newmultichoiceanswerid";
            public static readonly string NewNumericAnswer = "newnumericanswer";
            public static readonly string NewPicklistValueId = "newpicklistvalueid";
            public static readonly string NewTrueFalseAnswer = "newtruefalseanswer";
            public static readonly string OldCheckListAnswerIds = "oldchecklistanswerids";
            public static readonly string OldDateAndTimeAnswer = "olddateandtimeanswer";
            public static readonly string OldDateAnswer = "olddateanswer";
            public static readonly string OldDecimalAnswer = "olddecimalanswer";
            public static readonly string OldMultichoiceAnswerId = "oldmultichoiceanswerid";
            public static readonly string OldNumericAnswer = "oldnumericanswer";
            public static readonly string OldPicklistValueId = "oldpicklistvalueid";
            public static readonly string OldTrueFalseAnswer = "oldtruefalseanswer";
            public static readonly string PreviousAnswer = "previousanswer";
            public static readonly string PreviousComment = "previouscomment";
            public static readonly string PreviousManagerOverrideReason = "previousmanageroverridereason";
            public static readonly string questiontypeid = "questiontypeid";
        }
    }
}

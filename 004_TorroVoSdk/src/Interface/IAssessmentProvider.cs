/*
 * Declares the storage contract for assessment data: sections, section questions, answers,
 * question comments, snapshots and print records. Most lookups take an assessment Guid together
 * with either an entity-name string or a DocumentCategory, so a caller has to know both before it
 * reads or changes a record. The create members for sections and comments return Guid values, the
 * same type that the get, update and delete members accept. Answers move as a
 * DocumentAnswerCollection, which GetAnswers returns and which SaveAnswers, SaveBlankAnswers and
 * EmptyHiddenAnswers take back in.
 */
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.ServiceResponse.FormsEngine;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IAssessmentProvider
    {
        /// <summary>
        /// This member and the flag-setting members further down all return UpdateSectionResponse,
        /// so callers check the outcome the same way for each.
        /// </summary>
        UpdateSectionResponse CompleteAssessmentSection(UpdateSectionRequest request);
        CreateAssessmentPrintRecordResponse CreateAssessmentPrintRecord(AssessmentPrintRecord printRecord);
        void CreateAssessmentSectionQuestions(List<AssessmentSectionQuestion> assessmentSectionQuestions);
        List<Guid> CreateAssessmentSections(List<AssessmentSection> assessmentSections);
        void CreateAssessmentSnapshot(Guid assessmentId, string assessmentEntityName, AssessmentSnapshot snapshot);
        Guid CreateSectionQuestionComment(AssessmentSectionQuestionComment sectionQuestionComment);
        /// <summary>
        /// Takes the ids of the answers to delete plus a map from section Guid to bool named
        /// assessmentSectionsToUpdate, and reports back through a DeleteAssessmentDataResponse.
        /// </summary>
        DeleteAssessmentDataResponse DeleteUnlimitedRowAnswers(List<Guid> answers, Guid assessmentId, DocumentCategory documentCategory, Dictionary<Guid, bool> assessmentSectionsToUpdate);
        void DeleteAssessmentPrintRecord(Guid recordId, DocumentCategory category);
        /// <summary>
        /// snapshotId defaults to null, so DeleteAssessmentSnapshot(id, name) is a legal call;
        /// GetSnapshotAnswers below takes the same optional argument.
        /// </summary>
        void DeleteAssessmentSnapshot(Guid assessmentId, string assessmentEntityName, Guid? snapshotId = null);
        void DeleteSectionQuestionComment(Guid id, Guid assessmentSectionQuestionId);
        /// <summary>
        /// Returns only a bool and takes the collection by value, unlike SaveAnswers, which takes
        /// it by ref.
        /// </summary>
        bool EmptyHiddenAnswers(DocumentAnswerCollection answerCollection, Guid assessmentId, DocumentCategory documentCategory);
        EntityDataCollection ExecuteDocumentFieldQuery(DocumentFieldQuery fieldQuery, Guid entityId, Dictionary<string, string> additionalParameters);
        DocumentAnswerCollection GetAnswers(Guid assessmentId);
        DocumentAnswerCollection GetAnswers(Guid assessmentId, bool includeDisplayNameData, bool includeChecklistAnswers);
        BusinessData GetAssessment(Guid assessmentId, string assessmentEntityName, bool impersonate = false);
        AssessmentAutoSaveSettings GetAssessmentAutoSaveSettings();
        AssessmentPrintRecord GetAssessmentPrintRecord(Guid recordId);
        AssessmentPrintRecord GetAssessmentPrintRecordFile(Guid recordId);
        AssessmentPrintRecordResponse GetAssessmentPrintRecords(RetrieveMultipleAssessmentPrintRecordRequest request);
        List<Assessment> GetAssessmentsByParentIdAndDocument(DocumentCategory category, Guid documentId, Guid parentId);
        AssessmentSection GetAssessmentSection(Guid assessmentSectionId);
        AssessmentSection GetAssessmentSectionByAssessmentId(Guid assessmentId, Guid sectionId, string assessmentEntityName);
        AssessmentSectionQuestion GetAssessmentSectionQuestion(Guid assessmentSectionQuestionId);
        List<AssessmentSectionQuestion> GetAssessmentSectionQuestionsByAssessmentId(Guid assessmentId, string assessmentEntityName);
        List<AssessmentSection> GetAssessmentSections(List<Guid> assessmentSectionIds);
        List<AssessmentSection> GetAssessmentSectionsByAssessmentId(Guid assessmentId, string assessmentEntityName);
        AssessmentFileData GetAssessmentSnapshotImageData(Guid snapshotid, Guid questionIdentifier);
        DocumentAnswer GetDocumentAnswer(Guid documentAnswerId);
        Guid GetDocumentIdByAssessmentId(Guid assessmentId, string assessmentEntityName);
        /// <summary>
        /// None of the four bool switches has a default, so every call must state each of them.
        /// </summary>
        List<DocumentAnswer> GetMappingAnswers(List<Assessment> sdeRelatedAssessments, Guid assessmentId, bool savedAnswersOnly, bool excludeClosedAssessments, bool excludeCurrentAssessmentId);
        Guid? GetPreviousAssessmentId(Guid assessmentId, Guid documentId, DocumentCategory category);
        AssessmentSectionQuestionComment GetSectionQuestionCommentById(Guid commentId);
        SectionQuestionCommentResponse GetSectionQuestionComments(SectionQuestionCommentRequest request);
        AssessmentSnapshot GetSnapshotAnswers(Guid assessmentId, string assessmentEntityName, Guid? snapshotId = null);
        /// <summary>
        /// Overload for many assessments at once: it takes a list of ids and one shared entity
        /// name, returns a list, and offers no snapshot id to choose.
        /// </summary>
        List<AssessmentSnapshot> GetSnapshotAnswers(List<Guid> assessmentIds, string assessmentEntityName);
        bool IsPersonDeceased(Guid personId);
        void ReopenAssessment(Guid assessmentId, string assessmentEntityName, Guid documentId, Guid ownerId, Guid owningBusinessUnitId, string assessmentTitle);
        UpdateSectionResponse ResetCompleteAssessmentSectionFlag(List<Guid> assessmentSectionIds);
        DocumentAnswerAuditResponse RetrieveDocumentAnswerAudit(DocumentAnswerAuditRequest request, DocumentCategory category);
        List<UnlimitedTableAnswerRow> RetrieveUnlimitedTableAnswerRows(DocumentCategory category, Guid assessmentId, Guid documentSectionQuestionId);
        /// <summary>
        /// answerCollection is passed by ref, so the implementation may put a different collection
        /// object into the caller's variable, separate from the bool result; sections to reset, CMS
        /// field answers and initiateAssessmentMode all travel in the same call.
        /// </summary>
        bool SaveAnswers(ref DocumentAnswerCollection answerCollection, Guid assessmentId, DocumentCategory documentCategory, List<AssessmentSectionToReset> assessmentSectionsToUpdate, List<DocumentAnswer> cmsFieldAnswers, bool initiateAssessmentMode);
        void SaveBlankAnswers(DocumentAnswerCollection answerCollection, Guid assessmentId, DocumentCategory documentCategory);
        UpdateSectionResponse SetHasChangedFromPreviousAssessmentFlag(List<Guid> assessmentSectionIds);
        void SetUserSavedFlagForAssessmentSections(List<Guid> assessmentSections, Guid assessmentId, DocumentCategory category);
        void UpdateAssessmentPrintRecord(AssessmentPrintRecord printRecord);
        UpdateSectionResponse UpdateAssessmentSectionInformation(UpdateSectionRequest request, List<Guid> assessmentSectionIds);
        void UpdateAssessmentSectionQuestion(AssessmentSectionQuestion assessmentSectionQuestion);
        void UpdateSectionQuestionComment(AssessmentSectionQuestionComment sectionQuestionComment);
		List<Assessment> GetAssessmentsParentId(Guid parentId,string businessObjectName, string parentIdFieldName);
		List<Assessment> GetAssessmentsByQuery(string query);
		/// <summary>
		/// Rows are addressed by an int rowId within an assessment and a set of identifier Guids;
		/// GetMaxRowId below takes the same assessment and identifiers, so a caller can get the
		/// highest row number first and then ask for that row's answer ids.
		/// </summary>
		List<Guid> GetAnswerIdsByRow(Guid assessmentId, Guid[] identifiers,int rowId);
		int GetMaxRowId(Guid assessmentId, Guid[] identifiers);
	}
}

using System;
using System.Collections.Generic;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Enums.FormsEngine;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.ServiceResponse.FormsEngine;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Provides functionality to manage assessment records
    /// </summary>
    public interface IAssessmentManager
    {
        /// <summary>
        /// These properties expose the managers this one depends on, so callers can reach them
        /// through a single assessment manager.
        /// </summary>
        IAssessmentProvider AssessmentProvider { get; }

        IFormsMetadataManager FormsMetadataManager { get; }

        IBusinessDataManager DataManager { get; }

        ISecurityManager SecurityManager { get; }

        IBusinessMetadataManager MetadataManager { get; }

        IFileManager FileManager { get; }

        IDocumentRulesManager RulesManager { get; }

        ISdeManager SDEManager { get; }

        IFormsReportingManager FormsReportingManager { get; }

        UpdateSectionResponse CompleteAssessmentSection(UpdateSectionRequest request);

        /// <summary>
        /// Returns the names of mandatory items still needed before the assessment can be
        /// completed; an empty list means none are missing.
        /// </summary>
        List<string> GetAssessmentMandatoryOnComplete(Guid assessmentId, string assessmentEntityName);

        List<string> GetAssessmentSectionMandatoryOnComplete(Guid assessmentSectionId);

        /// <summary>
        /// A snapshot records the assessment as it is at this moment; the snapshot type says which
        /// kind is being taken.
        /// </summary>
        void CreateAssessmentSnapshot(Guid assessmentId, string assessmentType, AssessmentSnapshotType snapshotType);

        Guid CreateSectionQuestionComment(AssessmentSectionQuestionComment sectionQuestionComment);

        /// <summary>
        /// snapshotId is nullable; which snapshots are deleted when it is null depends on the
        /// implementation.
        /// </summary>
        void DeleteAssessmentSnapshot(Guid assessmentId, string assessmentType, Guid? snapshotId);

        /// <summary>
        /// The question id is passed along with the comment id, so the comment is removed under its
        /// own question.
        /// </summary>
        void DeleteSectionQuestionComment(Guid id, Guid assessmentSectionQuestionId);

        DeleteAssessmentDataResponse DeleteUnlimitedRowAnswers(UnlimitedRowTableDeleteRequest request);

        /// <summary>
        /// The on-close and on-complete actions each return a response, so callers can act on what
        /// the server-side steps produced.
        /// </summary>
        AssessmentOnCloseResponse ExecuteAssessmentOnClose(Guid assessmentId, string assessmentEntityName);

        AssessmentOnCompleteResponse ExecuteAssessmentOnComplete(Guid assessmentId, string assessmentEntityName);

        AssessmentOnCompleteResponse ExecuteAssessmentSectionOnComplete(Guid assessmentSectionId);

        /// <summary>
        /// additionalParameters defaults to null, so callers that have no extra parameters can
        /// leave it out.
        /// </summary>
        EntityDataCollection ExecuteDocumentFieldQuery(DocumentFieldQuery fieldQuery, Guid entityId, Dictionary<string, string> additionalParameters = null);

        /// <summary>
        /// Clears answers to questions that are currently hidden, so values that were never shown
        /// are not kept.
        /// </summary>
        void EmptyHiddenAnswers(Guid assessmentId, string assessmentEntityName);

        Assessment Get(Guid assessmentId, string assessmentTypeName);

        /// <summary>
        /// impersonate defaults to false; set it to true to load the data under impersonation.
        /// </summary>
        AssessmentData GetAssessmentDataWithAnswers(Guid assessmentId, string assessmentTypeName, bool impersonate = false);

        /// <summary>
        /// Without a sectionId the whole document setup is displayed, and with one only that
        /// section.
        /// </summary>
        DocumentDisplay GetAdminDisplay(Guid documentSetupId, Guid? sectionId = null);

        DocumentDisplay GetAssessmentDisplay(AssessmentDisplayRequest request);

        DocumentDisplay GetAssessmentPreviewDisplay(AssessmentDisplayRequest request);

        /// <summary>
        /// Retrieves a list of Assessments based on the parameters provided
        /// </summary>
        /// <param name="documentId">The unique value of a Document that the Assessments belong to</param>
        /// <param name="parentId">The unique value of a Parent assessment that the Assessments belong to</param>
        /// <returns>A collection of Assessment Documents</returns>
        List<Assessment> GetAssessmentsByParent(Guid documentId, Guid parentId);

        /// <summary>
        /// Retrieves the specified assessment section
        /// </summary>
        /// <param name="assessmentSectionId">The id of the assessment section being retrieved</param>
        /// <returns>AssessmentSection</returns>
        AssessmentSection GetAssessmentSection(Guid assessmentSectionId);

        /// <summary>
        /// The section is found by assessment id and section id together, instead of by the
        /// assessment section's own id.
        /// </summary>
        AssessmentSection GetAssessmentSectionByAssessmentId(Guid assessmentId, Guid sectionId, string assessmentEntityName);

        /// <summary>
        /// Retrieves the specified assessment question / answer
        /// </summary>
        /// <param name="assessmentSectionQuestionId">The id of the assessment question answer being retrieved</param>
        /// <returns>AssessmentSectionQuestion</returns>
        AssessmentSectionQuestion GetAssessmentSectionQuestion(Guid assessmentSectionQuestionId);

        /// <summary>
        /// Retrieves a list of assessment sections
        /// </summary>
        /// <param name="assessmentId">The id of the assessment</param>
        /// <param name="documentId">The id of the assessment document associated with the assessment</param>
        /// <returns>A collection of AssessmentSection records</returns>
        List<AssessmentSection> GetAssessmentSections(Guid assessmentId, Guid documentId);

        /// <summary>
        /// Retrieves a list of Assessment Sections
        /// </summary>
        /// <param name="assessmentId">The id of the Assessment</param>
        /// <param name="assessmentEntityName">The assessment entity name</param>
        /// <returns>A collection of AssessmentSection records</returns>
        List<AssessmentSection> GetAssessmentSections(Guid assessmentId, string assessmentEntityName);

        /// <summary>
        /// Retrieves the specified document answer.
        /// </summary>
        /// <param name="documentAnswerId">The id of the document answer being retrieved</param>
        /// <returns>DocumentAnswer</returns>
        DocumentAnswer GetDocumentAnswer(Guid documentAnswerId);

        /// <summary>
        /// Returns the graph as raw bytes; a null snapshot id or question identifier leaves that
        /// parameter unset for the report.
        /// </summary>
        byte[] GetGraph(string reportName, Guid assessmentId, string assessmentEntityName, Guid? questionIdentifier, Guid? snapshotid);

        /// <param name="assessmentData">The assessment being checked for security</param>
        /// <returns>Flags used to determine level of a users security</returns>
        AssessmentSecurityInfo GetSecurityData(Assessment assessmentData);      

        /// <summary>
        /// Retrieves a single instance of the specified Assessment Section Question Comment record
        /// </summary>
        /// <param name="commentId">The unique value of the comment to retrieve</param>
        /// <returns>An Assessment Section Question Comment record</returns>
        AssessmentSectionQuestionComment GetSectionQuestionComment(Guid commentId);

        /// <summary>
        /// Retrieves a list of Assessment Section Question Comment records
        /// </summary>
        /// <param name="request">The request object with the query filters</param>
        /// <returns>A Response object containing a list of Assessment Section Question Comment records</returns>
        SectionQuestionCommentResponse GetSectionQuestionComments(SectionQuestionCommentRequest request);

        /// <summary>
        /// Retrieves the specified assessment question / answer for display
        /// </summary>
        QuestionDisplay GetSectionQuestionDisplay(Guid assessmentId, string assessmentTypeName, Guid sectionQuestionId, DocumentDisplayMode displayMode, Guid documentId);

        /// <summary>
        /// Returns the field's value as a string, whatever its underlying data type.
        /// </summary>
        string ResolveDocumentField(Guid assessmentId, string assessmentType, Guid questionIdentifierId);

        /// <summary>
        /// Retrieves a list of assessment snapshots
        /// </summary>
        /// <param name="assessmentIds">The id of the assessments</param>
        /// <param name="assessmentEntityName">The assessment entity name</param>
        /// <returns>A collection of Assessment Snapshot records</returns>
        List<AssessmentSnapshot> GetSnapshot(List<Guid> assessmentIds, string assessmentEntityName);

        /// <summary>
        /// Retrieves an assessment snapshot
        /// </summary>
        /// <param name="assessmentId">The id of the assessment</param>
        /// <param name="assessmentEntityName">The assessment entity name</param>
        /// <param name="snapshotId">The id of the assessment snapshot</param>
        /// <returns>The Assessment Snapshot</returns>
        AssessmentSnapshot GetSnapshot(Guid assessmentId, string assessmentEntityName, Guid? snapshotId = null);

        /// <summary>
        /// Like GetAdminDisplay, a null sectionId means the whole setup is shown.
        /// </summary>
        DocumentDisplay GetTemplatePreviewMode(Guid documentSetupId, Guid? sectionId = null);

        bool IsEditableAssessment(Guid assessmentId, string assessmentTableName);

        bool IsEditableAssessmentComment(Guid assessmentId, string assessmentTableName);

        /// <summary>
        /// Undoes CompleteAssessmentSection for the section named in the request.
        /// </summary>
        UpdateSectionResponse ResetCompleteAssessmentSectionFlag(UpdateSectionRequest request);

        DocumentAnswerAuditResponse RetrieveDocumentAnswerAudit(DocumentAnswerAuditRequest request);

        void ReopenAssessment(Guid assessmentId, string assessmentEntityName);

        /// <summary>
        /// The short overload takes only the core arguments; the long overload below adds category,
        /// mapping, full answer set and section context.
        /// </summary>
        ServerRuleData SaveAnswers(DocumentAnswerCollection answerCollection, Guid assessmentId, Guid documentId, List<Guid> assessmentSectionsToUpdate, List<DocumentAnswer> cmsFieldAnswers);

        /// <summary>
        /// allAnswers and assessmentSections give the save the full context, while
        /// assessmentSectionsToUpdate limits which sections are changed.
        /// </summary>
        ServerRuleData SaveAnswers(DocumentAnswerCollection answerCollection, Guid assessmentId, Guid documentId, List<Guid> assessmentSectionsToUpdate, List<DocumentAnswer> cmsFieldAnswers, DocumentCategory documentCategory, bool mapCaller, DocumentAnswerCollection allAnswers, List<AssessmentSection> assessmentSections, bool initiateAssessmentMode);

        /// <summary>
        /// When processSections is false, the section processing for this save is skipped.
        /// </summary>
        void SaveUnlimitedRowsTableAnswers(DocumentAnswerCollection answerCollection, Guid assessmentId, Guid documentId, List<Guid> assessmentSectionsToUpdate, DocumentCategory documentCategory, List<AssessmentSection> assessmentSections, List<DocumentSDEMap> tablesToCopy, List<DocumentQuestionIdentifier> identifiers, bool processSections);

        /// <summary>
        /// Flags whether the answers differ from the previous assessment.
        /// </summary>
        UpdateSectionResponse SetHasChangedFromPreviousAssessmentFlag(Guid assessmentId, Guid documentId, string assessmentEntityName);

        UpdateSectionResponse UpdateAssessmentSectionInformation(UpdateSectionRequest request);

        void UpdateAssessmentSectionQuestion(AssessmentSectionQuestion assessmentSectionQuestion);

        void UpdateSectionQuestionComment(AssessmentSectionQuestionComment sectionQuestionComment);

        CreateAssessmentPrintRecordResponse CreateAssessmentPrintRecord(AssessmentPrintRecord printRecord);

        AssessmentPrintRecordResponse GetAssessmentPrintRecords(RetrieveMultipleAssessmentPrintRecordRequest request);

        AssessmentPrintRecord GetAssessmentPrintRecord(Guid recordId);


        /// <summary>
        /// Kept apart from GetAssessmentPrintRecord so that only this call has to load the file.
        /// </summary>
        AssessmentPrintRecord GetAssessmentPrintRecordFile(Guid recordId);

        void UpdateAssessmentPrintRecord(AssessmentPrintRecord printRecord);

        /// <summary>
        /// The document id is passed in as well as the record id.
        /// </summary>
        void DeleteAssessmentPrintRecord(Guid recordId, Guid documentId);

        TableDisplay GetListFieldData(Guid recordId, DocumentListField listField, DocumentFieldQuery fieldQuery, List<DocumentListFieldColumnDisplay> columns, Dictionary<string, string> parameters);

        /// <summary>
        /// rowId selects which row of the unlimited-rows table is removed.
        /// </summary>
        void DeleteUnlimitedRowAnswers(Guid assessmentId, Guid documentId, DocumentCategory documentCategory, string sectionQuestionIdentifier, int rowId);

        /// <summary>
        /// Returns the new row's Guid together with its row number, which is the rowId later passed
        /// to DeleteUnlimitedRowAnswers.
        /// </summary>
        Tuple<Guid, int> AddUnlimitedRowAnswers(Guid assessmentId, Guid documentId, DocumentCategory documentCategory, string sectionQuestionIdentifier);

        /// <summary>
        /// The file id is nullable, so callers must handle the case where no id comes back.
        /// </summary>
        Guid? UploadAnswerImage(UploadFileRequest request);

        void DeleteAnswerImage(Guid fileId);
    }
}

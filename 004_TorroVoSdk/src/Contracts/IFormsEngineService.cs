using System;
using System.Collections.Generic;
using System.ServiceModel;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.ServiceResponse.FormsEngine;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.SystemEntities.FormsEngine;
using TorroVo.Sdk.SystemEntities.WordAddIn;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.SystemEntities;
using Document = TorroVo.Sdk.SystemEntities.Document;
using DocumentSection = TorroVo.Sdk.SystemEntities.DocumentSection;
using DocumentSectionQuestion = TorroVo.Sdk.SystemEntities.DocumentSectionQuestion;
using DocumentSDEMap = TorroVo.Sdk.SystemEntities.DocumentSDEMap;
using MailMergeTemplate = TorroVo.Sdk.SystemEntities.WordAddIn.MailMergeTemplate;
using UpdateResponse = TorroVo.Sdk.ServiceResponse.UpdateResponse;

namespace TorroVo.Sdk.Contracts
{
    /// <summary>
    /// This service contains methods necessary for retrieving, creating, updating, and deleting the entities in TorroVo.
    /// </summary>
    [ServiceContract(Namespace = @"http://schemas.vendor.example/", ConfigurationName = @"IFormsEngineService")]
    public interface IFormsEngineService
    {
        /// <summary>
        /// This method is used for retrieving the question identifier entity whose record id matches the specified record id.
        /// </summary>
        /// <param name="questionIdentifierId">The record's unique identifier.</param>
        /// <param name="token">The bearer's token.</param>
        /// <returns>The QuestionIdentifierData whose record id matches the specified record id.</returns>
        [OperationContract]
        DocumentQuestionIdentifier GetDocumentQuestionIdentifier(Guid questionIdentifierId, string token);

        /// <summary>
        /// This method is used for updating a question identifier entity.
        /// </summary>
        /// <param name="questionIdentifier">The question identifier entity that is to be updated.</param>
        /// <param name="token">The bearer's token.</param>
        [OperationContract]
        void UpdateQuestionIdentifier(DocumentQuestionIdentifierRecord questionIdentifier, string token);

        /// <summary>
        /// This method is used to retrieve a list of plugin types from the entity <see cref="EntityConstants.DOCUMENTSDEPLUGINTYPE"/>
        /// </summary>
        /// <param name="token">The user's token.</param>
        /// <returns>The specified plugin list.</returns>
        [OperationContract]
        List<PluginTypeDisplay> RetrieveSDEPluginTypes(string token);

        /// <summary>
        /// Updates the document SDE map information.
        /// </summary>
        /// <param name="documentSDEMap">The record to update.</param>
        /// <param name="token">The token.</param>
        [OperationContract]
        FormProviderResponse UpdateDocumentSDEMap(DocumentSDEMapRecord documentSDEMap, string token);

        /// <summary>
        /// Deletes the document SDE map.
        /// </summary>
        /// <param name="documentSDEMapId">The document SDE map.</param>
        /// <param name="token">The token.</param>
        [OperationContract]
        FormProviderResponse DeleteDocumentSDEMap(Guid documentSDEMapId, string token);

        /// <summary>
        /// Creates the document SDE map.
        /// </summary>
        /// <param name="fromThisQuestion">If true the from is the Question Identifier provided</param>
        /// <param name="identifierId">The identifier identifier.</param>
        /// <param name="identifiers">The identifiers.</param>
        /// <param name="isConditional">if set to <c>true</c> [is conditional].</param>
        /// <param name="pluginTypeId">The plugin type identifier.</param>
        /// <param name="mode">The mode.</param>
        /// <param name="twoWay">The two way.</param>
        /// <param name="token">The token.</param>
        [OperationContract]
        bool CreateDocumentSDEMap(bool fromThisQuestion, Guid identifierId, List<Guid> identifiers, bool isConditional, Guid? pluginTypeId,
            SDEExecutionMode mode, bool twoWay, string token);

        /// <summary>
        /// Retrieves the specified document section.
        /// </summary>
        /// <param name="sectionId">The section Id.</param>
        /// <param name="token">The token.</param>
        [OperationContract]
        DocumentSection GetDocumentSection(Guid sectionId, string token);

        /// <summary>
        /// Retrieves the specified document section question.
        /// </summary>
        /// <param name="sectionQuestionId">The section question Id.</param>
        /// <param name="token">The token.</param>
        [OperationContract]
        DocumentSectionQuestion GetDocumentSectionQuestion(Guid sectionQuestionId, string token);

        /// <summary>
        /// Retrieves the specified document SDE map.
        /// </summary>
        /// <param name="documentSDEMapId">The document SDE map Id.</param>
        /// <param name="token">The token.</param>
        [OperationContract]
        DocumentSDEMap GetDocumentSDEMap(Guid documentSDEMapId, string token);

        /// <summary>
        /// Retrieves the document SDE map from specified question identifier.
        /// </summary>
        /// <param name="questionidentifierId">The source question Id.</param>
        /// <param name="token">The token.</param>
        [OperationContract]
        List<DocumentSDEMap> GetQuestionSDEMaps(Guid questionidentifierId, string token);

        /// <summary>
        /// Returns extended data for each identifier in the list. When getSectionHierarchyName is
        /// true, the caller wants each question's section hierarchy name as well. Parameter names
        /// travel on the wire, so renaming identifierIds or getSectionHierarchyName breaks clients
        /// built against this contract.
        /// </summary>
        [OperationContract]
        List<QuestionIdentifierExtendedData> GetDocumentQuestionIdentifiersExtendedData(List<Guid> identifierIds, bool getSectionHierarchyName, string token);

        /// <summary>
        /// Does the same as the Guid-based lookup but takes whole identifier entities. WCF
        /// operations cannot share a name, which is why this one carries its own longer name
        /// instead of overloading the Guid-based lookup.
        /// </summary>
        [OperationContract]
        List<QuestionIdentifierExtendedData> GetDocumentQuestionIdentifiersExtendedDataByDocQuestionIdentifiers(
            List<DocumentQuestionIdentifier> identifiers, string token);

        /// <summary>
        /// Retrieves the document print templates from Document Print Template entity.
        /// </summary>
        /// <param name="documentId">Specific Document id</param>
        /// <param name="token">The bearer token.</param>
        /// <returns>List of DocumentPrintTemplates.</returns>
        [OperationContract]
        List<DocumentPrintTemplate> GetDocumentPrintTemplates(Guid documentId, string token);

        /// <summary>
        /// Retrieves the drawing templates attached to the given question.
        /// </summary>
        [OperationContract]
        List<DrawingTemplate> GetQuestionDrawingTemplates(Guid questionId, string token);

        /// <summary>
        /// Retrieves specific document section print template.
        /// </summary>
        /// <param name="sectionId">The specific section id of a document.</param>
        /// <param name="token">The bearer token.</param>
        /// <returns>DocumentSectionPrintTemplates</returns>
        [OperationContract]
        List<DocumentSectionPrintTemplate> GetDocumentSectionPrintTemplates(Guid sectionId, string token);

        /// <summary>
        /// This method retrieves all the sections of the Document specified by the parameter and creates their
        /// hierarchy to sort them properly.
        /// </summary>
        /// <param name="documentId">The unique identifier of the Document used for retrieving its sections.</param>
        /// <param name="sectionId">The unique identifier of the section whose hierarchy is to be retrieved</param>
        /// <param name="token">The token.</param>
        /// <returns>A list of sections that are part of the given document sorted by their hierarchy.</returns>
        [OperationContract]
        List<SectionDisplay> GetDocumentSectionHierarchy(Guid documentId, Guid sectionId, string token);

        /// <summary>
        /// This method retrieves all the sections of the Document specified by the parameter and creates their
        /// hierarchy to sort them properly.
        /// </summary>
        /// <param name="documentId">The unique identifier of the Document used for retrieving its sections.</param>
        /// <param name="token">The token.</param>
        /// <returns>A list of sections that are part of the given document sorted by their hierarchy.</returns>
        [OperationContract]
        List<SectionDisplay> GetDocumentSectionsHierarchy(Guid documentId, string token);

        /// <summary>
        /// Returns the document's sections in indented form, narrowed by the given SectionFilter.
        /// </summary>
        [OperationContract]
        List<IndentedDocumentSection> GetIndentedDocumentSections(Guid documentId, SectionFilter filter, string token);

        /// <summary>
        /// This method is used to retrieve a document's section and provide the display attributes of the section.
        /// </summary>
        /// <param name="sectionId">The unique identifier of the document section (also the record ID of the data row in the entity).</param>
        /// <param name="token">The token.</param>
        /// <returns>The specified record as <see cref="SectionDisplay"/> type.</returns>
        [OperationContract]
        SectionDisplay GetLocalizedDocumentSection(Guid sectionId, string token);

        /// <summary>
        /// Retrieves the document category from document id
        /// </summary>
        [OperationContract]
        DocumentCategory GetDocumentCategoryByDocumentId(Guid documentId, string token);

        /// <summary>
        /// This method is used to retrieve the set of OnDemand workflows added to a given document.
        /// </summary>
        /// <param name="documentId">The document Id.</param>
        /// <param name="token">The token.</param>
        /// <returns>Returns a list of Tuple (<Typename, EntityReference>).</returns>
        [OperationContract]
        List<Tuple<string, Guid>> GetOnDemandWorkflowsByDocumentId(Guid documentId, string token);

        /// <summary>
        /// This method is used for retrieving localized values of the specified localized string.
        /// </summary>
        /// <param name="localizedStringId">The unique identifier of the localized string for which to retrieve localized values.</param>
        /// <param name="token">The bearer token.</param>
        /// <returns>The localized string values as list of <see cref="DocumentLocalizedStringValue"/> type.</returns>
        [OperationContract]
        List<DocumentLocalizedStringValue> GetDocumentLocalizedValues(Guid localizedStringId, string token);

        /// <summary>
        /// This method is used for creating a document localized string value.
        /// </summary>
        /// <param name="documentLocalizedValue">The string to create as localized value of the type <see cref="DocumentLocalizedStringValueRecord"/>.</param>
        /// <param name="token">The bearer token.</param>
        /// <returns>The provider response containing information about the process.</returns>
        [OperationContract]
        FormProviderResponse CreateDocumentLocalizedValue(DocumentLocalizedStringValueRecord documentLocalizedValue, string token);

        /// <summary>
        /// This method is used for updating a document localized string value.
        /// </summary>
        /// <param name="documentLocalizedValue">The string to update as localized value of the type <see cref="DocumentLocalizedStringValueRecord"/>.</param>
        /// <param name="token">The bearer token.</param>
        /// <returns>The provider response containing information about the process.</returns>
        [OperationContract]
        FormProviderResponse UpdateDocumentLocalizedValue(DocumentLocalizedStringValueRecord documentLocalizedValue, string token);

        /// <summary>
        /// This method is used for retrieving a list of mail merge templates available for the given business object name for the given user.
        /// </summary>
        /// <param name="businessObjectName">The name of the business object for which MailMerge templates need to be retrieved.</param>
        /// <param name="token">The bearer token.</param>
        /// <returns>The a list of MailMerge records.</returns>
        [OperationContract]
        List<MailMerge> GetMailMergeTemplatesForUser(string businessObjectName, string token);

        /// <summary>
        /// This method is used for fetching all the document field reference.
        /// </summary>
        /// <param name="token">The bearer token.</param>
        /// <returns>The list of all the document field reference.</returns>
        [OperationContract]
        List<DocumentField> GetAllDocumentFields(string token);

        /// <summary>
        /// This method is used for fetching all the document field query.
        /// </summary>
        /// <param name="token">The bearer token.</param>
        /// <returns>The list of all the document field query.</returns>
        [OperationContract]
        List<DocumentFieldQuery> GetAllDocumentFieldQueries(string token);

        /// <summary>
        /// This method is used for fetching all the document list field.
        /// </summary>
        /// <param name="token">The bearer token.</param>
        /// <returns>The list of all the document list field.</returns>
        [OperationContract]
        List<DocumentListField> GetAllDocumentListFields(string token);

        /// <summary>
        /// This method is used for fetching all the documents.
        /// </summary>
        /// <param name="token">The bearer token.</param>
        /// <returns>The list of all the documents.</returns>
        [OperationContract]
        List<Document> GetAllDocuments(string token);

        /// <summary>
        /// This method is used for fetching all the document list field column entries associated to the document list field.
        /// </summary>
        /// <param name="documentListFieldId">The unique identifier of the dcoument list field whose columns are to be retrieved.</param>
        /// <param name="token">The bearer token.</param>
        /// <returns>The list of all the document list field column associated to the specified document list field.</returns>
        [OperationContract]
        List<DocumentListFieldColumnDisplay> GetDocumentListFieldColumnsDisplay(Guid documentListFieldId, string token);

        /// <summary>
        /// Retrieves a single section print template by its record id.
        /// </summary>
        [OperationContract]
        DocumentSectionPrintTemplate GetDocumentSectionPrintTemplate(Guid templateId, string token);

        /// <summary>
        /// Retrieves a single document print template by its record id.
        /// </summary>
        [OperationContract]
        DocumentPrintTemplate GetDocumentPrintTemplate(Guid templateId, string token);

        /// <summary>
        /// Retrieves a template file by its file id.
        /// </summary>
        [OperationContract]
        TemplateFile GetTemplateFile(Guid fileId, string token);

        /// <summary>
        /// Retrieves a single document category by its record id.
        /// </summary>
        [OperationContract]
        DocumentCategory GetDocumentCategory(Guid id, string token);

        /// <summary>
        /// Retrieves every document category, unfiltered.
        /// </summary>
        [OperationContract]
        List<DocumentCategory> GetAllDocumentCategories(string token);

        /// <summary>
        /// This method fetches the document hierarchy of the Document specified by the parameter and localizes the values
        /// for the user as determined by the token parameter.
        /// </summary>
        /// <param name="documentId">The unique identifier of the Document used for retrieving the list of their sections.</param>
        /// <param name="token">The token.</param>
        /// <returns>A list of DocumentSection belonging to that document, which is sorted, hierarchically.</returns>
        [OperationContract]
        List<SectionDisplay> GetLocalizedDocumentSections(Guid documentId, string token);

        /// <summary>
        /// Retrieves extended data for one question identifier.
        /// </summary>
        [OperationContract]
        QuestionIdentifierExtendedData GetQuestionIdentifierExtendedData(Guid questionIdentifierId, string token);

        /// <summary>
        /// Get the SDE maps
        /// </summary>
        /// <param name="documentId">The document identifier</param>
        [OperationContract]
        RetrieveResponse<List<DocumentSDEMapExtendedData>> GetSdeMapsFrom(Guid documentId, string token);

        /// <summary>
        /// Counterpart of GetSdeMapsFrom for the same document id. The result comes wrapped in
        /// RetrieveResponse, so callers read status from the wrapper as well as the list.
        /// </summary>
        [OperationContract]
        RetrieveResponse<List<DocumentSDEMapExtendedData>> GetSdeMapsTo(Guid documentId, string token);

        /// <summary>
        /// Retrieves an assessment section question by its record id.
        /// </summary>
        [OperationContract]
        AssessmentSectionQuestion GetAssessmentSectionQuestion(Guid assessmentSectionQuestionId, string token);

        /// <summary>
        /// The table name is passed alongside the id, so the same id check works across the
        /// different assessment tables.
        /// </summary>
        [OperationContract]
        bool IsEditableAssessment(Guid assessmentId, string assessmentTableName, string token);

        /// <summary>
        /// Makes the same kind of check as IsEditableAssessment, but for adding or changing
        /// comments on the assessment.
        /// </summary>
        [OperationContract]
        bool IsEditableAssessmentComment(Guid assessmentId, string assessmentTableName, string token);

        #region Assessment

        /// <summary>
        /// This method is used for retrieving graph image information such as file path location.
        /// </summary>
        /// <param name="reportName">Name of the report.</param>
        /// <param name="assessmentId">The assessment identifier.</param>
        /// <param name="assessmentEntityName">Name of the assessment entity.</param>
        /// <param name="questionIdentifier">The question identifier.</param>
        /// <param name="snapshotid">The snapshotid.</param>
        /// <param name="token">The token.</param>
        [OperationContract]
        byte[] GetGraph(string reportName, Guid assessmentId, string assessmentEntityName, Guid? questionIdentifier, Guid? snapshotid, string token);

        /// <summary>
        /// The assessment type name tells the service which entity the id belongs to.
        /// </summary>
        [OperationContract]
        RetrieveResponse<Assessment> GetAssessmentData(Guid assessmentId, string assessmentTypeName, string token);

        /// <summary>
        /// Retrieves the assessment's sections. The entity name is needed because assessments of
        /// different types share this call.
        /// </summary>
        [OperationContract]
        List<AssessmentSection> GetAssessmentSections(Guid assessmentId, string assessmentEntityName, string token);

        /// <summary>
        /// Selects sections by the document the assessment was built from instead of by entity
        /// name.
        /// </summary>
        [OperationContract]
        List<AssessmentSection> GetAssessmentSectionsByAssessmentDocument(Guid assessmentId, Guid documentId, string token);

        /// <summary>
        /// Builds the display model for the assessment described by the request.
        /// </summary>
        [OperationContract]
        DocumentDisplay GetAssessmentDisplay(AssessmentDisplayRequest request, string token);

        /// <summary>
        /// token comes first here because optional parameters must come last in C#. The default for
        /// sectionId applies only to callers compiling against this interface. WSDL does not carry
        /// C# defaults, so a generated proxy must pass sectionId explicitly, with null meaning no
        /// section.
        /// </summary>
        [OperationContract]
        DocumentDisplay GetAdminDisplay(string token, Guid documentSetupId, Guid? sectionId = null);

        /// <summary>
        /// Creates a print record for an assessment. The response type carries the result of the
        /// creation.
        /// </summary>
        [OperationContract]
        CreateAssessmentPrintRecordResponse CreateAssessmentPrintRecord(AssessmentPrintRecord printRecord, string token);

        /// <summary>
        /// Retrieves an assessment section by its record id.
        /// </summary>
        [OperationContract]
        AssessmentSection GetAssessmentSection(Guid assessmentSectionId, string token);

        /// <summary>
        /// Retrieves a print record through the file variant. The name suggests it returns the file
        /// contents, while GetAssessmentPrintRecord is the plain variant.
        /// </summary>
        [OperationContract]
        AssessmentPrintRecord GetAssessmentPrintRecordFile(Guid recordId, string token);

        /// <summary>
        /// Retrieves the print record without the File suffix, as opposed to
        /// GetAssessmentPrintRecordFile.
        /// </summary>
        [OperationContract]
        AssessmentPrintRecord GetAssessmentPrintRecord(Guid recordId, string token);

        /// <summary>
        /// Request and response types are qualified with ServiceResponse.FormsEngine, which keeps
        /// them apart from types of the same name brought in by the other using directives.
        /// </summary>
        [OperationContract]
        ServiceResponse.FormsEngine.AssessmentPrintRecordResponse GetAssessmentPrintRecords(ServiceResponse.FormsEngine.RetrieveMultipleAssessmentPrintRecordRequest request,
            string token);

        /// <summary>
        /// The parameter is named recordId but carries a whole AssessmentPrintRecord. Its name is
        /// part of the message, so it stays as is.
        /// </summary>
        [OperationContract]
        void UpdateAssessmentPrintRecord(AssessmentPrintRecord recordId, string token);

        /// <summary>
        /// Takes the document id together with the record id.
        /// </summary>
        [OperationContract]
        void DeleteAssessmentPrintRecord(Guid recordId, Guid documentId, string token);

        /// <summary>
        /// Retrieves the comments that match the given request.
        /// </summary>
        [OperationContract]
        SectionQuestionCommentResponse GetSectionQuestionComments(SectionQuestionCommentRequest request, string token);

        /// <summary>
        /// Creates a comment on an assessment section question.
        /// </summary>
        [OperationContract]
        CreateResponse CreateSectionQuestionComment(AssessmentSectionQuestionComment sectionQuestionComment, string token);

        /// <summary>
        /// Retrieves one comment by its id, wrapped in a RetrieveResponse.
        /// </summary>
        [OperationContract]
        RetrieveResponse<AssessmentSectionQuestionComment> GetSectionQuestionComment(Guid commentId, string token);

        /// <summary>
        /// Takes the owning section question id together with the comment id.
        /// </summary>
        [OperationContract]
        DeleteResponse DeleteSectionQuestionComment(Guid id, Guid assessmentSectionQuestionId, string token);

        /// <summary>
        /// Updates assessment section information from the request.
        /// </summary>
        [OperationContract]
        UpdateSectionResponse UpdateAssessmentSectionInformation(UpdateSectionRequest request, string token);

        /// <summary>
        /// Updates an existing section question comment.
        /// </summary>
        [OperationContract]
        UpdateResponse UpdateSectionQuestionComment(AssessmentSectionQuestionComment sectionQuestionComment, string token);


        /// <summary>
        /// Updates an assessment section question.
        /// </summary>
        [OperationContract]
        UpdateResponse UpdateAssessmentSectionQuestion(AssessmentSectionQuestion assessmentSectionQuestion, string token);

        /// <summary>
        /// Retrieves the answer audit for the given request.
        /// </summary>
        [OperationContract]
        DocumentAnswerAuditResponse GetDocumentAnswerAudit(DocumentAnswerAuditRequest request, string token);

        /// <summary>
        /// Takes the same request type as GetAssessmentDisplay but builds a preview display.
        /// </summary>
        [OperationContract]
        DocumentDisplay GetAssessmentPreviewDisplay(AssessmentDisplayRequest request, string token);

        /// <summary>
        /// Returns strings describing what is required before the assessment can be completed. An
        /// empty list reads as nothing outstanding.
        /// </summary>
        [OperationContract]
        List<string> GetAssessmentMandatoryOnComplete(Guid assessmentId, string assessmentEntityName, string token);

        /// <summary>
        /// Finds the section through the assessment id and the document's section id, not through
        /// the assessment section's own id.
        /// </summary>
        [OperationContract]
        AssessmentSection GetAssessmentSectionByAssessmentId(Guid assessmentId, Guid sectionId, string assessmentEntityName, string token);

        /// <summary>
        /// Works like GetAssessmentMandatoryOnComplete but is scoped to a single assessment
        /// section.
        /// </summary>
        [OperationContract]
        List<string> GetAssessmentSectionMandatoryOnComplete(Guid assessmentSectionId, string token);

        /// <summary>
        /// Retrieves assessments by document and parent record.
        /// </summary>
        [OperationContract]
        List<Assessment> GetAssessmentsByParent(Guid documentId, Guid parentId, string token);

        /// <summary>
        /// Builds the display for one section question. The display mode selects how it is
        /// rendered.
        /// </summary>
        [OperationContract]
        QuestionDisplay GetSectionQuestionDisplay(Guid assessmentId, string assessmentTypeName, Guid sectionQuestionId, DocumentDisplayMode displayMode, Guid documentId, string token);

        /// <summary>
        /// Retrieves a document field query by its id.
        /// </summary>
        [OperationContract]
        DocumentFieldQuery GetDocumentFieldQuery(Guid id, string token);

        /// <summary>
        /// Resolves a document field for the given assessment and question identifier. The result
        /// is returned as a string.
        /// </summary>
        [OperationContract]
        string ResolveDocumentField(Guid assessmentId, string assessmentType, Guid questionIdentifierId, string token);

        /// <summary>
        /// Answers arrive in two lists: the answer collection, and cmsFieldAnswers, which is kept
        /// separate. sectionsToUpdate names the sections the save covers.
        /// </summary>
        [OperationContract]
        SaveAnswersResponse SaveAnswers(DocumentAnswerCollection answerCollection, Guid assessmentId, Guid documentId, List<Guid> sectionsToUpdate, List<DocumentAnswer> cmsFieldAnswers, string token);

        /// <summary>
        /// Retrieves a single document answer by its id.
        /// </summary>
        [OperationContract]
        DocumentAnswer GetDocumentAnswer(Guid documentAnswerId, string token);

        /// <summary>
        /// Deletes answers from an unlimited-row table as described by the request.
        /// </summary>
        [OperationContract]
        DeleteAssessmentDataResponse DeleteUnlimitedRowAnswers(UnlimitedRowTableDeleteRequest request, string token);

        /// <summary>
        /// Runs the on-complete step for one assessment section.
        /// </summary>
        [OperationContract]
        AssessmentOnCompleteResponse ExecuteAssessmentSectionOnComplete(Guid assessmentSectionId, string token);

        /// <summary>
        /// Completes an assessment section as described by the request.
        /// </summary>
        [OperationContract]
        UpdateSectionResponse CompleteAssessmentSection(UpdateSectionRequest request, string token);

        /// <summary>
        /// Uploads an image answer. The response describes the stored file.
        /// </summary>
        [OperationContract]
        UploadFileResponse UploadAnswerImage(UploadFileRequest request, string token);

        /// <summary>
        /// Deletes an answer image by its file id.
        /// </summary>
        [OperationContract]
        DeleteResponse DeleteAnswerImage(Guid fileId, string token);
        #endregion Assessment

        #region DocumentRules

        /// <summary>
        /// Publishes a single document rule.
        /// </summary>
        [OperationContract]
        DocumentRulesProviderResponse PublishDocumentRule(Guid id, string token);

        /// <summary>
        /// Reverses PublishDocumentRule for a single rule.
        /// </summary>
        [OperationContract]
        DocumentRulesProviderResponse UnPublishDocumentRule(Guid id, string token);

        /// <summary>
        /// Renames a rule step.
        /// </summary>
        [OperationContract]
        DocumentRulesProviderResponse SaveStepName(Guid currentStepId, string stepName, string token);

        /// <summary>
        /// Adds a step next to currentStepId. after selects whether it goes after or before that
        /// step.
        /// </summary>
        [OperationContract]
        DocumentRulesProviderResponse AddStep(Guid ruleId, Guid currentStepId, bool after, string token);

        /// <summary>
        /// Deletes a step from the given rule.
        /// </summary>
        [OperationContract]
        DocumentRulesProviderResponse DeleteStep(Guid ruleId, Guid currentStepId, string token);

        /// <summary>
        /// Moves a step within its rule. up selects the direction.
        /// </summary>
        [OperationContract]
        DocumentRulesProviderResponse MoveStep(Guid ruleId, Guid currentStepId, bool up, string token);

        /// <summary>
        /// Takes the rule and the step together with the group condition id.
        /// </summary>
        [OperationContract]
        DocumentRulesProviderResponse DeleteGroupCondition(Guid groupConditionId, Guid documentRuleId, Guid ruleStepId, string token);

        /// <summary>
        /// conditionBlockType is a plain int on the wire, so any value can be sent. Which values
        /// are meaningful is decided by the service.
        /// </summary>
        [OperationContract]
        DocumentRulesProviderResponse DeleteConditionRuleAction(Guid ruleId, Guid groupConditionId, Guid actionId, int conditionBlockType, string token);

        /// <summary>
        /// Deletes an action attached to a rule step.
        /// </summary>
        [OperationContract]
        DocumentRulesProviderResponse DeleteStepRuleAction(Guid ruleId, Guid stepId, Guid actionId, string token);

        /// <summary>
        /// Publishes several document rules in one call.
        /// </summary>
        [OperationContract]
        DocumentRulesProviderResponse PublishDocumentRules(List<Guid> documentRuleIds, string token);

        /// <summary>
        /// Unpublishes several document rules in one call.
        /// </summary>
        [OperationContract]
        DocumentRulesProviderResponse UnpublishDocumentRules(List<Guid> documentRuleIds, string token);

        /// <summary>
        /// Returns the script text for the given formula record.
        /// </summary>
        [OperationContract]
        string GetFormulaScript(FormulaRecord formula, string token);

        /// <summary>
        /// Returns a single script string covering the formulas.
        /// </summary>
        [OperationContract]
        string GetFormulasScript(string token);

        /// <summary>
        /// Retrieves the catalogue question behind a question identifier.
        /// </summary>
        [OperationContract]
        QuestionCatalogue GetQuestionByQuestionIdentifierId(Guid questionIdentifierId, string token);

        /// <summary>
        /// Returns the question's option list as string keys mapped to string values.
        /// </summary>
        [OperationContract]
        Dictionary<string, string> GetQuestionOptionList(Guid questionIdentifierId, string token);

        /// <summary>
        /// Checks whether the formula can be unpublished. Callers can check this before they try.
        /// </summary>
        [OperationContract]
        bool CanUnpublishFormula(Guid formulaId, string token);

        /// <summary>
        /// Retrieves the formula items.
        /// </summary>
        [OperationContract]
        List<FormulaItem> GetFormulaItems(string token);

        /// <summary>
        /// Retrieves the published formulas as option group items.
        /// </summary>
        [OperationContract]
        List<OptionGroupServiceItem> GetPublishedFormulas(string token);

        /// <summary>
        /// Retrieves the placeholders of a rule.
        /// </summary>
        [OperationContract]
        List<RulePlaceholder> GetPlaceholders(Guid ruleId, string token);

        /// <summary>
        /// When retrieveCastableTypes is true, the caller also wants questions whose type can be
        /// cast to dataType.
        /// </summary>
        [OperationContract]
        List<OptionGroupServiceItem> GetDocumentQuestionIdentifiersListItemsByDataType(Guid documentId, FormulaDataType dataType,
            bool retrieveCastableTypes, string token);

        /// <summary>
        /// allowPicklist controls whether picklist questions are offered for the placeholder.
        /// </summary>
        [OperationContract]
        List<OptionGroupServiceItem> GetDocumentQuestionIdentifiersListItemsByPlaceholder(Guid documentId, Guid documentRuleId,
            Guid placeholderId, bool allowPicklist, string token);

        /// <summary>
        /// Retrieves the placeholders that relate to a given placeholder of the rule.
        /// </summary>
        [OperationContract]
        List<RulePlaceholder> GetPlaceholdersByPlaceholder(Guid documentRuleId, Guid placeholderId, string token);

        /// <summary>
        /// Retrieves the entities related to the document for a placeholder of the given type.
        /// </summary>
        [OperationContract]
        List<OptionGroupServiceItem> GetDocumentRelatedEntitiesForPlaceholder(Guid documentId, ConditionDataType placeholderType, string token);

        /// <summary>
        /// Retrieves question identifier items that relate to the given question identifier.
        /// </summary>
        [OperationContract]
        List<OptionGroupServiceItem> GetDocumentQuestionIdentifiersListItemsByQuestionIdentifier(Guid documentId, Guid questionIdentifierId, string token);

        /// <summary>
        /// Retrieves the placeholders that relate to the given question identifier.
        /// </summary>
        [OperationContract]
        List<RulePlaceholder> GetPlaceholdersByQuestionIdentifier(Guid documentRuleId, Guid questionIdentifierId, string token);

        /// <summary>
        /// Retrieves a formula by its id.
        /// </summary>
        [OperationContract]
        Formula GetFormula(Guid formulaId, string token);

        /// <summary>
        /// Saves a formula record.
        /// </summary>
        [OperationContract]
        DocumentRulesProviderResponse SaveFormula(FormulaRecord formula, string token);

        /// <summary>
        /// Retrieves one placeholder of the given rule.
        /// </summary>
        [OperationContract]
        RulePlaceholder GetPlaceholder(Guid ruleId, Guid placeholderId, string token);

        /// <summary>
        /// Retrieves the steps of a document rule.
        /// </summary>
        [OperationContract]
        List<DocumentRuleStep> GetDocumentRuleSteps(Guid documentRuleId, string token);

        /// <summary>
        /// Retrieves a document rule by its id.
        /// </summary>
        [OperationContract]
        DocumentRule GetDocumentRule(Guid documentRuleId, string token);

        /// <summary>
        /// Retrieves the rules of a document.
        /// </summary>
        [OperationContract]
        List<DocumentRule> GetDocumentRules(Guid documentId, string token);

        /// <summary>
        /// Retrieves the actions of a document rule.
        /// </summary>
        [OperationContract]
        List<DocumentRuleAction> GetRuleActions(Guid documentRuleId, string token);

        /// <summary>
        /// Retrieves a single rule action by its id.
        /// </summary>
        [OperationContract]
        DocumentRuleAction GetRuleAction(Guid documentRuleActionId, string token);

        /// <summary>
        /// Saves a rule action. The document id is passed alongside the action.
        /// </summary>
        [OperationContract]
        DocumentRulesProviderResponse SaveRuleAction(DocumentRuleActionRecord ruleAction, Guid documentId, string token);

        /// <summary>
        /// Retrieves group conditions for several steps in one call.
        /// </summary>
        [OperationContract]
        List<GroupCondition> GetGroupConditionsForSteps(List<Guid> ruleStepIdList, string token);

        /// <summary>
        /// Retrieves the rule action setups that match the request.
        /// </summary>
        [OperationContract]
        List<RuleActionSetup> GetRuleActionSetups(BusinessRuleSetupActionRequest ruleActionRequest, string token);

        /// <summary>
        /// The two exclusion lists act independently. One filters on a question's own type, the
        /// other on its parent's type.
        /// </summary>
        [OperationContract]
        List<OptionGroupServiceItem> GetDocumentQuestionIdentifiersListItems(Guid documentId, List<QuestionType> excludedQuestionTypes,
            List<QuestionType> excludedParentQuestionTypes, string token);

        /// <summary>
        /// Retrieves a group condition by its id.
        /// </summary>
        [OperationContract]
        GroupCondition GetGroupCondition(Guid groupConditionId, string token);

        /// <summary>
        /// Retrieves the conditions inside a group condition.
        /// </summary>
        [OperationContract]
        List<DocumentRuleCondition> GetDocumentRuleConditions(Guid groupConditionId, string token);

        /// <summary>
        /// Returns the question identifiers keyed by their Guid.
        /// </summary>
        [OperationContract]
        Dictionary<Guid, DocumentQuestionIdentifier> GetQuestionIdentifiersByDocId(Guid documentId, string token);

        /// <summary>
        /// Retrieves the document's section questions as option group items.
        /// </summary>
        [OperationContract]
        List<OptionGroupServiceItem> GetDocumentSectionQuestionsListItems(Guid documentId, string token);

        /// <summary>
        /// Creates a group condition.
        /// </summary>
        [OperationContract]
        DocumentRulesProviderResponse CreateGroupCondition(GroupConditionRecord groupCondition, string token);

        /// <summary>
        /// Updates a group condition's grouping type and name.
        /// </summary>
        [OperationContract]
        DocumentRulesProviderResponse UpdateGroupCondition(Guid groupConditionId, ConditionGroupByType groupByType, string groupName,
            string token);

        /// <summary>
        /// Updates a rule condition. The owning rule id is passed alongside it.
        /// </summary>
        [OperationContract]
        DocumentRulesProviderResponse UpdateDocumentRuleCondition(DocumentRuleConditionRecord documentRuleCondition, Guid documentRuleId,
            string token);

        /// <summary>
        /// Deletes a rule condition from its group.
        /// </summary>
        [OperationContract]
        DocumentRulesProviderResponse DeleteDocumentRuleCondition(Guid ruleConditionId, Guid groupConditionId, string token);

        /// <summary>
        /// Creates a rule condition. Its rule id is passed alongside the record.
        /// </summary>
        [OperationContract]
        DocumentRulesProviderResponse CreateDocumentRuleCondition(DocumentRuleConditionRecord documentRuleCondition, Guid documentRuleId,
            string token);

        /// <summary>
        /// Retrieves the entities related to the document as form entity fields.
        /// </summary>
        [OperationContract]
        List<FormEntityField> GetDocumentRelatedEntities(Guid documentId, string token);

        /// <summary>
        /// Retrieves a form entity field by its id.
        /// </summary>
        [OperationContract]
        FormEntityField GetFormEntityField(Guid formEntityFieldId, string token);

        /// <summary>
        /// Retrieves a form entity field by entity name and field name.
        /// </summary>
        [OperationContract]
        FormEntityField GetFormEntityFieldByName(string formEntityName, string formEntityFieldName, string token);

        /// <summary>
        /// Prints one document. The response describes the created file.
        /// </summary>
        [OperationContract]
        CreateFileResponse PrintDocument(PrintDocumentRequest request, string token);

        /// <summary>
        /// Produces a mail merge. The response describes the created file.
        /// </summary>
        [OperationContract]
        CreateFileResponse CreateMailMerge(MailMergeRequest request, string token);

        /// <summary>
        /// Prints several documents in one call. It returns a PrintResponse, not one file response
        /// per request.
        /// </summary>
        [OperationContract]
        PrintResponse PrintMultipleDocuments(List<PrintDocumentRequest> request, string token);
        
        /// <summary>
        /// Runs the on-complete step for a whole assessment. ExecuteAssessmentSectionOnComplete
        /// covers a single section.
        /// </summary>
        [OperationContract]
        AssessmentOnCompleteResponse ExecuteAssessmentOnComplete(Guid assessmentId, string assessmentEntityName, string token);

        /// <summary>
        /// Runs the on-close step for an assessment.
        /// </summary>
        [OperationContract]
        AssessmentOnCloseResponse ExecuteAssessmentOnClose(Guid assessmentId, string assessmentEntityName, string token);

        /// <summary>
        /// Retrieves the assessment data together with its answers.
        /// </summary>
        [OperationContract]
        AssessmentData GetAssessmentDataWithAnswers(Guid assessmentId, string assessmentEntityName, string token);

        /// <summary>
        /// Reopens an assessment.
        /// </summary>
        [OperationContract]
        BaseApiResponse ReopenAssessment(Guid assessmentId, string assessmentEntityName, string token);

        /// <summary>
        /// Resets the complete flag of a section as described by the request.
        /// </summary>
        [OperationContract]
        UpdateSectionResponse ResetCompleteAssessmentSectionFlag(UpdateSectionRequest request, string token);

        /// <summary>
        /// Sets the has-changed-from-previous-assessment flag for the given assessment and
        /// document.
        /// </summary>
        [OperationContract]
        UpdateSectionResponse SetHasChangedFromPreviousAssessmentFlag(Guid assessmentId, Guid documentId, string assessmentEntityName,
            string token);

        /// <summary>
        /// Returns the document's question identifiers as a list. GetQuestionIdentifiersByDocId
        /// returns them keyed by id.
        /// </summary>
        [OperationContract]
        List<DocumentQuestionIdentifier> GetDocumentQuestionIdentifiers(Guid documentId, string token);

        /// <summary>
        /// Executes SDE maps in the new mode as described by the request.
        /// </summary>
        [OperationContract]
        ExecuteNewMapResponse ExecuteMapsNewMode(ExecuteNewMapRequest request, string token);

        /// <summary>
        /// doNotShowAgain travels with the selected answers, so the preference is stored by the
        /// same call that saves them.
        /// </summary>
        [OperationContract]
        ExecuteNewMapResponse SaveSDEAnswers(DocumentSDEAnswerCollection selectedAnswers, bool doNotShowAgain, Guid assessmentId,
            string assessmentTypeName, Guid documentId, Guid categoryId, string token);

        /// <summary>
        /// token comes first so that the optional sectionId can come last. As with GetAdminDisplay,
        /// generated proxies do not get the default and must send null explicitly.
        /// </summary>
        [OperationContract]
        string GetDocumentRulesScript(string token, Guid documentId, List<Guid> documentSections, List<Guid> identifiers, Guid? sectionId = null);

        /// <summary>
        /// token comes first here as well. The rule data is sent in and a ServerRuleData is
        /// returned.
        /// </summary>
        [OperationContract]
        ServerRuleData ExecuteDocumentRules(string token, ServerRuleData ruleData);

        #region Word Add-In

        /// <summary>
        /// Retrieves the documents for the word-processor add-in.
        /// </summary>
        [OperationContract]
        RetrieveMultipleResponse<SystemEntities.WordAddIn.Document> RetrieveWordAddInDocuments(string token);

        /// <summary>
        /// Retrieves the sections of one document for the add-in.
        /// </summary>
        [OperationContract]
        RetrieveMultipleResponse<SystemEntities.WordAddIn.DocumentSection> RetrieveWordAddInDocumentSections(Guid documentId, string token);

        /// <summary>
        /// Retrieves the questions of one section for the add-in.
        /// </summary>
        [OperationContract]
        RetrieveMultipleResponse<SystemEntities.WordAddIn.DocumentSectionQuestion> RetrieveWordAddInDocumentSectionQuestions(Guid sectionId, string token);

        /// <summary>
        /// userId is nullable, so null is a value the caller can send.
        /// </summary>
        [OperationContract]
        RetrieveMultipleResponse<MailMergeTemplate> RetrieveWordAddInMailMerge(Guid? userId, string token);

        #endregion Word Add-In

        /// <summary>
        /// A one-way operation sends no reply. The caller gets no result or fault back, and cannot
        /// tell from this call when or whether the clone finished. Changing it to two-way changes
        /// the contract for every client.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void CloneDocument(CloneDocumentRequest request, string token);

        /// <summary>
        /// Retrieves the CMS question parameters of a section question.
        /// </summary>
        [OperationContract]
        RetrieveMultipleResponse<CMSQuestionParameter> GetCMSQuestionParameters(Guid sectionQuestionId, string token);

        /// <summary>
        /// A one-way operation, like CloneDocument, so the caller learns nothing about the outcome
        /// from this call. processId is the only handle the caller passes.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void Publish(Guid processId, string token);
        #endregion DocumentRules
    }
}

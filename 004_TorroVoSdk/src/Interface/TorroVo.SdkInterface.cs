/*
 * Declares the service contracts for this SDK namespace, covering document sections and questions,
 * duplicate detection, email, file storage, export and translations, formulas, mail merge, maps,
 * localized strings and navigation groups, with no implementation of its own.
 * IFormsMetadataManager collects many of the forms-related managers behind read-only properties,
 * so one instance can hand out the section, question, template and rules managers declared here.
 * Several managers pair a GetJson overload that takes one Guid and returns a String with a
 * parameterless GetJson that returns a Guid-keyed dictionary of strings, and many also offer
 * Publish methods. IMetadataManager is the base that the localized string, localized string value
 * and navigation group managers extend, so those managers also carry its create, update, delete
 * and published-metadata members.
 */
namespace TorroVo.Sdk.Interface
{
    using TorroVo.Sdk.ServiceRequest;
    using TorroVo.Sdk.ServiceResponse;
    using TorroVo.Sdk.Enums;
    using TorroVo.Sdk.SystemEntities;
    using LorvoVia.Foundation.Enums;
    using LorvoVia.Foundation.Exceptions;
    using LorvoVia.Foundation.SystemEntities;
    using System;
    using System.IO;
    using System.Data;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Net.Mail;
    using System.Net.Http;

	/// <summary>
	/// GetByDocument and GetWithSubSections take a printing flag along with the ids. FindSection
	/// and ArrangeDocumentSubSections work on a SectionDisplay list the caller already holds, not
	/// on a document id, so they can be applied to what the hierarchy methods return.
	/// </summary>
	public interface IDocumentSectionManager
	{
		List<DocumentSection> GetByDocument(Guid documentId, Boolean printing);
		/// <summary>
		/// Takes the section object itself rather than its id, so a DocumentSection already
		/// obtained from Get or GetByDocument can be passed in directly.
		/// </summary>
		String GetSectionHierarchyName(DocumentSection section);
		List<IndentedDocumentSection> GetIndentedDocumentSections(Guid documentId, SectionFilter filter);
		List<SectionDisplay> GetLocalizedDocumentSections(Guid documentId);
		List<SectionDisplay> GetDocumentSectionsHierarchy(Guid documentId);
		List<SectionDisplay> GetDocumentSectionHierarchy(Guid documentId, Guid sectionId);
		DocumentSection Get(Guid sectionId);
		SectionDisplay GetLocalizedDocumentSection(Guid sectionId);
		List<DocumentSection> GetWithSubSections(Guid documentId, Guid sectionId, Boolean printing);
		List<SectionDisplay> ArrangeDocumentSubSections(List<SectionDisplay> sections);
		SectionDisplay FindSection(List<SectionDisplay> sections, Guid sectionId);
		/// <summary>
		/// The String overload is keyed by a document id here, while the parameterless overload
		/// returns a dictionary keyed by Guid.
		/// </summary>
		String GetJson(Guid documentId);
		Dictionary<Guid, String> GetJson();
		/// <summary>
		/// Publish takes no argument, while PublishSectionQuestions narrows to a single section id.
		/// </summary>
		void Publish();
		void PublishSectionQuestions(Guid sectionId);
	}

	public interface IDocumentSectionPrintSettingManager
	{
		List<DocumentSectionPrintSetting> GetByDocument(Guid documentId);
		String GetJson(Guid documentId);
		Dictionary<Guid, String> GetJson();
	}

	public interface IDocumentSectionPrintTemplateManager
	{
		List<DocumentSectionPrintTemplate> GetBySectionId(Guid sectionId);
		DocumentSectionPrintTemplate Get(Guid templateId);
	}

	public interface IDocumentSectionQuestionManager
	{
		List<DocumentSectionQuestion> GetByDocument(Guid documentId);
		/// <summary>
		/// GetBySection returns a dedicated collection type, not the plain List that GetByDocument
		/// returns. GetDictionary takes a list of ids, so several questions can be fetched in one
		/// call.
		/// </summary>
		DocumentSectionQuestionCollection GetBySection(Guid sectionId);
		DocumentSectionQuestionDictionary GetDictionary(List<Guid> ids);
		DocumentSectionQuestion Get(Guid sectionQuestionId);
		SectionQuestionLocalizedText GetWithLocalizedText(Guid sectionQuestionId);
		/// <summary>
		/// Unlike the section manager, this GetJson overload is keyed by a section id, not a
		/// document id.
		/// </summary>
		String GetJson(Guid sectionId);
		Dictionary<Guid, String> GetJson();
	}

	public interface IDrawingTemplateManager
	{
		List<DrawingTemplate> GetByQuestion(Guid questionId);
	}


	public interface IDuplicateDetectionConditionManager
	{
		String GetJson(Guid businessObjectId);
		Dictionary<Guid, String> GetJson();
	}

	public interface IDuplicateDetectionManager
	{
		/// <summary>
		/// The rule manager is exposed as a read-only property, so callers reach rule-level GetJson
		/// and Publish(ruleId) through this manager. Publish is overloaded with no argument and
		/// with one business object id.
		/// </summary>
		IDuplicateDetectionRuleManager DuplicateDetectionRuleManager { get; }
		FindDuplicateResponse FindDuplicates(BusinessData data);
		void Publish();
		void Publish(Guid businessObjectId);
	}

	public interface IDuplicateDetectionRuleManager
	{
		String GetJson(Guid businessObjectId);
		Dictionary<Guid, String> GetJson();
		void Publish(Guid ruleId);
	}

	public interface IEditableListManager
	{
		void LoadEditableLists(DocumentMetadata documentMetadata);
	}

	/// <summary>
	/// Apart from Upload, every operation is addressed by an external system id string rather than
	/// a Guid. Repository is settable, so an instance can be given an EDMSRepository, the same type
	/// that IFileManager.RetrieveAllEDMSRepositories returns.
	/// </summary>
	public interface IEdmsProvider
	{
		UploadEDRMSFileResponse Upload(UploadEDRMSFileRequest request);
		void Delete(String externalSystemId);
		Stream Retrieve(String externalSystemId);
		String GetPreSignedUrlForDownload(String externalSystemId);
		/// <summary>
		/// The upload URL needs a file extension in addition to the external id, while the download
		/// URL needs only the id.
		/// </summary>
		String GetPreSignedUrlForUpload(String externalSystemId, string fileExtension);
		EDMSRepository Repository { get; set; }
	}

	public interface IEmailActivityManager
	{
		/// <summary>
		/// Owner, category and subcategory are nullable Guids. The attachment arrives as a byte
		/// array with its file name, and useBillingEmail is the final positional flag.
		/// </summary>
		void Create(Guid? ownerId, Guid? categoryId, Guid? subCategoryId, String subject, String body, MultiSelectBusinessObjectData regardingField, MultiSelectBusinessObjectData recipientField, String fileName, byte[] file, Boolean useBillingEmail);
	}

	public interface IEmailManager
	{
		void SendNoReplyEmail(String to, String subject, String description);
		/// <summary>
		/// regardingId defaults to null, so the method can be called with no arguments.
		/// </summary>
		void SendAllPendingEmails(Guid? regardingId = null);
		/// <summary>
		/// The to-recipient list is required. The cc list and the attachments default to null, so
		/// callers may omit them.
		/// </summary>
		void Create(Email email, List<EmailTo> toRecipients, List<EmailCc> ccRecipients = null, List<EmailAttachment> attachments = null);
		void SendEmailMessage(MailMessage mailMessage);
	}

	/// <summary>
	/// Single-method contract for sending a System.Net.Mail MailMessage, the same type that
	/// IEmailManager.SendEmailMessage accepts.
	/// </summary>
	public interface IEmailProvider
	{
		void Send(MailMessage mailMessage);
	}

	/// <summary>
	/// Read-only settings. SmtpPort is a nullable Int32, so an implementation can report the port
	/// as absent.
	/// </summary>
	public interface IEmailSetting
	{
		String Office365ClientId { get; }
		String Office365TenantId { get; }
		String Office365Secret { get; }
		String Office365CustomHeaders { get; }
		Int32? SmtpPort { get; }
		String SmtpHostAddress { get; }
		String SmtpUserName { get; }
		bool SmtpEnableSsl { get; }
		String SmtpPassword { get; }
	}
	/// <summary>
	/// Internal, so the contract is visible only inside this assembly. DataMapMode and
	/// ExcludeHeaderRow are set-only: callers can configure them but cannot read them back through
	/// this interface. Export returns raw bytes, and GetFileName and MediaType supply the name and
	/// media type to go with them.
	/// </summary>
	internal interface IExportManager
	{
		bool DataMapMode { set; }
		bool ExcludeHeaderRow { set; }
		byte[] Export();
		string GetFileName();
		string MediaType { get; }
	}

	public interface IExportTranslationsManager
	{
		FileExportResponse Export(ExportTranslationRequest request);
	}

	public interface IExternalApplicationDataAccessManager
	{
		RetrieveDataByViewResponse Get(GetDataByViewApiRouteRequest request);
		BusinessDataCollectionResponse GetRelated(RetrieveRelatedBusinessDataRequest request);
		/// <summary>
		/// Takes the route name, its ApiRouteType and the request path and query, and returns a
		/// Boolean.
		/// </summary>
		Boolean AuditAndCheckRouteAccess(String routeName, ApiRouteType routeType, String pathAndQuery);
	}

	public interface IExternalWebAPIConfigManager
	{
		ExternalWebAPIConfig GetExternalWebAPIConfigByName(String name);
		/// <summary>
		/// A route is found by the Guid of its owning web API config together with the route name,
		/// while configs themselves are found by name alone.
		/// </summary>
		ExternalWebAPIRoute GetExternalWebAPIRouteByName(Guid webAPIConfigId, String name);
	}

	public interface IFieldLevelSecurityManager
	{
		UpdateResponse Update(Guid profileId, List<FieldLevelSecurity> collection);
		RetrieveFieldSecurityMetadataResponse GetProfile(Guid profileId);
		String GetJson(Guid profileId);
		Dictionary<Guid, String> GetJson();
	}

	/// <summary>
	/// Every member is nullable or a string, so a partially filled instance is representable. The
	/// three BusinessObject members carry a record id, a table name and a field name.
	/// </summary>
	public interface IFileData
	{
		Nullable<Guid> Id { get; set; }
		String Name { get; set; }
		String Extension { get; set; }
		Nullable<Int32> FileSize { get; set; }
		Nullable<Guid> BusinessObjectRecordId { get; set; }
		String BusinessObjectTableName { get; set; }
		String BusinessObjectFieldName { get; set; }
	}

	public interface IFileDestructionManager
	{
		/// <summary>
		/// scheduleJobDate is a nullable DateTime, so the method can be invoked without a date.
		/// </summary>
		void ProcessApprovedFileDestructionRequests(DateTime? scheduleJobDate);

		/// <summary>
		/// The business object is identified by name string and the record by Guid, with an
		/// optional nullable surrogate Guid.
		/// </summary>
		void ProceedToIterativeFileDestruction(string businessObjectName, Guid recordId, Guid? surrogateId);
	}
	public interface IFileDownloadHandler
	{
		/// <summary>
		/// Receives the handler context plus the raw JSON payload as a string and returns a
		/// FileExportResponse. IFileDownloadHandlerManager.Execute returns the same type from a
		/// FileDownloadHandlerRequest.
		/// </summary>
		FileExportResponse Execute(ICodeHandlerContext context, string jsonData);
	}
	public interface IFileDownloadHandlerManager
	{
		FileExportResponse Execute(FileDownloadHandlerRequest request);
	}
	public interface IFileManager
	{
		/// <summary>
		/// Get file stream
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		RetrieveFileStreamResponse GetFileStream(RetrieveFileStreamRequest request);
		UploadFileStreamResponse UploadFileStream(UploadFileStreamRequest request);
		UploadFileResponse UploadFile(UploadFileRequest request);
		RetrieveFileResponse GetFile(RetrieveFileRequest request);
		/// <summary>
		/// Shares its request and response types with GetFile, so both calls take the same inputs.
		/// </summary>
		RetrieveFileResponse GetFileMetadata(RetrieveFileRequest request);
		/// <summary>
		/// Has two Boolean switches, updateReference and impersonate. DeleteDocumentFile below
		/// takes updateReference but no impersonate flag.
		/// </summary>
		DeleteResponse DeleteFile(Guid fileId, FileType fileType, bool updateReference, Boolean impersonate);
		List<EDMSRepository> RetrieveAllEDMSRepositories();
		/// <summary>
		/// Builds a file from an in-memory byte array plus an extension and a file name, and
		/// returns the same UploadFileResponse type as UploadFile.
		/// </summary>
		UploadFileResponse CreateTemporaryFile(byte[] data, String extension, String fileName);
		IEnumerable<DocumentFile> GetMultipleDocumentFileMetadata(RetrieveMultipleDocumentFileRequest request);
		DeleteResponse DeleteDocumentFile(DocumentFile file, bool updateReference);
		void ValidateFile(IUploadFileRequest request);
		String GetPreSignedUrlForDownload(String businessObjectName, Guid fileId);
		String GetPreSignedUrlForUpload(PreSignedUrlForUploadRequest request);
		/// <summary>
		/// A settable ImportMode, matching the property of the same name on IMetadataManager.
		/// </summary>
		Boolean ImportMode { get; set; }
	}

	public interface IFileReader
	{
		byte[] ReadAllBytes(string filePath);
	}

	/// <summary>
	/// Every manager is a get-only property, so callers receive the sub-managers from this object
	/// and cannot replace them through the interface. LanguageId is nullable.
	/// </summary>
	public interface IFormsMetadataManager
	{
		IDocumentManager DocumentManager { get; }
		IDocumentSectionManager SectionManager { get; }
		IDocumentSectionQuestionManager SectionQuestionManager { get; }
		IDocumentQuestionIdentifierManager DocumentIdentifierManager { get; }
		IDocumentLocalizedStringManager DocumentLocalizedStringManager { get; }
		IWordAddinDataManager WordAddinDataManager { get; }
		Nullable<Guid> LanguageId { get; }
		IQuestionCatalogueManager QuestionCatalogueManager { get; }
		IDocumentFieldManager DocumentFieldManager { get; }
		IDocumentFieldQueryManager DocumentFieldQueryManager { get; }
		IDocumentListFieldColumnManager DocumentListFieldColumnManager { get; }
		IDocumentListFieldManager DocumentListFieldManager { get; }
		ICmsListWithRelatedRecordFieldManager CmsListWithRelatedRecordFieldManager { get; }
		ICmsQuestionParameterManager CmsQuestionParameterManager { get; }
		IDocumentAccessManager DocumentAccessManager { get; }
		IDocumentMetadataManager DocumentMetadataManager { get; }
		IDocumentSectionPrintSettingManager DocumentSectionPrintSettingManager { get; }
		IEditableListManager EditableListManager { get; }
		IHyperlinkGroupQuestionItemManager HyperlinkGroupQuestionItemManager { get; }
		ILinkedSubQuestionManager LinkedSubQuestionManager { get; }
		IDocumentPickListManager DocumentPickListManager { get; }
		IDocumentPickListValueManager DocumentPickListValueManager { get; }
		IPrimaryQuestionManager PrimaryQuestionManager { get; }
		IQuestionViewManager QuestionViewManager { get; }
		ISecondaryQuestionManager SecondaryQuestionManager { get; }
		ITableQuestionCellManager TableQuestionCellManager { get; }
		IWriteBackFieldManager WriteBackFieldManager { get; }
		IDocumentCategoryManager DocumentCategoryManager { get; }
		IProtectiveMarkingSchemeManager ProtectiveMarkingSchemeManager { get; }
		/// <summary>
		/// Manage Mail merge template related data
		/// </summary>
		IMailMergeTemplateManager MailMergeTemplateManager { get; }
		/// <summary>
		/// Manage Drawing template related data
		/// </summary>
		IDrawingTemplateManager DrawingTemplateManager { get; }
		IDocumentSectionPrintTemplateManager DocumentSectionPrintTemplateManager { get; }
		/// <summary>
		/// Document print template manage
		/// </summary>
		IDocumentPrintTemplateManager DocumentPrintTemplateManager { get; }
		IDocumentScriptFileManager DocumentScriptFileManager { get; }
		IMultiOptionAnswerManager MultiOptionAnswerManager { get; }
		IConditionalSdeMappingPluginManager ConditionalSdeMappingPluginManager { get; }
		ITemplateFileManager TemplateFileManager { get; }
		IDocumentOnDemandWorkflowManager DocumentOnDemandWorkflowManager { get; }
		IDocumentSdeMapManager DocumentSdeMapManager { get; }
		IDocumentRulesManager DocumentRulesManager { get; }
		/// <summary>
		/// The three lookups each turn an Int32 numeric code into a String: a font name, a color
		/// code or a color name.
		/// </summary>
		String GetFontName(Int32 numericCode);
		String GetColorCode(Int32 numericCode);
		String GetColorName(Int32 numericCode);
	}

	public interface IFormsReportingManager
	{
		/// <summary>
		/// Tables are deleted by document id and reporting table name, and records by document id
		/// and assessment id. SyncSchema and SyncData take no arguments.
		/// </summary>
		void DeleteTable(Guid documentId, String reportingTableName);
		void DeleteReportingRecords(Guid documentId, Guid assessmentId);
		void SyncSchema();
		void SyncData();
	}
	/// <summary>
	/// Internal. Each method returns ExecuteSqlQueryRequest objects, a list of them in
	/// GetCreateDocumentTableScript's case, instead of returning nothing. Three of the methods take
	/// an IFormsMetadataManager, so the scripts can draw on forms metadata.
	/// </summary>
	internal interface IFormsReportingSqlScript
	{
		/// <summary>
		/// Get Delete Sql script
		/// </summary>
		/// <param name="formsMetadataManager"></param>
		/// <param name="documentId"></param>
		/// <param name="reportingTableName"></param>
		/// <returns></returns>
		ExecuteSqlQueryRequest GetDeleteScript(IFormsMetadataManager formsMetadataManager, Guid documentId, String reportingTableName);
		ExecuteSqlQueryRequest GetDeleteReportingRecordsScript(IFormsMetadataManager formsMetadataManager, Guid documentId, Guid reportingTableName);
		List<ExecuteSqlQueryRequest> GetCreateDocumentTableScript(IFormsMetadataManager formsMetadataManager, Guid documentId, String reportingTableName);
		ExecuteSqlQueryRequest CreateSchemaIfNotExist();
		ExecuteSqlQueryRequest LoadMainFormsReportingTable(FormsReportingTableLoadingRequest formsRequest);
		ExecuteSqlQueryRequest LoadMainFormsUnlimitedReportingTable(UnlimitedFormsReportingTableLoadingRequest formsRequest);
		ExecuteSqlQueryRequest RetrieveAssessments(Guid documentId, String entityName, String reportingTableName);
	}
	public interface IFormulaManager
	{
		List<FormulaItem> GetFormulaItems();
		List<OptionGroupServiceItem> GetPublishedFormulas();
		/// <summary>
		/// GetFormulaScript works on one FormulaRecord, while GetFormulasScript and
		/// GetPublishedFormulasScript take no parameters.
		/// </summary>
		String GetFormulaScript(FormulaRecord formula);
		String GetFormulasScript();
		String GetPublishedFormulasScript();
		/// <summary>
		/// SaveFormula and UpdateFormula return DocumentRulesProviderResponse, the same type as the
		/// write methods on IGroupConditionManager.
		/// </summary>
		DocumentRulesProviderResponse SaveFormula(FormulaRecord formula);
		DocumentRulesProviderResponse UpdateFormula(FormulaRecord formula);
		bool CanUnpublishFormula(Guid formulaId);
		Formula GetFormula(Guid formulaId);
		List<Formula> GetFormulas();
		List<FormulaDependency> GetFormulaDependencies();
		/// <summary>
		/// Returns nothing, so any result must be conveyed through the Formula and parameter
		/// objects passed in.
		/// </summary>
		void ResolveFormula(Formula formula, FormulaParametersDefinition formulaParameters);
	}

	public interface IGazetteerManager
	{
		AddressGazetteerResponse RetrieveAddressGazetteerData(AddressGazetteerRequest request);
	}

	public interface IGroupConditionManager
	{
		/// <summary>
		/// GetByStep is overloaded for a list of rule step ids and for a single step id, and both
		/// return a list.
		/// </summary>
		List<GroupCondition> GetByStep(List<Guid> ruleStepIdList);
		GroupCondition Get(Guid groupConditionId);
		List<GroupCondition> GetByStep(Guid ruleStepId);
		DocumentRulesProviderResponse Create(GroupConditionRecord groupCondition);
		DocumentRulesProviderResponse Update(Guid groupConditionId, ConditionGroupByType groupByType, String groupName);
		/// <summary>
		/// Delete needs the condition id together with its document rule id and rule step id.
		/// </summary>
		DocumentRulesProviderResponse Delete(Guid groupConditionId, Guid documentRuleId, Guid ruleStepId);
	}
	/// <summary>
	/// Internal, visible only inside this assembly.
	/// </summary>
	internal interface IHomeScreenManager
	{
		List<PublishedHomeScreenTab> RetrievePublishedListByUser(Guid homeScreenId);
	}

	public interface IHyperlinkGroupQuestionItemManager
	{
		HyperlinkGroupQuestionItemDictionary GetDictionary(List<Guid> questionIds);
	}

	public interface IImportTranslationsManager
	{
		BaseServiceResponse Import(ImportTranslationRequest request);
	}

	public interface ILetterActivityManager
	{
		/// <summary>
		/// Mirrors IEmailActivityManager.Create, with a completed flag placed second and no billing
		/// email flag.
		/// </summary>
		void Create(Guid? ownerId,bool completed ,Guid? categoryId, Guid? subCategoryId, String subject, String body, MultiSelectBusinessObjectData regardingField, MultiSelectBusinessObjectData recipientField, String fileName, byte[] file);
	}

	public interface ILinkedSubQuestionManager
	{
		LinkedSubQuestionDictionary GetByQuestion(List<Guid> questionIds);
	}

	/// <summary>
	/// Extends IMetadataManager, so implementations also carry create, update, delete and
	/// published-metadata members. GetTextById accepts a nullable id, and both text lookups take an
	/// optional defaultText.
	/// </summary>
	public interface ILocalizedStringManager : IMetadataManager
	{
		void CreateOrUpdateByField(BusinessData record, String fieldName);
		LocalizedString GetById(Guid id);
		LocalizedString Get(String name);
		void DeleteByObjectId(Guid objectId);
		/// <summary>
		/// params String[] lets callers pass names individually or as an array.
		/// </summary>
		StringTextDictionary GetTextDictionaryByName(params String[] names);
		GuidTextDictionary GetTextDictionaryById(List<Guid> ids);
		String GetTextById(Guid? localizedStringId, String defaultText = "");
		String GetTextByName(String localizedStringName, String defaultText = "");
		/// <summary>
		/// Returns the TorroVoException built from an error code and format arguments rather than
		/// throwing it, so the caller decides whether to throw.
		/// </summary>
		TorroVoException GetException(String errorCode, params Object[] args);
		void Publish(Guid id);
		void Publish();
		List<LocalizedString> GetByObject(Guid objectId, String objectTableName, String objectFieldName);
	}

	public interface ILocalizedStringValueManager : IMetadataManager
	{
		/// <summary>
		/// Delete localized string and value that is child to a parent Id
		/// </summary>
		/// <param name="parentId"></param>
		void DeleteByParentId(Guid parentId);
		List<LocalizedStringValueRecord> GetByParentId(Guid parentId);
		Dictionary<Guid, String> GetJson();
		/// <summary>
		/// The String overload here is keyed by a localized string id.
		/// </summary>
		String GetJson(Guid localizedStringId);
	}

	/// <summary>
	/// Three plugin stages, load, pre and post, each receiving the same IMailMergeHandlerContext
	/// and each returning its own response type.
	/// </summary>
	public interface IMailMerge
	{
		MailMergeLoadPluginResponse ExecuteLoadMailMerge(IMailMergeHandlerContext context);
		MailMergePrePluginResponse ExecutePreMailMerge(IMailMergeHandlerContext context);
		MailMergePostPluginResponse ExecutePostMailMerge(IMailMergeHandlerContext context);
	}

	public interface IMailMergeDataManager
	{
		List<Guid> GetRecordsByView(DataViewRequest request);
		MailMerge GetMailMergeData(Guid templateId);
		void CreateActivities(MailMergeRequest request, MailMerge mailMergeData, String fileName, PrintMultipleResponse printMultipleResponse);
		void CreateAudits(MailMergeRequest request, String comment);
		/// <summary>
		/// useSectionBreak is passed alongside the recipient field id, the request and the
		/// PrintMultipleResponse.
		/// </summary>
		void ProcessRecipient(Guid recipientFieldId, MailMergeRequest request, PrintMultipleResponse printMultipleResponse, Boolean useSectionBreak);
		bool IsValidForLargePrint(MailMergeRequest request);
		/// <summary>
		/// Returns a Guid-keyed dictionary of bool, the same type that IMailMergeGenerator.Generate
		/// accepts as templatePreferences.
		/// </summary>
		GuidValueDictionary<bool> GetLargePrintTemplatePreferences(MailMergeRequest request);
		ExtendedPrintTemplate GetTemplate(Guid? languageId, PrintFileType printFileType, bool pageNumbering, bool protectDocument, Guid templateFileId);
	}

	public interface IMailMergeGenerator
	{
		/// <summary>
		/// useSectionBreak defaults to false and templatePreferences defaults to null. The large
		/// print template is passed separately from the main template.
		/// </summary>
		PrintMultipleResponse Generate(IAssessmentManager assessmentManager, ExtendedPrintTemplate template, ExtendedPrintTemplate largePrintTemplate, 
			ProtectiveMarkingScheme protectiveMarking, string entityName, IEnumerable<Guid> entityIds, Boolean useSectionBreak = false, GuidValueDictionary<bool> templatePreferences = null);
	}

	/// <summary>
	/// Extends IPluginContext with the MailMergeRequest being processed.
	/// </summary>
	public interface IMailMergeHandlerContext : IPluginContext
	{
		MailMergeRequest Request { get; }
	}

	public interface IMailMergeManager
	{
		/// <summary>
		/// Returns MailMerge service response.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		PrintResponse Generate(MailMergeRequest request, bool needIndividualDocs);
	}

	public interface IMailMergeTemplateManager
	{
		List<MailMerge> GetForUser(String businessObjectName);
		MailMerge Get(Guid id);
		/// <summary>
		/// Returns MailMergePrePluginResponse, the same type as IMailMerge.ExecutePreMailMerge.
		/// </summary>
		MailMergePrePluginResponse ExecutePrePlugin(Guid pluginTypeId, MailMergeRequest request);
	}

	public interface IMainTableLoadManager
	{
		void Load(DataImportTable stagingTable);
	}

	public interface IMainTableLoadScript
	{
		/// <summary>
		/// Each tuple pairs a String with an IDbCommand built for the given staging table.
		/// </summary>
		List<Tuple<String, IDbCommand>> Get(DataImportTable stagingTable);
	}
	public interface IMapsAddressResolver
	{
		/// <summary>
		/// The separator is a single Char, and encodeParams defaults to false. ParseAddressToString
		/// also defaults its separator to a comma.
		/// </summary>
		String BuildAddressParams(List<MapAddress> mapAddresses, String paramName, Char separator, Boolean encodeParams = false);
		String ParseAddressToString(MapAddress mapAddress, Char separator=',', Boolean encodeParams = false);
	}

	/// <summary>
	/// Shares request and response types with IMapsDistanceProvider and IMapsGeocodeProvider.
	/// IsConfigured returns a Boolean.
	/// </summary>
	public interface IMapsApiManager
	{
		MapDistanceResponse GetMapDistances(MapDistanceRequest request);
		MapGeocodeResponse GetMapGeocodes(MapGeocodeRequest request);
		Boolean IsConfigured();
	}

	public interface IMapsApiProvider
	{
		/// <summary>
		/// T is the result type. Post also takes a request of type U, and both methods take the
		/// base URL and the route as separate strings.
		/// </summary>
		T Get<T>(String baseUrl, String route);
		T Post<T, U>(String baseUrl, String route, U request);
	}
	public interface IMapsDistanceProvider
	{
		MapDistanceResponse GetMapDistances(MapDistanceRequest request);
	}

	public interface IMapsGeocodeProvider
	{
		MapGeocodeResponse GetGeocodes(MapGeocodeRequest request);
	}

	public interface IMergeRecordManager
	{
		/// <summary>
		/// InitiateMerge takes a MergeRecordRequest, while Merge works on a MergedRecord.
		/// </summary>
		void InitiateMerge(MergeRecordRequest request);
		void Merge(MergedRecord record);
	}

	/// <summary>
	/// Create returns a nullable Guid. GetMetadata, GetNavigation, GetForm and
	/// AppendFormToolbarItems share the nullable parentId, parentTypeName and recordId triple.
	/// </summary>
	public interface IMetadataManager
	{
		Boolean ImportMode { get; set; }
		String TitleFieldName { get; }
		Nullable<Guid> Create(BusinessData r);
		void Update(BusinessData r);
		void Delete(Guid id);
		void ExecutePostImport();
		PublishedBusinessObject GetMetadata(Nullable<Guid> parentId, String parentTypeName, Nullable<Guid> recordId);
		List<PublishedNavigationGroup> GetNavigation(Nullable<Guid> parentId, String parentTypeName, Nullable<Guid> recordId);
		PublishedDataForm GetForm(Nullable<Guid> parentId, String parentTypeName, Nullable<Guid> recordId);
		/// <summary>
		/// Both Append methods return nothing and take the PublishedToolbar to add to, along with a
		/// customizationsEnabled flag.
		/// </summary>
		void AppendFormToolbarItems(Nullable<Guid> parentId, String parentTypeName, Nullable<Guid> recordId, PublishedToolbar toolbar, Boolean customizationsEnabled);
		void AppendListViewToolbarItems(PublishedToolbar toolbar, Boolean customizationsEnabled);
		PublishedDataView GetDataViewMetadata();
	}

	public interface IMetadataTableManager
	{
		List<MetadataTable> GetAll();
		/// <summary>
		/// Takes a name and returns a Boolean. GetAlwaysOverwriteComponents returns the matching
		/// list of strings.
		/// </summary>
		Boolean AlwaysOverwrite(String name);

		List<String> GetAlwaysOverwriteComponents();
	}

	public interface IMobileDataManager
	{
		/// <summary>
		/// Takes a list of BusinessData records and returns one CreateResponse.
		/// </summary>
		CreateResponse CreateAuditViewRecord(List<BusinessData> dataCollection);
		RetrieveBannerIconsForRecordResponse RetrieveBannerIcons(RetrieveBannerIconsForRecordRequest request);
		AssessmentsStatusResponse RetrieveAssessmentsStatus(RetrieveAssessmentsStatusRequest request);
	}

	public interface IMultiOptionAnswerManager
	{
		/// <summary>
		/// Return the multi option answer record
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		MultiOptionAnswer Get(Guid id);
		/// <summary>
		/// Return multi option records
		/// </summary>
		/// <param name="ids"></param>
		/// <returns></returns>
		List<MultiOptionAnswer> Get(List<Guid> ids);
		/// <summary>
		/// Get multi option answer dictionary
		/// </summary>
		/// <param name="ids"></param>
		/// <returns></returns>
		MultiOptionAnswerDictionary GetDictionary(List<Guid> ids);
		/// <summary>
		/// Get Text of record
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		String GetText(Guid id);
		/// <summary>
		/// Get JSON string for multioption question
		/// </summary>
		/// <param name="questionId"></param>
		/// <returns></returns>
		String GetJson(Guid questionId);
		/// <summary>
		/// The parameterless counterpart of GetJson(questionId), returning a Guid-keyed dictionary.
		/// </summary>
		Dictionary<Guid, String> GetJson();
	}

	/// <summary>
	/// Extends IMetadataManager. Beside the inherited Delete(Guid), it adds an overload with a
	/// cascadeFormDelete flag.
	/// </summary>
	public interface INavigationGroupManager : IMetadataManager
	{
		List<PublishedNavigationGroup> RetrieveByUser(DataForm dataForm, BusinessObject businessObject);
		/// <summary>
		/// Removes the underlying data relationships for the navigation group, the navigation group and all underlying relationship items
		/// </summary>
		void Delete(Guid id, Boolean cascadeFormDelete);
		void DeleteByParentId(Guid parentId);
		void DeleteByBusinessObjectRelationshipId(Guid businessObjectRelationshipId);
		NavigationGroupRecord GetById(Guid id);
		/// <summary>
		/// The parameter is named dataFormId, matching the GetJson(dataFormId) overload below.
		/// </summary>
		List<NavigationGroupRecord> GetByParentId(Guid dataFormId);
		void CreateDefault(DataFormRecord dataForm, BusinessObject bo);
		List<PublishedOptionSetValue> RetrieveRelatedDataViews(RetrieveNavGroupDataViewsRequest request);

		Dictionary<Guid, String> GetJson();
		String GetJson(Guid dataFormId);
		void ThrowIfDefaultViewIdExist(Guid dataViewId);
	}
}

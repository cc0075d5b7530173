/*
 * Declares the WCF service contract through which clients read and change product metadata:
 * business objects and their fields, forms, data views, dashboards, toolbars, sitemaps, localized
 * strings, resource files and settings. Each operation takes a string token alongside its own
 * arguments. Most operations are request-reply and return a response wrapper typed to what they
 * fetch or change, while a few return bare values, lists or void. The one-way operations (product
 * export and import, publishing, data dictionary and security profile export) hand control back
 * once the message is sent, so the contract pairs them with separate progress or download calls.
 * The shared request, response and entity types come from the SDK namespaces imported here.
 */
using TorroVo.Portal.Shared;
using TorroVo.Sdk.ConditionBuilder;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.GridFormatRules;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.SystemEntities.Published;
using TorroVo.Sdk.SystemEntities.WordAddin;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace TorroVo.Sdk.Contracts {

	/// <summary>
	/// Namespace qualifies the operation and message names in the service description, and
	/// ConfigurationName is the name endpoint configuration uses to refer to this contract.
	/// Changing either value breaks clients and config files built against the current values.
	/// </summary>
	[ServiceContract(Namespace = "http://schemas.lorvovia.ie/", ConfigurationName = "IBusinessMetadataService")]
	public interface IBusinessMetadataService {

		#region "Product methods"

		/// <summary>
		/// IsOneWay = false is the WCF default, so this behaves like the unmarked operations: the
		/// caller blocks until the RetrieveResponse arrives or a fault is raised.
		/// </summary>
		[OperationContract(IsOneWay = false)]
		RetrieveResponse<Product> RetrieveProduct(Guid id, string token);

		[OperationContract(IsOneWay = false)]
		RetrieveMultipleResponse<Product> RetrieveProducts(string token);

		/// <summary>
		/// As a one-way operation it must return void, and the client call completes once the
		/// message is sent. An exception thrown on the server does not reach the caller, so
		/// GetExportProductProgress is the only channel in this contract for learning how an export
		/// went.
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void ExportProduct(ExportProductRequest request, string token);

		/// <summary>
		/// Request-reply and keyed by a process id, so a client can poll it repeatedly while a
		/// one-way export runs.
		/// </summary>
		[OperationContract]
		ExportImportNotification GetExportProductProgress(Guid processId, string token);

		/// <summary>
		/// Request-reply, unlike the ImportProduct step that follows. The caller therefore learns
		/// whether the upload was accepted before it starts an import it cannot get a direct reply
		/// from.
		/// </summary>
		[OperationContract]
		CreateResponse UploadImportProductFile(ImportProductRequest request, string token);

		/// <summary>
		/// One-way: it returns nothing and reports no failure to the caller. upgradeMode travels
		/// with the process id, and the outcome is read back through GetImportProductProgress using
		/// the same process id.
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void ImportProduct(Guid processId, bool upgradeMode, string token);

		[OperationContract]
		ImportProductNotification GetImportProductProgress(Guid processId, string token);

		/// <summary>
		/// One-way, taking only a process id and the token, so the caller gets neither a reply nor
		/// an error from publishing.
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void PublishMetadata(Guid processId, string token);

		/// <summary>
		/// Same shape as PublishMetadata: one-way, identified only by a process id, with no reply.
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void PublishSetupData(Guid processId, string token);

		#endregion

		#region "Product components methods"

		[OperationContract]
		CreateMultipleResponse AddProductComponents(AddProductComponentRequest request, string token);

		/// <summary>
		/// A single componentType applies to every id in componentIds, so ids of different
		/// component types need separate calls.
		/// </summary>
		[OperationContract]
		RemoveMultipleResponse RemoveProductComponents(ProductComponentType componentType, Guid productId, List<Guid> componentIds, string token);

		#endregion

		#region Splash screen

		[OperationContract]
		RetrieveResponse<PublishedSplashScreen> GetProductComponentsForScreen(Guid productId, string token);

		#endregion

		#region "Product language methods"

		[OperationContract]
		RetrieveMultipleResponse<ProductLanguage> RetrieveProductLanguages(string token);

		#endregion

		#region "Option Set methods"

		[OperationContract]
		RetrieveMultipleResponse<PublishedOptionSetValue> RetrieveLocalizedOptionSet(Guid optionSetId, bool includeInactive, string token);

		[OperationContract]
		RetrieveMultipleResponse<PublishedOptionSetValue> RetrieveLocalizedOptionSetByName(string optionSetName, string token);

		#endregion

		#region "Business object methods"

		[OperationContract]
		RetrieveMultipleResponse<BusinessObjectForActivity> GetBusinessObjectsForActivity(string token);

		[OperationContract]
		RetrieveResponse<BusinessObject> RetrieveBusinessObjectById(Guid id, string token);

		/// <summary>
		/// Returns one RetrieveResponse wrapping a list rather than a RetrieveMultipleResponse, so
		/// callers unpack the list from the single-result wrapper.
		/// </summary>
		[OperationContract]
		RetrieveResponse<List<BusinessObject>> RetrieveBusinessObjectByIds(List<Guid> ids, string token);

		[OperationContract]
		RetrieveResponse<BusinessObject> RetrieveBusinessObjectByName(string name, string token);

		[OperationContract]
		RetrieveMultipleResponse<BusinessObjectForWorkflow> GetBusinessObjectsForWorkflow(string token);

		[OperationContract]
		RetrieveResponse<PublishedBusinessObject> RetrievePublishedBusinessObjectByName(string name, string token);

		[OperationContract]
		RetrieveResponse<PublishedBusinessObject> RetrievePublishedBusinessObjectById(Guid id, string token);

		[OperationContract]
		RetrieveMultipleResponse<MailMergeFieldGroup> RetrieveMailMergeFields(Guid businessObjectId, string token);

		[OperationContract]
		RetrieveMultipleResponse<BusinessObjectForApiHelp> GetBusinessObjectsForApiHelp(string token);

		[OperationContract]
		RetrieveMultipleResponse<BusinessObjectForAdvanceSearch> GetBusinessObjectsForAdvanceSearch(string token);

		#endregion

		#region "Server activity methods"

		/// <summary>
		/// Explicitly request-reply, so the caller receives the UpdateResponse instead of firing
		/// and forgetting.
		/// </summary>
		[OperationContract (IsOneWay = false)]
		UpdateResponse UpdateBusinessObjectActivity(BusinessActivityRequest request, string token);

		[OperationContract]
		RetrieveMultipleResponse<BusinessObjectActivity> RetrieveBusinessObjectActivities(Guid businessObjectId, string token);

		#endregion

		#region "Business object field methods"

		[OperationContract]
		RetrieveResponse<BusinessObjectField> RetrieveBusinessObjectFieldById(Guid id, string token);

		[OperationContract]
		RetrieveResponse<PublishedBusinessObjectField> RetrieveBusinessObjectFieldWithOptionSet(Guid id, string token);

		[OperationContract]
		RetrieveResponse<BusinessObjectField> RetrieveBusinessObjectFieldByName(string businessObjectName, string fieldName, string token);

		/// <summary>
		/// Looks the field up by a ProductComponentType value plus a field name, not by a business
		/// object id or a string name.
		/// </summary>
		[OperationContract]
		RetrieveResponse<BusinessObjectField> GetComponentFieldMetadata(ProductComponentType businessObjectName, string fieldName, string token);

		[OperationContract]
		RetrieveMultipleResponse<BusinessObjectField> RetrieveBusinessObjectFieldsByName(string businessObjectName, string token);

		[OperationContract]
		RetrieveMultipleResponse<BusinessObjectField> RetrieveBusinessObjectFieldsById(Guid businessObjectId, string token);

		[OperationContract]
		RetrieveResponse<PublishedBusinessObjectField> RetrievePublishedBusinessObjectField(string businessObjectName, string fieldName, string token);

		[OperationContract]
		RetrieveMultipleResponse<PublishedBusinessObjectField> RetrievePublishedBusinessObjectFieldsByName(string businessObjectName, bool includeOptionSets, string token);

		[OperationContract]
		RetrieveMultipleResponse<PublishedBusinessObjectField> RetrievePublishedBusinessObjectFieldsById(Guid businessObjectId, bool includeOptionSets, string token);

		#endregion

		#region "LocalizedString methods"

		[OperationContract]
		RetrieveTextResponse RetrieveLocalizedStringValueTextById(Guid localizedStringId, string token);

		[OperationContract]
		RetrieveMultipleResponse<LocalizedStringValueRecord> RetrieveLocalizedStringValues(Guid localizedStringId, string token);

		[OperationContract]
		RetrieveTextResponse RetrieveLocalizedStringValueTextByName(string localizedStringName, string token);

		/// <summary>
		/// Resolves a list of localized string names in one round trip instead of one
		/// RetrieveLocalizedStringValueTextByName call per name.
		/// </summary>
		[OperationContract]
		RetrieveTextListResponse RetrieveLocalizedStringValuesTextByName(List<string> names, string token);

		/// <summary>
		/// The bool comes wrapped in a RetrieveResponse, unlike IsFeatureActive and
		/// IsBusinessModuleActive, which return bare bools.
		/// </summary>
		[OperationContract]
		RetrieveResponse<bool> IsGlobalLocalizedString(Guid localizedStringId, string token);

		#endregion

		#region "Metadata"

		[OperationContract]
		RetrieveResponse<PublishedSplashScreen> RetrieveSplashScreenByUser(string uniqueName, string token);

		#endregion

		#region "Business flow methods"

		[OperationContract]
		RetrieveMultipleResponse<ReferenceDataGroup> RetrieveReferenceDataBusiessObjectsByUser(string token);

		/// <summary>
		/// componentType selects which kind of metadata the generic BusinessData record is created
		/// as. The same pairing of type and record is used by UpdateMetadata.
		/// </summary>
		[OperationContract]
		CreateResponse CreateMetadata(ProductComponentType componentType, BusinessData r, string token);

		[OperationContract]
		UpdateResponse UpdateMetadata(ProductComponentType componentType, BusinessData r, string token);

		[OperationContract]
		DeleteResponse DeleteMetadata(ProductComponentType componentType, Guid recordId, string token);

		/// <summary>
		/// Activation is keyed by component type and record id and reports through an
		/// UpdateResponse, the same as other in-place changes.
		/// </summary>
		[OperationContract]
		UpdateResponse ActivateMetadata(ProductComponentType componentType, Guid recordId, string token);

		/// <summary>
		/// Here the token comes before the id list, unlike most operations, so callers passing
		/// arguments by position must follow this order.
		/// </summary>
		[OperationContract]
		DeleteMultipleResponse DeleteMultipleMetadata(ProductComponentType componentType, string token, List<Guid> recordIds);

		#endregion

		#region "Meta Form methods"

		/// <summary>
		/// Returns a DataViewDisplay directly rather than a response wrapper. productId is
		/// nullable, so callers can send no product at all.
		/// </summary>
		[OperationContract]
		DataViewDisplay RetrieveSystemGridColumnDisplay(ProductComponentType componentType, Guid? productId, string token);

		[OperationContract]
		DataFormDisplay RetrieveMetadataForm(RetrieveSystemFormDisplayRequest request, string token);

		[OperationContract]
		BusinessDataCollectionResponse RetrieveMetadataCollectionForDisplay(RetrieveMultipleRequest request, ProductComponentType table, string token);

		/// <summary>
		/// The token is the first parameter and the trailing bool exists is passed through as-is.
		/// Callers using positional arguments must match this order exactly.
		/// </summary>
		[OperationContract]
		BusinessDataCollectionResponse RetrieveMetaDataCollectionForDisplayByProduct(string token, RetrieveMultipleRequest request, Guid id, ProductComponentType table, bool exists);

		/// <summary>
		/// The toolbar for a component grid is keyed by component type, with an optional product id
		/// as in RetrieveSystemGridColumnDisplay.
		/// </summary>
		[OperationContract]
		RetrieveResponse<PublishedToolbar> GetComponentGridToolbar(ProductComponentType componentType, Guid? productId, string token);

		[OperationContract]
		RetrieveMultipleResponse<PublishedDataViewColumn> GetComponentGridColumns(ProductComponentType componentType, string token);

		#endregion

		#region "Data Form methods"

		[OperationContract]
		RetrieveResponse<DataFormBannerResponse> RetrieveDataFormBanner(RetrieveDataFormBannerRequest request, string token);

		[OperationContract]
		RetrievePublishedDataFormResponse RetrievePublishedDataForm(Guid formId, string token);

		[OperationContract]
		RetrieveResponse<DataForm> RetrieveDataForm(Guid id, string token);

		[OperationContract]
		RetrieveMultipleResponse<DataFormForOptionSet> GetPublishedDataFormsByBusinessObjectId(Guid businessObjectId, DataFormType dataFormType, string token);

		[OperationContract]
		DataFormDisplay RetrieveDataFormForPreview(Guid formId, string token);

		[OperationContract]
		RetrieveMultipleResponse<PublishedOptionSetValue> RetrieveChildRecordDataViews(RetrieveChildRecordDataViewsRequest request, string token);

		[OperationContract]
		RetrieveMultipleResponse<PublishedOptionSetValue> RetrieveFilterByBusinessObjectFields(Guid businessObjectFieldId, string token);

		[OperationContract]
		RetrieveMultipleResponse<PublishedOptionSetValue> RetrieveFormFieldDataViews(Guid sectionId, Guid businessObjectFieldId, string token);

		[OperationContract]
		RetrieveMultipleResponse<PublishedOptionSetValue> RetrieveReferenceBusinessObjectFieldsForDataFormField(Guid businessObjectFieldId, Guid filterByBusinessObjectFieldId, string token);
		#endregion


		#region "Published Data Form Sections methods"
		[OperationContract]
		RetrieveResponse<List<DataFormSectionForRule>> RetrievePublishedDataFormSectionsByFormId(Guid dataFormId, string token);
		#endregion


		#region "Published View methods"

		[OperationContract]
		RetrieveMultipleResponse<PublishedOptionSetValue> RetrieveNavGroupRelatedDataViews(RetrieveNavGroupDataViewsRequest request, string token);

		/// <summary>
		/// Takes the same ConditionBuilderQueryWrapper type that RetrieveDataViewQueryWrapper
		/// returns, so a query can be read, edited and written back to the view named by
		/// dataViewId.
		/// </summary>
		[OperationContract]
		UpdateResponse UpdateDataViewQuery(ConditionBuilderQueryWrapper request, Guid dataViewId, string token);

		[OperationContract]
		CreateResponse CloneDataView(CloneDataViewRequest request, string token);

		[OperationContract]
		UpdateResponse CopyDataViewLayout(CopyDataViewLayoutRequest request, string token);

		[OperationContract]
		RetrieveResponse<DataView> RetrieveDataView(Guid id, string token);

		/// <summary>
		/// dataViewId is nullable while businessObjectName, viewGroup and dataViewType are always
		/// sent. isParentInactive is passed along to shape the page data for an inactive parent.
		/// </summary>
		[OperationContract]
		RetrieveResponse<GridPageData> GetGridPageData(Guid? dataViewId, string businessObjectName, DataViewGroup viewGroup, DataViewType dataViewType, bool isParentInactive, string token);

		[OperationContract]
		RetrieveResponse<ListPageData> GetListPageData(string businessObjectName, string token);

		/// <summary>
		/// Five string parameters sit side by side here, so a positional caller can swap them
		/// without any type error.
		/// </summary>
		[OperationContract]
		RetrieveResponse<LookupPageData> GetLookupPageData(bool isMultiLookup, string parentBoName, string parentFieldName, string businessObjectName, string defaultBusinessObjectName, string token);

		[OperationContract]
		UpdateResponse UpdateDataViewLayout(DataViewLayout viewLayout, string token);

		[OperationContract]
		RetrieveResponse<DataViewLayout> RetrieveDataViewLayout(Guid viewId, string token);

		#endregion

		#region "Published Relationships methods"

		/// <summary>
		/// The secure flag is passed alongside the business object id, and the same flag appears on
		/// the other published relationship queries below.
		/// </summary>
		[OperationContract]
		RetrieveMultipleResponse<PublishedBusinessObjectRelationship> RetrievePublishedManyToOneRelationships(Guid businessObjectId, bool secure, string token);

		[OperationContract]
		RetrieveMultipleResponse<PublishedBusinessObjectRelationship> RetrievePublishedRelationships(Guid businessObjectId, bool secure, string token);

		[OperationContract]
		RetrieveMultipleResponse<ManyToOneField> RetrieveParentFields(Guid businessObjectId, string token);

		[OperationContract]
		RetrieveMultipleResponse<PublishedBusinessObjectRelationship> RetrievePublishedOneToManyRelationships(Guid businessObjectId, bool secure, string token);

		[OperationContract]
		RetrieveResponse<PublishedBusinessObjectRelationship> RetrievePublishedBusinessObjectRelationship(Guid id, string token);

		[OperationContract]
		RetrieveRelationshipHierarchyResponse RetrieveRelationshipsForAssign(Guid businessObjectId, string token);

		#endregion

		#region "Calendar methods"

		[OperationContract]
		RetrieveMultipleResponse<BusinessObjectAndParentInfo> GetOneToManyBusinessObjectAndParentInfo(BusinessObjectAndParentInfoRequest request, string token);

		#endregion

		#region "ConditionBuilder methods"

		[OperationContract]
		RetrieveMultipleResponse<ConditionOperatorMetadata> RetrieveConditionOperators(string token);

		#endregion

		#region "View methods"

		/// <summary>
		/// Filters views by business object, view type and view-for type.
		/// RetrievePublishedDataViewsByUser adds visibility and advanced-search switches on top of
		/// the same three filters.
		/// </summary>
		[OperationContract]
		RetrieveMultipleResponse<DataViewForOptionSet> GetViewsForOptionSet(Guid businessObjectId, DataViewType viewType, ViewForType viewFor, string token);

		[OperationContract]
		RetrieveMultipleResponse<DataViewForOptionSet> RetrievePublishedDataViewsByUser(Guid businessObjectId, DataViewType viewType, ViewForType viewFor, bool visibleOnly, bool advanceSearchMode, string token);

		[OperationContract]
		RetrieveMultipleResponse<DataViewForOptionSet> RetrieveAdvancedSearchByUser(Guid businessObjectId, string token);

		/// <summary>
		/// Takes a whole DataViewLayout rather than an id, so columns can be computed for a layout
		/// the caller holds. The same type is accepted by UpdateDataViewLayout.
		/// </summary>
		[OperationContract]
		RetrieveMultipleResponse<PublishedDataViewColumn> RetrieveDataViewColumnsByLayout(DataViewLayout viewLayout, string token);

		[OperationContract]
		RetrieveMultipleResponse<PublishedDataViewColumn> RetrieveDataViewColumnsByUser(Guid dataViewId, string token);

		[OperationContract]
		RetrieveMultipleResponse<PublishedDataViewColumn> RetrieveDataViewColumnsByUserAndGroup(Guid dataViewId, DataViewGroup viewGroup, string token);

		#endregion

		#region "Toolbar methods"

		[OperationContract]
		RetrieveResponse<PublishedToolbar> RetrieveMainDataViewToolbarByUser(Guid businessObjectId, string token);

		/// <summary>
		/// Differs from the main toolbar call by the parentRecordInactive flag, which the
		/// related-view toolbar receives and the main one does not.
		/// </summary>
		[OperationContract]
		RetrieveResponse<PublishedToolbar> RetrieveRelatedDataViewToolbarByUser(Guid businessObjectId, bool parentRecordInactive, string token);

		#endregion

		#region "Logged in user methods"

		[OperationContract]
		DataFormDisplay RetrieveDataFormDisplayByUser(RetrieveDataFormDisplayRequest request, string token);

		[OperationContract]
		RetrieveMultipleResponse<DataFormForOptionSet> RetrieveAvailableInternalWebDataFormsByBusinessObjectId(Guid businessObjectId, string token);

		[OperationContract]
		AvailableDataFormsResponse RetrieveAvailableDataFormsByBusinessObjectName(string businessObjectName, string token);

		/// <summary>
		/// Returns the field object directly, without a response wrapper.
		/// </summary>
		[OperationContract]
		PublishedBusinessObjectField GetReferenceFieldWithDefaultValue(Guid parentId, string parentTypeName, Guid relationshipId, string token);

		[OperationContract]
		MultilookupBusinessObjectResponse RetrieveMultilookupBusinessObjects(string businessObjectName, string fieldName, string token);

		[OperationContract]
		RetrieveResponse<UserSetting> GetUserSetting(string token);

		#endregion 

		#region "SYstem Settings"

		/// <summary>
		/// Returns a bare List of settings, without the response wrapper that RetrieveSystemSetting
		/// uses for a single setting.
		/// </summary>
		[OperationContract]
		List<SystemSetting> RetrieveSystemSettings(string token);

		[OperationContract]
		RetrieveResponse<SystemSetting> RetrieveSystemSetting(string name, string token);

		#endregion

		#region "Sitemaps"

		[OperationContract]
		RetrieveResponse<PublishedSitemap> RetrieveSitemapByUser(string token);

		[OperationContract]
		RetrieveResponse<PublishedSitemap> RetrieveSitemapById(Guid sitemapId, string token);

		#endregion

		#region "Home Screen"

		[OperationContract]
		RetrieveMultipleResponse<PublishedHomeScreenTab> RetrieveHomeScreenByUser(Guid homeScreenId, string token);

		#endregion

		#region "Content OM"

		[OperationContract]
		RetrieveResponse<ProductResourceFile> RetrieveProductResourceFile(Guid id, string token);

		[OperationContract]
		RetrieveMultipleResponse<ProductResourceFile> RetrieveProductResourceFiles(string token);

		[OperationContract]
		RetrieveResponse<ResourceFileContent> RetrieveProductResourceFileByName(string name, string token);

		/// <summary>
		/// The resource type filter is a plain int rather than an enum value.
		/// </summary>
		[OperationContract]
		RetrieveMultipleResponse<ProductResourceFile> RetrieveProductResourceFilesBySearch(string text, int type, string token);


		#endregion

		#region "Business rule methods"

		[OperationContract]
		CreateResponse CreateDataFormRule(BusinessRule businessRule, string token);

		[OperationContract]
		UpdateResponse UpdateDataFormRule(BusinessRule businessRule, string token);

		[OperationContract]
		RetrieveResponse<DataFormRule> RetrieveDataFormRule(Guid id, string token);

		[OperationContract]
		RetrieveResponse<BusinessRule> RetrieveBusinessRule(Guid id, string token);

		#endregion

		#region "User DataViews"

		/// <summary>
		/// Create and update both take a ConditionBuilderQueryWrapper, while delete takes only the
		/// view id.
		/// </summary>
		[OperationContract]
		CreateResponse CreateUserDataView(ConditionBuilderQueryWrapper request, string token);

		[OperationContract]
		UpdateResponse UpdateUserDataView(ConditionBuilderQueryWrapper request, string token);

		[OperationContract]
		DeleteResponse DeleteUserDataView(Guid id, string token);

		#endregion

		#region "User DataViews"

		/// <summary>
		/// Returns a BusinessDataCollectionResponse, the same collection type the metadata display
		/// queries use, rather than a RetrieveMultipleResponse.
		/// </summary>
		[OperationContract]
		BusinessDataCollectionResponse RetrieveAdvancedSearchSharedWithUser(string token);

		#endregion

		#region "Dashboards"

		/// <summary>
		/// User dashboards support create, update, delete and retrieve. System and business object
		/// dashboards below expose only update and retrieve calls, plus a per-user or
		/// per-business-object listing.
		/// </summary>
		[OperationContract]
		CreateResponse CreateUserDashboard(UserDashboardRecord record, string token);

		[OperationContract]
		UpdateResponse UpdateUserDashboard(UserDashboardRecord record, string token);

		[OperationContract]
		DeleteResponse DeleteUserDashboard(Guid id, string token);

		[OperationContract]
		RetrieveResponse<PublishedDashboard> RetrieveUserDashboard(Guid id, string token);

		[OperationContract]
		UpdateResponse UpdateSystemDashboard(SystemDashboardRecord record, string token);

		[OperationContract]
		RetrieveResponse<PublishedDashboard> RetrieveSystemDashboard(Guid id, string token);

		[OperationContract]
		RetrieveMultipleResponse<PublishedDashboard> RetrievePublishedDashboardsByUser(string token);

		[OperationContract]
		UpdateResponse UpdateBusinessObjectDashboard(BusinessObjectDashboardRecord record, string token);

		[OperationContract]
		RetrieveResponse<PublishedDashboard> RetrieveBusinessObjectDashboard(Guid id, string token);

		[OperationContract]
		RetrieveMultipleResponse<PublishedDashboard> RetrieveBusinessObjectDashboardsByUser(Guid businessObjectId, string token);

		#endregion

		#region "Copy DataView in admin"

		[OperationContract]
		RetrieveMultipleResponse<PublishedDataView> RetrievePublishedDataViewsForCopy(Guid dataViewId, string token);

		#endregion

		/// <summary>
		/// Words are looked up per culture name, so each culture's list is fetched separately.
		/// </summary>
		[OperationContract]
		RetrieveMultipleResponse<string> RetrieveSpellCheckerValidWords(string cultureName, string token);

		/// <summary>
		/// Returns the wrapper unwrapped, so a caller can hand it straight back to
		/// UpdateDataViewQuery after editing.
		/// </summary>
		[OperationContract]
		ConditionBuilderQueryWrapper RetrieveDataViewQueryWrapper(Guid dataviewId, string token);

		#region "Export Import methods"

		/// <summary>
		/// One-way with only a process id. The file is fetched afterwards through
		/// DownloadDataDictionary, which takes only the token.
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void ExportDataDictionary(Guid processId, string token);


		/// <summary>
		/// One-way. The resulting package is read through RetrieveSecurityProfilesPackage, which
		/// takes no request or process id.
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void ExportSecurityProfiles(ExportPackageRequest request, string token);

		[OperationContract]
		FileExportResponse RetrieveSecurityProfilesPackage(string token);

		[OperationContract]
		FileExportResponse DownloadDataDictionary(string token);

		#endregion


		#region data form query wrapper related methods
		/// <summary>
		/// Request-reply: the exported file comes back in this call's FileExportResponse rather
		/// than through a separate download.
		/// </summary>
		[OperationContract]
		FileExportResponse ExportTranslation(ExportTranslationRequest request, string token);

		/// <summary>
		/// Returns void but is not marked one-way, so the caller still waits for the server to
		/// finish, and server faults are reported back to it.
		/// </summary>
		[OperationContract]
		void ImportTranslation(ImportTranslationRequest request, string token);
		#endregion

		#region Tab-refresh-slow
		/// <summary>
		/// Sub-tabs are keyed by both a data form id and a navigation group id.
		/// </summary>
		[OperationContract]
		RetrieveMultipleResponse<PublishedDataFormSubTab> GetDataFormSubTabs(Guid dataFormId, Guid navigationGroupId, string token);
		#endregion

		#region Dashboard V2 and V3

		/// <summary>
		/// businessObjectId is nullable, so the catalogue can be requested without naming a
		/// business object.
		/// </summary>
		[OperationContract]
		RetrieveMultipleResponse<PublishedWidgetCatalogue> GetWidgetCatalogue(Guid? businessObjectId, string token);

		[OperationContract]
		RetrieveMultipleResponse<PublishedChart> GetCharts(Guid businessObjectId, string token);

		/// <summary>
		/// A chart is identified by its id together with a ChartGroup value.
		/// </summary>
		[OperationContract]
		RetrieveResponse<PublishedChart> GetChart(Guid id, ChartGroup group, string token);

		#endregion

		#region Business module

		/// <summary>
		/// Returns a bare bool, so the caller gets only the answer and no response wrapper.
		/// </summary>
		[OperationContract]
		bool IsFeatureActive(Guid id, string token);

		/// <summary>
		/// Returns the config object directly, and its id is what GetExternalWebAPIRouteByName
		/// takes to find a route by name.
		/// </summary>
		[OperationContract]
		ExternalWebAPIConfig GetExternalWebAPIConfigByName(string name, string token);

		[OperationContract]
		ExternalWebAPIRoute GetExternalWebAPIRouteByName(Guid webAPIConfigId, string name, string token);

		[OperationContract]
		RetrieveResponse<UserPreferences> GetUserPreferencesForCurrentUser(string token);

		[OperationContract]
		UpdateResponse SetUserPreference(UserPreferences preference, string token);

		[OperationContract]
		RetrieveResponse<PublishedBusinessObject> GetBulkEdit(string businessObjectName, string token);

		/// <summary>
		/// Same as GetBulkEdit with a data form id added to narrow the result.
		/// </summary>
		[OperationContract]
		RetrieveResponse<PublishedBusinessObject> GetBulkEditByDataForm(string businessObjectName, Guid dataFormId, string token);

		/// <summary>
		/// Returns the audit years as ints inside a RetrieveMultipleResponse.
		/// </summary>
		[OperationContract]
		RetrieveMultipleResponse<int> RetrieveAuditYears(string token);

		[OperationContract]
		bool IsBusinessModuleActive(Guid id, string token);

		[OperationContract]
		RetrieveMultipleResponse<BusinessModule> GetValidBusinessModules(string token);

		/// <summary>
		/// Returns the base response type rather than a typed create, update or retrieve response.
		/// </summary>
		[OperationContract]
		BaseServiceResponse EnableDisableModules(BusinessModuleEnableDisableRequest request, string token);

		[OperationContract]
		RetrieveResponse<ProductVersionRecord> RetrieveProductVersion(string token);

		#endregion

		[OperationContract]
		RetrieveMultipleResponse<DataView> GetDataViewsForApiHelp(string token);

		/// <summary>
		/// Advanced filters are listed per business object, and user-defined filters per data view.
		/// </summary>
		[OperationContract]
		RetrieveMultipleResponse<PublishedAdvancedFilter> GetAdvancedFilters(Guid businessObjectId, string token);

		[OperationContract]
		RetrieveMultipleResponse<PublishedAdvancedFilter> GetUserDefinedFilters(Guid dataViewId, string token);

		#region Grid column format rule

		/// <summary>
		/// Grid format rules and column links are each scoped to a view id and a DataViewGroup
		/// together. Update calls send the whole rule or link, while delete calls send only its id
		/// within that scope.
		/// </summary>
		[OperationContract]
		RetrieveResponse<List<GridFormatRule>> GetGridFormatRules(Guid viewId, DataViewGroup viewGroup, string token);

		/// <summary>
		/// Sends the whole rule object within the view and group scope.
		/// </summary>
		[OperationContract]
		UpdateResponse UpdateGridFormatRule(Guid viewId, DataViewGroup viewGroup, GridFormatRule rule, string token);

		/// <summary>
		/// Removes a rule by its id within the same view id and view group pair used to read it.
		/// </summary>
		[OperationContract]
		DeleteResponse DeleteGridFormatRule(Guid viewId, DataViewGroup viewGroup, Guid ruleId, string token);

		/// <summary>
		/// Column links are scoped by the same view id and DataViewGroup pair as the format rules.
		/// </summary>
		[OperationContract]
		RetrieveResponse<List<GridColumnLink>> GetColumnLinks(Guid viewId, DataViewGroup viewGroup, string token);

		[OperationContract]
		UpdateResponse UpdateColumnLink(Guid viewId, DataViewGroup viewGroup, GridColumnLink link, string token);

		/// <summary>
		/// Removes a link by its id within the view and group it was read from.
		/// </summary>
		[OperationContract]
		DeleteResponse DeleteColumnLink(Guid viewId, DataViewGroup viewGroup, Guid linkId, string token);

		#endregion

	}
}

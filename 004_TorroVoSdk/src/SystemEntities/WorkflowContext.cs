/*
 * Gives workflow actions one shared context for a single rule run. It records which conditions and
 * actions ran by flagging them on the rule object, keeps the results of executed actions, and
 * loads related records through the platform's data and metadata managers. Record, parent and
 * child lookups each go through a per-instance dictionary, so repeated requests reuse the first
 * result. SetExecutedAction and SetExecutedCustomAction fill ExecutedActions, which
 * GetActionResult reads later. For a created record only a null entry is stored, and the record is
 * fetched on first request.
 */
using System;
using System.Collections.Generic;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceResponse;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Logging;
using System.Linq;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    public class WorkflowContext : IWorkflowContext
    {
        /// <summary>
        /// Each manager property reads PlatformManager on every access, so assigning a different
        /// platform manager redirects all of them.
        /// </summary>
        public IBusinessDataManager BusinessDataManager => PlatformManager.BusinessDataManager;
        public IBusinessMetadataManager MetadataManager => PlatformManager.MetadataManager;
        public IFormsMetadataManager FormsMetadataManager => PlatformManager.FormsMetadataManager;
        public IPrintManager PrintManager => PlatformManager.PrintManager;
        public IWorkflowManager WorkflowManager => PlatformManager.WorkflowManager;

        public IFileManager FileManager => PlatformManager.FileManager;

        public ISecurityManager SecurityManager => PlatformManager.SecurityManager;

        public IAuditManager AuditManager => PlatformManager.AuditManager;
        public IPlatformManager PlatformManager { get; set; }
        public WorkflowJob WorkflowJob { get; set; }
        /// <summary>
        /// This is the rule whose conditions and actions get their Executed flags set;
        /// GetExecutedWorkflowRule serializes it.
        /// </summary>
        private WorkflowRule ExecutedWorkflowRule { get; set; }

        /// <summary>
        /// Maps an action id to its result record. A null value marks a CreateRecord action whose
        /// record has not been loaded yet.
        /// </summary>
        private Dictionary<Guid, BusinessData> ExecutedActions { get; set; }

        /// <summary>
        /// Parent records, keyed by the relationship id text followed by the parent id. Blank
        /// records built when no parent was found are stored here too.
        /// </summary>
        private readonly Dictionary<string, BusinessData> parentalRelationshipsDict = new Dictionary<string, BusinessData>();
        /// <summary>
        /// Whether any child record exists, keyed by the relationship id text followed by the
        /// record id.
        /// </summary>
        private readonly Dictionary<string, Boolean> childRelationshipsDict = new Dictionary<string, Boolean>();
        /// <summary>
        /// Loaded records, keyed by the business object name followed by the record id, e.g.
        /// "invoice" joined with the Guid text.
        /// </summary>
        private readonly Dictionary<string, BusinessData> recordsData = new Dictionary<string, BusinessData>();

        /// <summary>
        /// Marks the rule as executed as soon as the context is built, and creates the empty result
        /// map that the action Set and Get methods read.
        /// </summary>
        public WorkflowContext(WorkflowJob workFlowJob, WorkflowRule workflowRule, IPlatformManager platformManager)
        {

            this.PlatformManager = platformManager;
            this.WorkflowJob = workFlowJob;
            this.ExecutedWorkflowRule = workflowRule;
            this.ExecutedWorkflowRule.Executed = true;
            this.ExecutedActions = new Dictionary<Guid, BusinessData>();
        }

        /// <summary>
        /// Sets only the platform manager and the rule. WorkflowJob and ExecutedActions keep their
        /// defaults, and the rule's Executed flag is left as it is.
        /// </summary>
        public WorkflowContext(WorkflowRule workflowRule, IPlatformManager platformManager)
        {
            this.PlatformManager = platformManager;
            this.ExecutedWorkflowRule = workflowRule;
        }
        public string GetExecutedWorkflowRule()
        {
            try
            {
                var workflowXml = this.ExecutedWorkflowRule.GetXml(true);
                //cater for the large workflow result XMLs, to avoid crashing the browser
                if (workflowXml.Length > 1000000)
                {
                    // Above 1,000,000 characters the real XML is swapped for a fixed rule with a
                    // single warning action, so callers still receive well-formed XML.
                    workflowXml = "<WorkflowRule Executed=\"true\"><WorkflowStep Name=\"\"><Actions><WorkflowAction Name=\"Workflow Result too long to render.\" Warning=\"Workflow Result too long to render.\"></WorkflowAction></Actions></WorkflowStep></WorkflowRule>";
                }
                return workflowXml;
            }
            catch (Exception ex)
            {
                // Any failure while building the XML is logged and reported as null rather than
                // thrown.
                Logger.TraceError(ex);
                return null;
            }
        }

        public void SetExecutedGroupCondition(WorkflowGroupCondition workflowGroupCondition, ConditionBlockType blockType)
        {
            // The condition is looked up by id in the executed rule, so the flags land on the
            // rule's own node and not on the object passed in.
            var condition = this.ExecutedWorkflowRule.GetGroupCondition(workflowGroupCondition.Id);
            condition.Executed = true;
            condition.ExecutedBlockType = blockType;
        }

        public void SetExecutedAction(WorkflowAction workflowAction)
        {
            // As above, the flag is set on the rule's own action, found by id.
            this.ExecutedWorkflowRule.GetAction(workflowAction.Id).Executed = true;
        }

        public void SetExecutedAction(WorkflowAction workflowAction, string recordName, Guid recordId)
        {
            var action = this.ExecutedWorkflowRule.GetAction(workflowAction.Id);
            action.Executed = true;
            action.ExecutedRecordName = recordName;
            action.ExecutedRecordId = recordId;

            // Dictionary.Add throws if this action id is already in the map, so a CreateRecord
            // action can be recorded only once per context.
            if (workflowAction.ActionType == WorkflowActionCode.CreateRecord)
            {
                //for CreateRecord action, add the BuisnessData to the ExecutedActions for future use (ie. GetActionResult)
                ExecutedActions.Add(workflowAction.Id, null);
            }

        }

        public void SetExecutedCustomAction(WorkflowAction workflowAction, BusinessData businessData)
        {
            // On a repeat call, only the first field of the incoming data's field collection is
            // copied into the stored record. That collection must not be empty, or First throws.
            if (ExecutedActions.ContainsKey(workflowAction.Id))
            {
                var executedData = ExecutedActions[workflowAction.Id];
                var field = businessData.GetFieldCollection().First();
                executedData[field] = businessData[field];
            }
            else
            {
                // On the first call, the action is marked executed on the rule and the given
                // record is kept as its result.
                var action = this.ExecutedWorkflowRule.GetAction(workflowAction.Id);
                action.Executed = true;
                ExecutedActions.Add(workflowAction.Id, businessData);
            }
        }

        /// <summary>
        /// Returns the result record of an executed action, or, when actionField is given, the
        /// record that field points to. Example: CreateRecord action A was recorded with "invoice"
        /// and id X, so its entry is null. GetActionResult(A, "customerid") recurses without the
        /// field, which loads invoice X through GetRecordData and stores it. It then reads
        /// customerid and loads the referenced record by that record's own name and id.
        /// </summary>
        public BusinessData GetActionResult(Guid? actionId, string actionField = null)
        {
            if (!actionId.HasValue)
                throw new ArgumentException("Invalid Action Id");

            // An action never recorded in this context yields null rather than an error.
            if (!ExecutedActions.ContainsKey(actionId.Value))
                return null;

            // A null entry with a field requested is resolved by calling this method again without
            // the field; that call loads the record and stores it in the map.
            var executedActionData = ExecutedActions[actionId.Value] ?? (actionField.IsNotEmpty() ? GetActionResult(actionId) : null);

            if (actionField.IsNotEmpty())
            {
                // The field value must be a BusinessData carrying BusinessObjectName and Id, or
                // the cast throws. If the field is null, the action's own record is returned
                // below.
                var referenceData = executedActionData.GetValue(actionField);
                if (referenceData != null)
                {
                    var bData = (BusinessData)referenceData;

                    return GetRecordData(bData.BusinessObjectName, bData.Id.Value);
                }
            }

            if (executedActionData != null)
                return executedActionData;

            // This is reached only for a null entry with no field. A recorded CreateRecord is
            // loaded from its stored name and id and then cached; any other action type, or a
            // CreateRecord without a record, throws.
            var action = this.ExecutedWorkflowRule.GetAction(actionId.Value);
            if (action.ActionType == WorkflowActionCode.CreateRecord)
            {
                if (action.ExecutedRecordName.IsEmpty() || action.ExecutedRecordId == Guid.Empty)
                {
                    throw new TorroVoException(("{0} not executed").FormatSelf(action.ActionType));
                }
                var data = GetRecordData(action.ExecutedRecordName, action.ExecutedRecordId);
                ExecutedActions[actionId.Value] = data;
                return data;
            }
            throw new TorroVoException(("{0} not executed").FormatSelf(action.ActionType));
        }


        /// <summary>
        /// Adds an empty entry for every multi-select, multi-record or multi-lookup field missing
        /// from data, using 0 or null as the value and empty text, so each such field is present
        /// afterwards. Fields already present are left untouched.
        /// </summary>
        public void InitialiseMultiSelectFields(List<BusinessObjectField> businessObjectFields, BusinessData data)
        {
            foreach (var field in businessObjectFields.Where(x => x.BusinessObjectFieldType == BusinessObjectFieldType.MultiSelect
                                                                 || x.BusinessObjectFieldType == BusinessObjectFieldType.MultiRecord
                                                                  || x.BusinessObjectFieldType == BusinessObjectFieldType.MultiLookup))
            {
                if (field.BusinessObjectFieldType == BusinessObjectFieldType.MultiSelect && !data.ContainsMultiSelectOptionSetField(field.Name))
                    data.AddMultiSelectOptionSetValue(field.Name, 0, "");
                else if (field.BusinessObjectFieldType == BusinessObjectFieldType.MultiRecord && !data.ContainsMultiSelectBusinessObjectField(field.Name))
                    data.AddMultiSelectBusinessObjectValue(field.Name, null, "");
                else if (field.BusinessObjectFieldType == BusinessObjectFieldType.MultiLookup && !data.ContainsMultiSelectMultiLookupField(field.Name))
                    data.AddMultiSelectMultiLookupValue(field.Name, null, "", "");


            }
        }
        /// <summary>
        /// Finds the parent record of data through a relationship. The parent id is read from the
        /// relationship's field on data, and the parent is queried by its primary key.
        /// </summary>
        public BusinessData GetRelationshipData(Guid? relationshipId, BusinessData data)
        {
            if (!relationshipId.HasValue)
                throw new ArgumentException("Invalid RelationshipId Id");

            var publishedRelationship = this.MetadataManager.BusinessObjectRelationshipManager.GetPublished(relationshipId.Value);
            var parentId = data.GetGuidValue(publishedRelationship.BusinessObjectFieldName);
            // A null parent id adds nothing to the key, so all records without a parent share one
            // cache entry per relationship.
            var parentKey = relationshipId.ToString() + parentId;
            if (parentalRelationshipsDict.ContainsKey(parentKey))
                return parentalRelationshipsDict[parentKey];
            var query = new DataQuery(publishedRelationship.ReferenceBusinessObjectName, true) { Impersonate = true, IncludeDisplayNameData = true, IncludeFieldTypes = true, UseCachedOptionSetDisplayName = true };
            query.AddThisTableCondition(publishedRelationship.ReferenceBusinessObjectPrimaryKeyName, ConditionOperatorType.Equals, parentId, null);
            var results = BusinessDataManager.ExecuteDataQuery(query);
            // A failed query is rethrown, with the original exception converted and attached as
            // the inner exception.
            if (results.HasErrors)
                throw new TorroVoException("Cannot retrieve parent data", results.Exception.ToTorroVoException());
            var item = results.BusinessDataCollection.FirstOrDefault();
            if (item != null)
            {
                item.FieldTypes = results.FieldTypes;
                AssignChecklistFieldData(publishedRelationship.ReferenceBusinessObjectName, item);
            }
            else
            {
                // When no parent is found, a blank record is built in which every field of the
                // parent object exists with a null value and its field type.
                item = new BusinessData(publishedRelationship.ReferenceBusinessObjectName, publishedRelationship.ReferenceBusinessObjectPrimaryKeyName);
                foreach (var field in this.MetadataManager.BusinessObjectFieldManager.GetByParentId(publishedRelationship.ReferenceBusinessObjectId))
                {
                    item[field.Name] = null;
                    item.SetFieldType(field.Name, field.BusinessObjectFieldType);
                }
            }

            // Both found and blank results are cached. Add cannot collide here because the key was
            // checked above.
            parentalRelationshipsDict.Add(parentKey, item);
            return item;

        }
        /// <summary>
        /// Returns the saved query of the given user data view. Nothing is cached here, and a
        /// missing view throws.
        /// </summary>
        public DataQuery GeAdvancedSearchQuery(Guid? filterbyId)
        {
            if (!filterbyId.HasValue)
                throw new ArgumentException("Invalid UserDataView Id");

            var data = this.MetadataManager.UserDataViewManager.GetById(filterbyId.Value);
            if (data == null)
                throw new TorroVoException("User Data View does not exist");
            return data.UserQuery;
        }
        /// <summary>
        /// Reports whether at least one record of the relationship's child object has its
        /// relationship field equal to dataId. It counts rather than loading rows, and caches the
        /// answer per relationship and id.
        /// </summary>
        public bool GetChildRelationshipData(Guid? relationshipId, Guid dataId)
        {
            if (!relationshipId.HasValue)
                throw new ArgumentException("Invalid RelationshipId Id");
            var relationshipIdKey = relationshipId.ToString() + dataId;
            if (childRelationshipsDict.ContainsKey(relationshipIdKey))
                return childRelationshipsDict[relationshipIdKey];

            var publishedRelationship = this.MetadataManager.BusinessObjectRelationshipManager.GetPublished(relationshipId.Value);
            var query = new DataQuery(publishedRelationship.BusinessObjectName) { Impersonate = true };
            query.AddThisTableCondition(publishedRelationship.BusinessObjectFieldName, ConditionOperatorType.Equals, dataId, null);
            var results = BusinessDataManager.GetCount(query) > 0;
            childRelationshipsDict.Add(relationshipIdKey, results);
            return results;

        }

        /// <summary>
        /// Loads a record by object name and id, treating the name plus "id" as the primary key
        /// column, e.g. "invoice" gives "invoiceid". The object is cached for this context, so
        /// later calls return the same instance without querying again.
        /// </summary>
        public BusinessData GetRecordData(string businessObjectName, Guid recordId)
        {
            if (businessObjectName.IsEmpty())
                throw new ArgumentException("Invalid BusinessObject name");

            var key = businessObjectName + recordId;
            if (recordsData.ContainsKey(key))
                return recordsData[key];

            var query = new DataQuery(businessObjectName, true) { Impersonate = true, IncludeDisplayNameData = true, IncludeFieldTypes = true };
            query.AddThisTableCondition(businessObjectName + "id", ConditionOperatorType.Equals, recordId, null);
            var results = BusinessDataManager.ExecuteDataQuery(query);
            if (results.HasErrors)
                throw new TorroVoException("Cannot retrieve Record data", results.Exception.ToTorroVoException());
            // Unlike GetRelationshipData, a missing record throws here instead of producing a
            // blank one.
            if (!results.BusinessDataCollection.Any())
            {
                throw new TorroVoException(("{0} Record not found ({1})").FormatSelf(businessObjectName, recordId));
            }
            var data = results.BusinessDataCollection.First();
            data.FieldTypes = results.FieldTypes;
            AssignChecklistFieldData(businessObjectName, data);
            recordsData.Add(key, data);
            return data;
        }

        /// <summary>
        /// Looks up the object's metadata and its field list, then has the data manager fill the
        /// checklist field data into the record. Both record loaders call this before caching.
        /// </summary>
        private void AssignChecklistFieldData(string businessObjectName, BusinessData data)
        {
            var businessObject = this.MetadataManager.BusinessObjectManager.GetByName(businessObjectName);
            List<IDataQueryBusinessObjectField> boFields = this.MetadataManager.BusinessObjectFieldManager.GetJsonList(businessObject.DataId);
            this.BusinessDataManager.AssignChecklistFieldData(data, businessObject, boFields);
        }
    }
}

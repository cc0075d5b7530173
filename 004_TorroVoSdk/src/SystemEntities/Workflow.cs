/*
 * Holds one workflow definition row as nullable, data-contract serializable properties and moves
 * it between that form and the generic record form used by queries. RetrieveByIdQuery and
 * RetrieveMultipleQuery build queries on the workflow table using WorkflowRecord's column list.
 * SetValue fills the properties one column name at a time, and ToBusinessData copies them back
 * into a WorkflowRecord. The ICacheData members tell the cache to group workflows by their
 * business object id rather than by name.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Represents data for interacting with the Workflow business data type.
    /// </summary>
    [DataContract()]
    public class Workflow : CachedInstance, ICacheData
    {
        /// <summary>
        /// These names go to the base constructor and are reused as query table and key names, as
        /// switch labels in SetValue and as keys in ToBusinessData, so changing one changes all of
        /// those uses.
        /// </summary>
        public const string DatabaseTableName = "workflow";
        public const string DatabasePrimaryKeyName = "workflowid";
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// The base constructor receives the table and key names, tying this instance to the
        /// workflow table.
        /// </summary>
        public Workflow() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {

        }

        #region Properties

        [DataMember()]
        public int? AfterNDays { get; set; }

        [DataMember()]
        public int? AfterNMinutes { get; set; }

        [DataMember()]
        public bool? AutoDeleteCompletedJobs { get; set; }

        [DataMember()]
        public int? BeforeNDays { get; set; }

        [DataMember()]
        public int? BeforeNMinutes { get; set; }

        [DataMember()]
        public Guid? BusinessObjectId { get; set; }

        [DataMember()]
        public Guid? DateFieldId { get; set; }

        [DataMember()]
        public int? ExecutionOrder { get; set; }

        [DataMember()]
        public bool? Inactive { get; set; }

        [DataMember()]
        public bool? IsChildProcess { get; set; }

        [DataMember()]
        public bool? IsOnDemandProcess { get; set; }

        [DataMember()]
        public string Name { get; set; }

        [DataMember()]
        public Guid? OwnerId { get; set; }

        [DataMember()]
        public Guid? OwningBusinessUnitId { get; set; }

        [DataMember()]
        public bool? Published { get; set; }

        [DataMember()]
        public bool? RecordFieldsChange { get; set; }

        [DataMember()]
        public bool? RecordIsAssigned { get; set; }

        [DataMember()]
        public bool? RecordIsCreated { get; set; }

        [DataMember()]
        public bool? RecordIsDeleted { get; set; }

        [DataMember()]
        public bool? RecordStatusChanges { get; set; }

        [DataMember()]
        public int? ScopeId { get; set; }

        [DataMember()]
        public int? TypeId { get; set; }

        [DataMember()]
        public string UpdateFields { get; set; }

        [DataMember()]
        public string WorkflowXml { get; set; }

        #endregion

        #region Dynamic BD Interaction Methods
        /// <summary>
        /// Retrieve this Workflow by Id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // The column list comes from WorkflowRecord, so the query fetches the columns that
            // record type declares, and the And filter holds the single key condition added below.
            DataQuery dataQuery = new DataQuery(DatabaseTableName, WorkflowRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equals, id);
            return dataQuery;
        }
        /// <summary>
        /// Retrieves multiple Workflow records.
        /// </summary>
        /// <param name="includeInactive">Indicates whether to include Inactive records.</param>
        /// <returns></returns>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // When includeInactive is false, workflows marked inactive are left out.
            DataQuery dataQuery = new DataQuery(DatabaseTableName, WorkflowRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            // Only this branch assigns a Filter; when includeInactive is true this method leaves
            // the query without one.
            if (!includeInactive)
            {
                dataQuery.Filter = new DataFilter(LogicalOperator.And);
                dataQuery.AddThisTableCondition("inactive", ConditionOperatorType.Equals, false);
            }
            return dataQuery;
        }
        /// <summary>
        /// Sets a specific field value by name for this Workflow.
        /// </summary>
        /// <param name="field">Name of field to set the value of.</param>
        /// <param name="value">Value to set.</param>
        internal override void SetValue(string field, Object value)
        {
            // A null value returns before the switch, so null never clears a property that already
            // holds a value.
            if (value == null) { return; }

            // Lowercasing makes the match case-insensitive, e.g. "AfterNDays" and "afterndays"
            // both reach the first case; a name with no case, such as "createdon", is ignored
            // without error. The casts unbox, so the stored object must be exactly an int, bool or
            // string for its case, or the cast throws InvalidCastException.
            switch (field.ToLower())
            {
                case "afterndays": { this.AfterNDays = (int?)value; break; }
                case "afternminutes": { this.AfterNMinutes = (int?)value; break; }
                case "autodeletecompletedjobs": { this.AutoDeleteCompletedJobs = (bool?)value; break; }
                case "beforendays": { this.BeforeNDays = (int?)value; break; }
                case "beforenminutes": { this.BeforeNMinutes = (int?)value; break; }
                // Guid-typed columns go through ToGuid instead of a direct cast.
                case "businessobjectid": { this.BusinessObjectId = this.ToGuid(value); break; }
                case "datefieldid": { this.DateFieldId = this.ToGuid(value); break; }
                case "executionorder": { this.ExecutionOrder = (int?)value; break; }
                case "inactive": { this.Inactive = (bool?)value; break; }
                case "ischildprocess": { this.IsChildProcess = (bool?)value; break; }
                case "isondemandprocess": { this.IsOnDemandProcess = (bool?)value; break; }
                // PrimaryFieldName is "name", so this case handles the Name column.
                case Workflow.PrimaryFieldName: { this.Name = (string)value; break; }
                case "ownerid": { this.OwnerId = this.ToGuid(value); break; }
                case "owningbusinessunitid": { this.OwningBusinessUnitId = this.ToGuid(value); break; }
                case "published": { this.Published = (bool?)value; break; }
                case "recordfieldschange": { this.RecordFieldsChange = (bool?)value; break; }
                case "recordisassigned": { this.RecordIsAssigned = (bool?)value; break; }
                case "recordiscreated": { this.RecordIsCreated = (bool?)value; break; }
                case "recordisdeleted": { this.RecordIsDeleted = (bool?)value; break; }
                case "recordstatuschanges": { this.RecordStatusChanges = (bool?)value; break; }
                case "scopeid": { this.ScopeId = (int?)value; break; }
                case "typeid": { this.TypeId = (int?)value; break; }
                case "updatefields": { this.UpdateFields = (string)value; break; }
                case "workflowxml": { this.WorkflowXml = (string)value; break; }
                // The key column "workflowid" sets both DataId and Id to the same Guid, keeping
                // the two identifiers in step.
                case Workflow.DatabasePrimaryKeyName: { this.DataId = this.ToGuid(value).Value; this.Id = this.DataId; break; }
            }
        }
        /// <summary>
        /// Converts this object to a BusinessData subclass.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public override T ToBusinessData<T>()
        {
            // Every property is written here, nulls included, unlike SetValue, which skips null
            // values.
            WorkflowRecord record = new WorkflowRecord();
            record["afterndays"] = this.AfterNDays;
            record["afternminutes"] = this.AfterNMinutes;
            record["autodeletecompletedjobs"] = this.AutoDeleteCompletedJobs;
            record["beforendays"] = this.BeforeNDays;
            record["beforenminutes"] = this.BeforeNMinutes;
            record["businessobjectid"] = this.BusinessObjectId;
            record["datefieldid"] = this.DateFieldId;
            record["executionorder"] = this.ExecutionOrder;
            record["inactive"] = this.Inactive;
            record["ischildprocess"] = this.IsChildProcess;
            record["isondemandprocess"] = this.IsOnDemandProcess;
            record[Workflow.PrimaryFieldName] = this.Name;
            record["ownerid"] = this.OwnerId;
            record["owningbusinessunitid"] = this.OwningBusinessUnitId;
            record["published"] = this.Published;
            record["recordfieldschange"] = this.RecordFieldsChange;
            record["recordisassigned"] = this.RecordIsAssigned;
            record["recordiscreated"] = this.RecordIsCreated;
            record["recordisdeleted"] = this.RecordIsDeleted;
            record["recordstatuschanges"] = this.RecordStatusChanges;
            record["scopeid"] = this.ScopeId;
            record["typeid"] = this.TypeId;
            record["updatefields"] = this.UpdateFields;
            record["workflowxml"] = this.WorkflowXml;
            // When DataId is Guid.Empty, the record gets no workflowid entry at all rather than an
            // empty key.
            if (this.DataId != Guid.Empty)
            {
                record[Workflow.DatabasePrimaryKeyName] = this.DataId;
            }

            // The as cast yields null unless T is WorkflowRecord, a base class of it or an
            // interface it implements.
            return record as T;
        }


        /// <summary>
        /// A workflow with no BusinessObjectId maps to Guid.Empty, so all such workflows fall into
        /// one shared cache group.
        /// </summary>
        public Guid CacheGroupId1 => BusinessObjectId.GetValueOrDefault();

        /// <summary>
        /// Caching is by group id 1 only: not by name and not by a second group.
        /// </summary>
        public bool StoreByName => false;

        public bool StoreByGroupId1 => true;

        public bool StoreByGroupId2 => false;

        public Guid CacheGroupId2 => Guid.Empty;

        /// <summary>
        /// Names the property that supplies CacheGroupId1, spelled as the property name rather than
        /// the lowercase column name.
        /// </summary>
        public string GroupId1Field => "BusinessObjectId";

        public string GroupId2Field => "";

        public string CacheNameField => "";
        #endregion
    }
}

/*
 * Cached, serializable snapshot of one documentcategory row, held in plain properties instead of
 * the base field store. Its query builders borrow the column list from
 * DocumentCategoryRecord.GetFieldNames. SetValue maps one column name and value onto the matching
 * property, and ToBusinessData goes the other way, copying every property into a new
 * DocumentCategoryRecord. The ICacheData members report Category as the name, DataId as the first
 * group id and false for every StoreBy flag.
 */
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    public class DocumentCategory : CachedInstance, ICacheData
    { 
        public const string DatabaseTableName = "documentcategory";
        public const string DatabasePrimaryKeyName = "documentcategoryid";
        /// <summary>
        /// The column that holds the category text; it is a switch label in SetValue and the
        /// indexer key in ToBusinessData, so it must stay a compile-time constant.
        /// </summary>
        public const string PrimaryFieldName = "category";

        public DocumentCategory() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        /// <summary>
        /// Plain auto-properties marked DataMember, so unlike the record class these values are
        /// serialized and held directly on the instance.
        /// </summary>
        [DataMember]
        public string AssessmentIdFieldName { get; set; }

        [DataMember]
        public bool? AutoSynchronizeSections { get; set; }

        [DataMember]
        public bool? AvailableInDocumentView { get; set; }

        [DataMember]
        public string Category { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public Guid? DataFormBannerId { get; set; }

        [DataMember]
        public string EntityName { get; set; }

        [DataMember]
        public bool? FormHistoryEnabled { get; set; }

        [DataMember]
        public string MasterIdFieldName { get; set; }

        [DataMember]
        public string ParentIdFieldName { get; set; }

        [DataMember]
        public bool? ShowQuestionInformation { get; set; }

        [DataMember]
        public bool? ShowSectionCompleteFlag { get; set; }

        [DataMember]
        public bool? SingleDataEntryEnabled { get; set; }

        [DataMember]
        public string TitleFieldName { get; set; }

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // Borrows the record's column list so both classes read the same columns; any column
            // in that list with no case in SetValue, such as validforexport, passes through
            // SetValue without effect.
            var query = new DataQuery(DatabaseTableName, DocumentCategoryRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(Enums.LogicalOperator.And),
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
            return query;
        }

        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new DataQuery(DatabaseTableName, DocumentCategoryRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
            };

            // With includeInactive false, only rows whose inactive column equals false are
            // requested; inactive is not among the selected columns, and SetValue has no case for
            // it.
            if (!includeInactive)
            {
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            }

            return query;
        }

        internal override void SetValue(string field, object value)
        {
            // A null value returns before the switch, so a null column leaves the property at its
            // current value instead of clearing it.
            if (value == null)
            {
                return;
            }
            // Lowercasing makes the match case-insensitive; each cast below expects the value
            // already boxed as that type, so a boxed int for a bool? column throws
            // InvalidCastException.
            switch (field.ToLower())
            {
                case "assessmentidfieldname":
                    AssessmentIdFieldName = (string)value;
                    return;
                case "autosynchronizesections":
                    AutoSynchronizeSections = (bool?)value;
                    return;
                case "availableindocumentview":
                    AvailableInDocumentView = (bool?)value;
                    return;
                case PrimaryFieldName:
                    Category = (string)value;
                    return;
                case "code":
                    Code = (string)value;
                    return;
                case "dataformbannerid":
                    DataFormBannerId = ToGuid(value);
                    return;
                case "entityname":
                    EntityName = (string)value;
                    return;
                case "formhistoryenabled":
                    FormHistoryEnabled = (bool?)value;
                    return;
                case "masteridfieldname":
                    MasterIdFieldName = (string)value;
                    return;
                case "parentidfieldname":
                    ParentIdFieldName = (string)value;
                    return;
                case "showquestioninformation":
                    ShowQuestionInformation = (bool?)value;
                    return;
                case "showsectioncompleteflag":
                    ShowSectionCompleteFlag = (bool?)value;
                    return;
                case "singledataentryenabled":
                    SingleDataEntryEnabled = (bool?)value;
                    return;
                case "titlefieldname":
                    TitleFieldName = (string)value;
                    return;
                // The key column sets DataId and copies it into Id; .Value throws
                // InvalidOperationException if ToGuid returns null.
                case DatabasePrimaryKeyName:
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }

        public override T ToBusinessData<T>()
        {
            // Copies each property, nulls included, through the record's indexer, using the same
            // lowercase keys SetValue matches on.
            var targetObject = new DocumentCategoryRecord();
            targetObject["assessmentidfieldname"] = AssessmentIdFieldName;
            targetObject["autosynchronizesections"] = AutoSynchronizeSections;
            targetObject["availableindocumentview"] = AvailableInDocumentView;
            targetObject[PrimaryFieldName] = Category;
            targetObject["code"] = Code;
            targetObject["dataformbannerid"] = DataFormBannerId;
            targetObject["entityname"] = EntityName;
            targetObject["formhistoryenabled"] = FormHistoryEnabled;
            targetObject["masteridfieldname"] = MasterIdFieldName;
            targetObject["parentidfieldname"] = ParentIdFieldName;
            targetObject["showquestioninformation"] = ShowQuestionInformation;
            targetObject["showsectioncompleteflag"] = ShowSectionCompleteFlag;
            targetObject["singledataentryenabled"] = SingleDataEntryEnabled;
            targetObject["titlefieldname"] = TitleFieldName;
            // The key is written only for a non-empty DataId, so a category that was never given
            // an id yields a record without a key.
            if (DataId != Guid.Empty)
            {
                targetObject[DatabasePrimaryKeyName] = DataId;
            }
            // as yields null when T is neither DocumentCategoryRecord nor one of its base types.
            return targetObject as T;
        }

        #region ICacheData
        /// <summary>
        /// These members have no DataMember attribute, so data-contract serialization leaves them
        /// out; BusinessObjectId is the only settable one.
        /// </summary>
        public Guid? BusinessObjectId { get; set; }
        public string Name { get { return Category; } }
        /// <summary>
        /// Each StoreBy flag is false; CacheGroupId1 returns the row id and CacheGroupId2 the empty
        /// Guid.
        /// </summary>
        public bool StoreByName { get { return false; } }
        public bool StoreByGroupId1 { get { return false; } }
        public Guid CacheGroupId1 { get { return DataId; } }
        public bool StoreByGroupId2 { get { return false; } }
        public Guid CacheGroupId2 { get { return Guid.Empty; } }
        public string GroupId1Field { get { return ""; } }
        public string GroupId2Field { get { return ""; } }
        public string CacheNameField { get { return ""; } }

        #endregion
    }
}

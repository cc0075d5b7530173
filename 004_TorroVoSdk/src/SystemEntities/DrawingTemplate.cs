/*
 * Cached drawing template entity that builds its own queries against the drawingtemplate table and
 * maps raw column values to and from DrawingTemplateRecord. Both query builders select the column
 * list from DrawingTemplateRecord.GetFieldNames, and SetValue is then called once per returned
 * column to fill properties. ToBusinessData writes the properties back into a new record for
 * saving.
 */
namespace TorroVo.Sdk.SystemEntities
{
    using System.Runtime.Serialization;
    using TorroVo.Sdk;
    using System;
    using LorvoVia.Foundation.Enums;
    using Query;
    [Serializable]
    [DataContract]
    public class DrawingTemplate : CachedInstance
    {
        public const string DatabaseTableName = "drawingtemplate";
        public const string DatabasePrimaryKeyName = "drawingtemplateid";
        public const string PrimaryFieldName = "name";

        public DrawingTemplate()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        [DataMember] public string Name { get; set; }
        [DataMember] public Guid? ParentQuestionId { get; set; }
        [DataMember] public Guid? Template { get; set; }

        #region Query

        /// <summary>
        /// Builds a query for a single row, with an And filter holding one primary-key equality
        /// condition.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(DatabaseTableName, DrawingTemplateRecord.GetFieldNames())
                        {
                            PrimaryKeyName = DatabasePrimaryKeyName,
                            Filter = new DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And)
                        };

            // Matches the drawingtemplateid column against the requested id.
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id, null);

            return query;
        }

        /// <summary>
        /// When includeInactive is false, only rows whose inactive column is false are returned.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new DataQuery(DatabaseTableName, DrawingTemplateRecord.GetFieldNames())
                   {
                       PrimaryKeyName = DatabasePrimaryKeyName
                   };
            // With includeInactive true no condition is added, so every row comes back.
            if (!includeInactive) query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return query;
        }

        #endregion

        #region ToBusinessData

        /// <summary>
        /// A null value returns early and leaves the property as it was. Field names are lowered
        /// before matching, so NAME and name both fill Name. Columns with no case, such as
        /// validforexport, which GetFieldNames still selects, are skipped without error.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null)
            {
                return;
            }

            switch (field.ToLower())
            {
                case PrimaryFieldName:
                    Name = (string)value;
                    break;
                case "parentquestionid":
                    ParentQuestionId = ToGuid(value);
                    break;
                case "template":
                    Template = ToGuid(value);
                    break;
                case DatabasePrimaryKeyName:
                    // Id is copied from DataId, so both hold the same key.
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }        

        /// <summary>
        /// Null properties are still written into the record. The key is written only when DataId
        /// is not Guid.Empty, so a template that has not been loaded carries no key. The as cast
        /// yields null when T is not a type the record converts to.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var data = new DrawingTemplateRecord();
            data[PrimaryFieldName] = this.Name;
            data["parentquestionid"] = this.ParentQuestionId;
            data["template"] = this.Template;

            if (DataId != Guid.Empty)
            {
                data[DatabasePrimaryKeyName] = this.DataId;
            }

            return (data as T);
        }

        #endregion
    }
}

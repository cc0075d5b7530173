/*
 * Maps rows of the formuladependency table, each pairing a formulaid with a dependentformulaid, to
 * a cacheable object and back. The two query builders select the columns from
 * FormulaDependencyRecord.GetFieldNames. SetValue fills one property per column name, and
 * ToBusinessData copies the properties into a new FormulaDependencyRecord.
 */
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    #region Entity Class

    [Serializable]
    [DataContract]
    public class FormulaDependency : CachedInstance, ICacheData
    {
        public const string DatabaseTableName = "formuladependency";
        public const string DatabasePrimaryKeyName = "formuladependencyid";

        public const string PrimaryFieldName = "name";

        public FormulaDependency() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        [DataMember] public Guid? dependentformulaid { get; set; }

        [DataMember] public Guid? formulaid { get; set; }

        [DataMember] public string name { get; set; }

        #region CachedInstance Abstract Methods

        /// <summary>
        /// Selects all FormulaDependencyRecord columns for the one row whose formuladependencyid
        /// equals id.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var queryParameter = new DataQuery(DatabaseTableName, FormulaDependencyRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
            queryParameter.Filter = new Query.DataFilter(Enums.LogicalOperator.And);
            queryParameter.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return queryParameter;
        }

        /// <summary>
        /// All dependency rows are returned; inactive ones only when includeInactive is true.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var queryParameter = new DataQuery(DatabaseTableName, FormulaDependencyRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
            if (!includeInactive) queryParameter.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return queryParameter;
        }

        /// <summary>
        /// Nulls and unknown names are skipped, and names are lowercased first, so the case labels
        /// must stay lowercase. The two reference ids keep ToGuid's nullable result. The primary
        /// key takes its Value and copies it into both DataId and Id.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null) return;

            switch (field.ToLower())
            {
                case "dependentformulaid":
                    this.dependentformulaid = this.ToGuid(value);
                    break;

                case "formulaid":
                    this.formulaid = this.ToGuid(value);
                    break;

                case FormulaDependency.PrimaryFieldName:
                    this.name = (string)value;
                    break;

                case FormulaDependency.DatabasePrimaryKeyName:
                    this.DataId = this.ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// The key column is added only for a non-empty DataId, so a new dependency yields a record
        /// without formuladependencyid. A T that the record cannot be cast to gives null.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var record = new FormulaDependencyRecord();

            record["dependentformulaid"] = this.dependentformulaid;
            record["formulaid"] = this.formulaid;
            record[FormulaDependency.PrimaryFieldName] = this.name;

            if (this.DataId != Guid.Empty)
            {
                record[FormulaDependency.DatabasePrimaryKeyName] = this.DataId;
            }

            return record as T;
        }

        #endregion CachedInstance Abstract Methods

        #region ICacheData

        /// <summary>
        /// Name does not read the name field and returns an empty string, and every Store flag is
        /// false; CacheGroupId1 returns DataId.
        /// </summary>
        public string Name { get { return ""; } }

        public bool StoreByName { get { return false; } }

        public bool StoreByGroupId1 { get { return false; } }

        public Guid CacheGroupId1 { get { return this.DataId; } }

        public bool StoreByGroupId2 { get { return false; } }

        public Guid CacheGroupId2 { get { return Guid.Empty; } }

        public string GroupId1Field { get { return string.Empty; } }

        public string GroupId2Field { get { return string.Empty; } }

        public string CacheNameField { get { return string.Empty; } }

        #endregion ICacheData
    }

    #endregion Entity Class
}

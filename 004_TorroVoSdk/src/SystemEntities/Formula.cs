/*
 * Maps rows of the formula table to a cacheable object and back. RetrieveByIdQuery and
 * RetrieveMultipleQuery build DataQuery objects that select the columns listed by
 * FormulaRecord.GetFieldNames. SetValue takes one column name and value at a time and fills the
 * matching property, or both DataId and Id for the primary key. ToBusinessData goes the other way
 * and copies every property into a new FormulaRecord. Three enum properties wrap the nullable
 * integer ids, and the ICacheData members give the cache its keys for each instance.
 */
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    #region Entity Class

    /// <summary>
    /// With DataContract, only members marked DataMember take part in data contract serialization,
    /// so the enum wrappers and ICacheData properties below are left out.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Formula : CachedInstance, ICacheData
    {
        /// <summary>
        /// These names are lowercase so they can be used as case labels in SetValue, which compares
        /// against field.ToLower().
        /// </summary>
        public const string DatabaseTableName = "formula";
        public const string DatabasePrimaryKeyName = "formulaid";
        public const string PrimaryFieldName = "name";

        public const string FunctionPrefix = "F_";
        public const string FormulaNamespace = "CW.Formula.";

        public Formula() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        [DataMember] public string description { get; set; }

        [DataMember] public string formuladefinition { get; set; }

        [DataMember] public string formulaparameters { get; set; }

        [DataMember] public int? formulareturndatatypeid { get; set; }

        [DataMember] public int? formulastatusid { get; set; }

        [DataMember] public string formulasteps { get; set; }

        [DataMember] public int? formulatypeid { get; set; }

        [DataMember] public string functionname { get; set; }

        [DataMember] public string name { get; set; }

        [DataMember] public string script { get; set; }

        [DataMember] public bool? system { get; set; }


        #region CachedInstance Abstract Methods

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // Selects every column FormulaRecord declares and matches the single row whose
            // formulaid equals id; the filter is created as an AND group before the key condition
            // is added.
            var queryParameter = new DataQuery(DatabaseTableName, FormulaRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
            queryParameter.Filter = new Query.DataFilter(Enums.LogicalOperator.And);
            queryParameter.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return queryParameter;
        }

        /// <summary>
        /// When includeInactive is false, only rows whose inactive column is false are returned.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var queryParameter = new DataQuery(DatabaseTableName, FormulaRecord.GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
            if (!includeInactive) queryParameter.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);
            return queryParameter;
        }

        /// <summary>
        /// A null value returns at once and leaves the property as it was, and a field name with no
        /// matching case is ignored. Names are lowercased first, so "FormulaTypeId" reaches the
        /// formulatypeid case.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null) return;

            switch (field.ToLower())
            {
                case "description":
                    this.description = (string)value;
                    break;

                case "formuladefinition":
                    this.formuladefinition = (string)value;
                    break;

                case "formulaparameters":
                    this.formulaparameters = (string)value;
                    break;

                case "formulareturndatatypeid":
                    // The unboxing cast accepts a boxed int or null; a boxed value of any other
                    // numeric type, such as long, throws InvalidCastException.
                    this.formulareturndatatypeid = (int?)value;
                    break;

                case "formulastatusid":
                    this.formulastatusid = (int?)value;
                    break;

                case "formulasteps":
                    this.formulasteps = (string)value;
                    break;

                case "formulatypeid":
                    this.formulatypeid = (int?)value;
                    break;

                case "functionname":
                    this.functionname = (string)value;
                    break;

                case Formula.PrimaryFieldName:
                    this.name = (string)value;
                    break;

                case "script":
                    this.script = (string)value;
                    break;

                case "system":
                    this.system = (bool?)value;
                    break;

                case Formula.DatabasePrimaryKeyName:
                    // The primary key sets DataId and Id to the same Guid.
                    this.DataId = this.ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// Builds a FormulaRecord through its string indexer, one entry per column, whether the
        /// value is null or not. The key is written only when DataId is not Guid.Empty, so an
        /// entity that never received a key yields a record without formulaid. The as cast returns
        /// null when T is not a type the record converts to by reference.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var record = new FormulaRecord();

            record["description"] = this.description;
            record["formuladefinition"] = this.formuladefinition;
            record["formulaparameters"] = this.formulaparameters;
            record["formulareturndatatypeid"] = this.formulareturndatatypeid;
            record["formulastatusid"] = this.formulastatusid;
            record["formulasteps"] = this.formulasteps;
            record["formulatypeid"] = this.formulatypeid;
            record["functionname"] = this.functionname;
            record[Formula.PrimaryFieldName] = this.name;
            record["script"] = this.script;
            record["system"] = this.system;

            if (this.DataId != Guid.Empty)
            {
                record[Formula.DatabasePrimaryKeyName] = this.DataId;
            }

            return record as T;
        }

        #endregion CachedInstance Abstract Methods

        #region Uninstantiated Properties

        public Enums.FormulaType Type
        {
            // A null id reads as enum value 0, so a null formulatypeid gives (FormulaType)0.
            // Setting Type stores the enum's integer, so the column holds a value after any set.
            get { return (Enums.FormulaType)(this.formulatypeid ?? 0); }
            set { this.formulatypeid = (int)value; }
        }

        public Enums.FormulaStatus Status
        {
            get { return (Enums.FormulaStatus)(this.formulastatusid ?? 0); }
            set { this.formulastatusid = (int)value; }
        }

        public Enums.FormulaDataType ReturnDataType
        {
            get { return (Enums.FormulaDataType)(this.formulareturndatatypeid ?? 0); }
            set { this.formulareturndatatypeid = (int)value; }
        }

        #endregion Uninstantiated Properties

        #region ICacheData

        public string Name { get { return this.name; } }

        /// <summary>
        /// All three Store flags are false for formulas; CacheGroupId1 still returns DataId, and
        /// the field name properties return empty strings.
        /// </summary>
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

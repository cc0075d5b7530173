/*
 * Cacheable form of a documentpicklistvalue row: code, text, two weightings, position, parent pick
 * list id, localized-string id and an Inactive flag. The queries select the columns listed by
 * DocumentPickListValueRecord.GetFieldNames. SetValue fills the properties one column at a time,
 * and ToBusinessData writes them back into a DocumentPickListValueRecord. All three cache store
 * flags are false, so the ICacheData members declare no name or group keys.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Interface;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    public class DocumentPickListValue : CachedInstance, ICacheData
    {
        public const string DatabaseTableName = "documentpicklistvalue";
        public const string DatabasePrimaryKeyName = "documentpicklistvalueid";
        public const string PrimaryFieldName = "text";

        public DocumentPickListValue() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
            //Default Constructor
        }
        #region Properties

        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public decimal? DecimalWeightage { get; set; }
        [DataMember]
        public int? DisplayPosition { get; set; }
        [DataMember]
        public Guid? DocumentPickListId { get; set; }
        [DataMember]
        public bool? Inactive { get; set; }
        [DataMember]
        public int? NumericWeightage { get; set; }
        [DataMember]
        public Guid? PicklistValueLocalizedStringId { get; set; }
        [DataMember]
        public string Text { get; set; }

        #endregion

        /// <summary>
        /// A single AND condition on the primary key, matching the row with that id or nothing.
        /// </summary>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(DatabaseTableName, DocumentPickListValueRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);

            return query;
        }

        /// <summary>
        /// Inactive entries are left out unless includeInactive is true.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var query = new DataQuery(DatabaseTableName, DocumentPickListValueRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
            // Inactive is also a selected column, so with includeInactive true the loaded rows can
            // show Inactive as true, false or null, where null comes from a null column that
            // SetValue skipped.
            if (!includeInactive)
                query.AddThisTableCondition("inactive", ConditionOperatorType.Equal, false);

            return query;
        }

        /// <summary>
        /// Returns on a null value before reading field, so a null column leaves the property at
        /// its prior value and a null Inactive stays null rather than becoming false. Unboxing
        /// casts need exact types: decimalweightage must arrive as a boxed decimal, and
        /// numericweightage and displayposition as boxed ints. A boxed double or long throws
        /// InvalidCastException.
        /// </summary>
        internal override void SetValue(string field, object value)
        {
            if (value == null) return;

            switch (field.ToLower())
            {
                case "code":
                    Code = (string)value;
                    break;
                case "decimalweightage":
                    DecimalWeightage = (decimal?)value;
                    break;
                case "displayposition":
                    DisplayPosition = (int?)value;
                    break;
                case "documentpicklistid":
                    DocumentPickListId = ToGuid(value);
                    break;
                // Inactive is mapped here, so the column that RetrieveMultipleQuery filters on is
                // also readable on the instance.
                case "inactive":
                    Inactive = (bool?)value;
                    break;
                case "numericweightage":
                    NumericWeightage = (int?)value;
                    break;
                case "picklistvaluelocalizedstringid":
                    PicklistValueLocalizedStringId = ToGuid(value);
                    break;
                case "text":
                    Text = (string)value;
                    break;
                // Sets DataId and Id together; .Value throws InvalidOperationException if ToGuid
                // gives no Guid.
                case "documentpicklistvalueid":
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }

        /// <summary>
        /// Writes all eight properties, nulls included, then writes the key only when DataId
        /// differs from Guid.Empty. The as cast returns null unless T is compatible with
        /// DocumentPickListValueRecord.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var businessData = new DocumentPickListValueRecord();
            businessData["code"] = Code;
            businessData["decimalweightage"] = DecimalWeightage;
            businessData["displayposition"] = DisplayPosition;
            businessData["documentpicklistid"] = DocumentPickListId;
            businessData["inactive"] = Inactive;
            businessData["numericweightage"] = NumericWeightage;
            businessData["picklistvaluelocalizedstringid"] = PicklistValueLocalizedStringId;
            businessData["text"] = Text;

            if (DataId != Guid.Empty) businessData["documentpicklistvalueid"] = DataId;
            return businessData as T;
        }

        #region Custom

        /// <summary>
        /// Name returns Text, so it is null when the text column was null or never set.
        /// </summary>
        public string Name { get { return this.Text; } }

        /// <summary>
        /// With every Store flag false, CacheGroupId1 and CacheGroupId2 return Guid.Empty and the
        /// three field-name properties return empty strings.
        /// </summary>
        public bool StoreByName { get { return false; } }

        public bool StoreByGroupId1 { get { return false; } }

        public bool StoreByGroupId2 { get { return false; } }

        public Guid CacheGroupId1
        {
            get { return Guid.Empty; }
        }

        public Guid CacheGroupId2
        {
            get { return Guid.Empty; }
        }  

        public string GroupId1Field { get { return ""; } }

        public string GroupId2Field { get { return ""; } }

        public string CacheNameField { get { return ""; } }

        #endregion
    }
}

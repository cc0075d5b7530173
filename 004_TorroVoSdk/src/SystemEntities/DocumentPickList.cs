/*
 * A cached instance of one row of the documentpicklist table. The base class is built with this
 * table's name and key. The two retrieve methods build DataQuery objects over the columns that
 * DocumentPickListRecord lists, and SetValue fills the properties one column at a time from the
 * results. ToBusinessData copies the values back into a DocumentPickListRecord. PicklistValueIds
 * turns the stored JSON into a list of Guids on first use. The ICacheData members report that the
 * cache keys this type by neither name nor group.
 */
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Interface;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    public class DocumentPickList : CachedInstance, ICacheData
    {
        public const string DatabaseTableName = "documentpicklist";
        public const string DatabasePrimaryKeyName = "documentpicklistid";
        public const string PrimaryFieldName = "name";

        /// <summary>
        /// Backing list for PicklistValueIds. Once filled it is returned as it is, so a later
        /// change to PicklistValuesJson does not reach it.
        /// </summary>
        private List<Guid> _PicklistValueIds;

        public DocumentPickList() : base(DatabaseTableName, DatabasePrimaryKeyName) { }

        [DataMember]
        public string DisplayName { get; set; }
        [DataMember]
        public bool? Inactive { get; set; }
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// It has no DataMember, so data-contract serialization leaves it out. Json.NET still
        /// writes it, and XML serialization skips it.
        /// </summary>
        [JsonProperty]
        [XmlIgnore]
        public string PicklistValuesJson { get; set; }

        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var dataQuery = new DataQuery(DatabaseTableName, DocumentPickListRecord.GetFieldNames());
            dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            dataQuery.Filter = new DataFilter(LogicalOperator.And);
            // Matches only the row whose primary key equals id.
            dataQuery.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return dataQuery;
        }

        /// <summary>
        /// Returns every row; inactive rows only when includeInactive is true.
        /// </summary>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            var dataQuery = new DataQuery(DatabaseTableName, DocumentPickListRecord.GetFieldNames());
            dataQuery.PrimaryKeyName = DatabasePrimaryKeyName;
            // When includeInactive is false, only rows whose inactive column equals false are
            // selected. Otherwise no condition is added.
            if (!includeInactive) dataQuery.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);
            return dataQuery;
        }

        internal override void SetValue(string field, object value)
        {
            // A null value is skipped, so that property keeps its current value. The field name is
            // lower-cased before matching, so "DisplayName" and "displayname" both reach the first
            // case. Unknown columns fall through and change nothing.
            if (value == null) return;

            switch (field.ToLower())
            {
                case "displayname":
                    this.DisplayName = (string)value;
                    break;
                case "inactive":
                    this.Inactive = (bool?)value;
                    break;
                // PrimaryFieldName is "name", so this case handles the name column.
                case PrimaryFieldName:
                    this.Name = (string)value;
                    break;
                case "picklistvaluesjson":
                    this.PicklistValuesJson = (string)value;
                    break;
                case DatabasePrimaryKeyName:
                    // The key column sets both DataId and Id, so the two stay equal.
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// The key is written only when DataId is not empty, so an unsaved instance gives a record
        /// without a primary key. If the record cannot be cast to T, the as cast returns null.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var data = new DocumentPickListRecord();
            data[DocumentPickListRecord.Fields.DisplayName] = this.DisplayName;
            data[DocumentPickListRecord.Fields.Inactive] = this.Inactive;
            data[DocumentPickListRecord.Fields.Name] = this.Name;
            data[DocumentPickListRecord.Fields.PicklistValuesJson] = this.PicklistValuesJson;
            if (this.DataId != Guid.Empty)
            {
                data[DatabasePrimaryKeyName] = this.DataId;
            }
            return data as T;
        }

        public bool StoreByName => false;
        public bool StoreByGroupId1 => false;
        public bool StoreByGroupId2 => false;
        public Guid CacheGroupId1 => Guid.Empty;
        public Guid CacheGroupId2 => Guid.Empty;
        public string GroupId1Field => "";
        public string GroupId2Field => "";
        public string CacheNameField => "";

        /// <summary>
        /// The getter parses PicklistValuesJson on the first read. Empty JSON or a null result
        /// gives an empty list, so the getter never returns null. Setting a list replaces the
        /// cached one without touching PicklistValuesJson. Setting null makes the next read parse
        /// the JSON again.
        /// </summary>
        public List<Guid> PicklistValueIds
        {
            get
            {
                if (_PicklistValueIds == null && PicklistValuesJson.IsNotEmpty())
                {
                    _PicklistValueIds = LorvoVia.Foundation.Helpers.JsonSerializer.Deserialize<List<Guid>>(PicklistValuesJson);
                }
                if (_PicklistValueIds == null)
                {
                    _PicklistValueIds = new List<Guid>();
                }
                return _PicklistValueIds;
            }
            set
            {
                _PicklistValueIds = value;
            }
        }
    }
}

/*
 * Returns a page of business records with sort options, the queried fields and their field types.
 * ParseHasMoreRecords trims a paged result to the page size and raises HasMoreRecords; ToJson then
 * writes that flag and each record, converted with the stored field types and query fields, into
 * one JSON object. BusinessDataCollection must be set before either method runs.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.SystemEntities;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse {
    [DataContract]
    public class BusinessDataCollectionResponse : BaseServiceResponse {
        #region Declaration
        [DataMember]
        public List<BusinessData> BusinessDataCollection { get; set; }
        [DataMember]
        public bool HasMoreRecords { get; set; }
        [DataMember]
        public List<OrderBy> SortOptions {
            // Creates the list on first read, so the getter never returns null, even after null
            // has been assigned.
            get {
                if(_SortOptions == null) {
                    _SortOptions = new List<OrderBy>();
                }
                return _SortOptions;
            }
            set {
                _SortOptions = value;
            }
        }
        private List<OrderBy> _SortOptions;
        [DataMember]
        public List<FieldTableAlias> QueryFields { get; set; }
        [DataMember]
        public NameValueDictionary<BusinessObjectFieldType> FieldTypes { get; set; }
        #endregion

        #region OutputJson
        public JObject ToJson(Interface.IUserSetting userSetting, bool orderResultByFieldName) {
            var returnValue = new JObject();

            // The flag is written as the string "true" or "false", not as a JSON boolean.
            returnValue.Add("hasMoreRecords", HasMoreRecords.ToString().ToLower());

            var data = new JArray();
            BusinessDataCollection.ForEach((BusinessData x) => data.Add(x.ToJsonForExternalApi(userSetting, FieldTypes, QueryFields, orderResultByFieldName)));
            returnValue.Add(new JProperty("data", data));

            return returnValue;
        }
        #endregion

        #region Misc
        internal void ParseHasMoreRecords(DataQuery dataQuery) {
            if(BusinessDataCollection.Count == 0) {
                return;
            }

            if(dataQuery.IsPagingQuery == false) {
                return;
            }

            // With RecordsPerPage 10 and 11 records, HasMoreRecords becomes true and the last
            // record is dropped, leaving 10; with 10 or fewer the flag keeps whatever value it
            // already had.
            if(BusinessDataCollection.Count > dataQuery.RecordsPerPage) {
                HasMoreRecords = true;
                BusinessDataCollection.Remove(BusinessDataCollection.Last());
            }
        }
        #endregion
    }
}

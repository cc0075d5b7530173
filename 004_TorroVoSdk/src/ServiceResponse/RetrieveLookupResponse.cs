/*
 * Extends a business data collection response with what a lookup picker uses. It holds the
 * selectable views and the selected view's Id, the business object choices as string pairs and the
 * selected name, the view's columns, and a flag that locks the view selector.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class RetrieveLookupResponse : BusinessDataCollectionResponse
    {
        public RetrieveLookupResponse()
        {
            // The three lists start empty so callers can add to them at once.
            Views = new List<TorroVo.Sdk.SystemEntities.PublishedDataView>();
            BusinessObjects = new List<Tuple<string, string>>();
            DataViewColumns = new List<PublishedDataViewColumn>();

        }

        [DataMember]
        public List<TorroVo.Sdk.SystemEntities.PublishedDataView> Views { get; set; }
        [DataMember]
        public Guid SelectedViewId { get; set; }

        [DataMember]
        public List<Tuple<string, string>> BusinessObjects { get; set; }
        [DataMember]
        public string SelectedBusinessObjectName { get; set; }
        [DataMember]
        public List<PublishedDataViewColumn> DataViewColumns { get; set; }
        [DataMember]
        public bool LockViewSelector { get; set; }
    }
}

/*
 * Typed list of BusinessData items tagged with a BusinessObjectName. Under CollectionDataContract,
 * DataContractSerializer writes only the items, so BusinessObjectName is not part of that output.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities
{
    [CollectionDataContract]
    public class BusinessDataCollection : List<BusinessData>
    {
        #region Constructor

        public BusinessDataCollection()
        {
            //for deserializer
        }

        public BusinessDataCollection(List<BusinessData> collection)
        {
            // The list passed in is copied item by item into this collection; List.AddRange throws
            // ArgumentNullException if it is null.
            this.AddRange(collection);
        }

        #endregion

        #region Property

        public string BusinessObjectName { get; set; }

        #endregion
    }
}

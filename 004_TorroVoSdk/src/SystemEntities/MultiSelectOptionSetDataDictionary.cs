/*
 * Maps names to MultiSelectOptionSetDataCollection lists through NameValueDictionary. It is marked
 * both Serializable and CollectionDataContract and adds nothing beyond its constructor.
 */
using LorvoVia.Foundation.SystemEntities;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [CollectionDataContract]
    public class MultiSelectOptionSetDataDictionary : NameValueDictionary<MultiSelectOptionSetDataCollection>
    {
        #region Constructor
        
        public MultiSelectOptionSetDataDictionary()
        {
            //for deserializer
        }
        #endregion
    }
}

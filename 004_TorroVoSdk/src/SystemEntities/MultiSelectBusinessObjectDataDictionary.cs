/*
 * Maps names to MultiSelectBusinessObjectDataCollection lists through NameValueDictionary. It is
 * marked both Serializable and CollectionDataContract and adds no behaviour of its own.
 */
using LorvoVia.Foundation.SystemEntities;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [CollectionDataContract]
    public class MultiSelectBusinessObjectDataDictionary : NameValueDictionary<MultiSelectBusinessObjectDataCollection>
    {
        #region Constructor
        
        public MultiSelectBusinessObjectDataDictionary()
        {
            //for deserializer
        }

        #endregion
    }
}

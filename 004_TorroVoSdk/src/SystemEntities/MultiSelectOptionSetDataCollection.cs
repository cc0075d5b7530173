/*
 * Typed list of MultiSelectOptionSetData items, which DataContractSerializer handles as a bare
 * collection.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [CollectionDataContract]
    public class MultiSelectOptionSetDataCollection : List<MultiSelectOptionSetData>
    {
        #region Constructor
        
        public MultiSelectOptionSetDataCollection()
        {
            //for deserializer
        }

        #endregion
    }
}

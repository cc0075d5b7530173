/*
 * Typed list of MultiSelectBusinessObjectData items, which DataContractSerializer handles as a
 * bare collection with no other members.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [CollectionDataContract]
    public class MultiSelectBusinessObjectDataCollection : List<MultiSelectBusinessObjectData>
    {
        #region Constructor
        
        public MultiSelectBusinessObjectDataCollection()
        {
            //for deserializer
        }

        #endregion
    }
}

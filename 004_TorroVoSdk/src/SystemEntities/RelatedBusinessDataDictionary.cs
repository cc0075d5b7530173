/*
 * Plain Dictionary subclass, marked Serializable, that maps string keys to BusinessDataCollection
 * lists.
 */
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    public class RelatedBusinessDataDictionary : Dictionary<string, BusinessDataCollection>
    {

        public RelatedBusinessDataDictionary()
        {

        }

    }
}

/*
 * Maps a Guid key to a MultiOptionAnswerCollection, with no added behavior.
 */
using System;
using System.Collections.Generic;
 

namespace TorroVo.Sdk.SystemEntities
{
    public class  MultiOptionAnswerDictionary : Dictionary<Guid,MultiOptionAnswerCollection> 
    { 
    }

}

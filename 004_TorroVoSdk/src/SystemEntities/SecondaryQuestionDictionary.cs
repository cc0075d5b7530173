using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// A secondary question dictionary.
    /// </summary>
    public class SecondaryQuestionDictionary : Dictionary<Guid, SecondaryQuestionCollection>
    {
    }
}

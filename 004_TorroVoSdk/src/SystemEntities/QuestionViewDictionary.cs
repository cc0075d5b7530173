using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// A duplicate of GuidValueDictionary required for serialization.
    /// </summary>
    public class QuestionViewDictionary : Dictionary<Guid, QuestionViewCollection>
    {
    }
}

using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// A question view collection.
    /// </summary>
    public class QuestionViewCollection : List<QuestionView>
    {
    }
}

using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// A secondary question collection.
    /// </summary>
    public class SecondaryQuestionCollection : List<SecondaryQuestion>
    {
    }
}

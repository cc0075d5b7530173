using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// A table question cell collection.
    /// </summary>
    public class TableQuestionCellCollection : List<TableQuestionCell>
    {
    }
}

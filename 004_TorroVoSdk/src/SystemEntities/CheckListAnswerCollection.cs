/*
 * A plain list of CheckListAnswer items with no added behavior.
 */
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    public class CheckListAnswerCollection : List<CheckListAnswer>
    {     
    }
}

/*
 * Named list type for LinkedDataDisplay items, with no added members.
 */
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    public class LinkedDataDisplayCollection : List<LinkedDataDisplay>
    {
    }
}

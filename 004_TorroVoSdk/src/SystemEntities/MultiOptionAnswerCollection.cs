/*
 * A plain list of MultiOptionAnswer items with no added behavior.
 */
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    public class MultiOptionAnswerCollection : List<MultiOptionAnswer>
    {       
    }
}

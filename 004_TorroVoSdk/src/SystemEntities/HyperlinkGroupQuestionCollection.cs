/*
 * Named types for a list of hyperlink group items and a Guid-keyed dictionary of such lists.
 */
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    public class HyperlinkGroupQuestionItemCollection : List<HyperlinkGroupQuestionItem>
    {
    }

    public class HyperlinkGroupQuestionItemDictionary : Dictionary<Guid, HyperlinkGroupQuestionItemCollection>
    {
    }
}

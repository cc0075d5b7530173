/*
 * Named types for a list of DocumentPickListValue items and a Guid-keyed dictionary of such lists.
 */
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    public class PickListValueCollection : List<DocumentPickListValue>
    {
    }
    public class PickListValueDictionary : Dictionary<Guid, PickListValueCollection>
    {
    }
}

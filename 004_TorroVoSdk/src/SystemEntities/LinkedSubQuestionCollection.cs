/*
 * Named types for a list of LinkedSubQuestion items and a Guid-keyed dictionary of such lists.
 */
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    public class LinkedSubQuestionCollection : List<LinkedSubQuestion>
    {

    }

    public class LinkedSubQuestionDictionary : Dictionary<Guid, LinkedSubQuestionCollection>
    {

    }
}

/*
 * Named types for a list of PrimaryQuestion items and a Guid-keyed dictionary of such lists.
 */
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    public class PrimaryQuestionCollection : List<PrimaryQuestion>
    {
    }

    public class PrimaryQuestionDictionary : Dictionary<Guid, PrimaryQuestionCollection>
    {
    }
}

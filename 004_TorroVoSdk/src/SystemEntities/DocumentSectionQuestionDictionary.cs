/*
 * Groups section question lists under a Guid key; marked serializable.
 */
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable()]
    public class DocumentSectionQuestionDictionary : Dictionary<Guid, DocumentSectionQuestionCollection>
    {
    }
}

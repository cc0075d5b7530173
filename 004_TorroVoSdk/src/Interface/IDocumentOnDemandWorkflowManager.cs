/*
 * Declares one lookup returning string and id pairs for a document.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentOnDemandWorkflowManager
    {
        List<Tuple<string, Guid>> Get(Guid documentId);
    }
}

/*
 * Declares one lookup returning a document's script files.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentScriptFileManager
    {
        List<DocumentScriptFile> GetByDocument(Guid documentId);
    }
}

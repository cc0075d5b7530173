/*
 * Declares lookups of print templates by document or id, and of the template id for the current
 * application, which can be null.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentPrintTemplateManager
    {
        List<DocumentPrintTemplate> GetByDocument(Guid documentId);
        Guid? GetIdByDocumentForCurrentApplication(Guid documentId);
        DocumentPrintTemplate Get(Guid templateId);
    }
}

/*
 * Declares access to documents and their localized names, plus publishing at several scopes: all
 * changes, everything, or the sections, identifiers, print settings or rules of one document.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentManager
    {
        List<Document> GetAll();
        Document Get(Guid documentId, bool printing = false, bool ignoreMissingData = false);
        string GetLocalizedName(Guid id);
        void PublishChanges();
        void Publish();
        void PublishSections(Guid documentId);
        void PublishDocumentIdentifiers(Guid documentId);
        void PublishDocumentSectionPrintSettings(Guid documentId);
        void PublishRules(Guid documentId);
    }
}

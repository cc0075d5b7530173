/*
 * Supplies Word add-in data as a hierarchy: documents, then the sections of one document, then the
 * questions of one section, plus mail merge templates for an optional user.
 */
using TorroVo.Sdk.SystemEntities.WordAddIn;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IWordAddinDataManager
    {
        List<Document> RetrieveWordAddInDocuments();

        List<DocumentSection> RetrieveWordAddInDocumentSections(Guid documentId);

        List<DocumentSectionQuestion> RetrieveWordAddInDocumentSectionQuestions(Guid sectionId);

        List<MailMergeTemplate> RetrieveWordAddInMailMerge(Guid? userId);
    }
}

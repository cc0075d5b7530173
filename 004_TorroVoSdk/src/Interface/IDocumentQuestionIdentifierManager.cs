/*
 * Declares lookups of document question identifiers, plain or with extended data, by id, by list
 * or by document, plus updating one and JSON output. The GetWithExtendedData and
 * GetWithExtendedDataByDocument overloads differ in three ways. Some take ids and others take
 * identifier objects. Some are scoped to a document. Some ask for section hierarchy names.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentQuestionIdentifierManager
    {
        QuestionIdentifierExtendedData GetWithExtendedData(Guid questionIdentifierId);
        List<QuestionIdentifierExtendedData> GetWithExtendedData(List<Guid> identifierIds);
        /// <summary>
        /// Adds the getSectionHierarchyName flag to the id-list overload above.
        /// </summary>
        List<QuestionIdentifierExtendedData> GetWithExtendedData(List<Guid> identifierIds, bool getSectionHierarchyName);
        List<QuestionIdentifierExtendedData> GetWithExtendedData(List<DocumentQuestionIdentifier> identifiers);
        /// <summary>
        /// Unlike the other by-document overloads, returns a dictionary keyed by Guid rather than a
        /// list.
        /// </summary>
        Dictionary<Guid, QuestionIdentifierExtendedData> GetWithExtendedDataByDocument(Guid documentId, bool getSectionHierarchyName);
        List<QuestionIdentifierExtendedData> GetWithExtendedDataByDocument(Guid documentId, List<DocumentQuestionIdentifier> identifiers);
        List<QuestionIdentifierExtendedData> GetWithExtendedDataByDocument(Guid documentId);
        List<QuestionIdentifierExtendedData> GetWithExtendedDataByDocument(Guid documentId, List<DocumentQuestionIdentifier> questionIdentifier, bool getSectionHierarchyName);
        List<DocumentQuestionIdentifier> GetByDocument(Guid documentId);
        List<DocumentQuestionIdentifier> Get(List<Guid> ids);
        DocumentQuestionIdentifier Get(Guid questionIdentifierId);
        /// <summary>
        /// Returns the plain identifiers of a document keyed by Guid, without extended data.
        /// </summary>
        Dictionary<Guid, DocumentQuestionIdentifier> GetDictionaryByDocument(Guid documentId);
        void Update(DocumentQuestionIdentifierRecord questionIdentifier);
        string GetJson(Guid documentId);
        Dictionary<Guid, string> GetJson();
    }
}

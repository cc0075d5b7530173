/*
 * Declares the question data that document rules draw on. It provides option items listing a
 * document's question identifiers under various filters, question and answer lookups, pick list
 * and choice options, and question display objects. Many of its methods take a document id and
 * return option group items.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentRuleDataManager
    {
        string GetDocumentSectionQuestionIdentifier(DocumentQuestionIdentifier questionIdentifier);
        List<OptionGroupServiceItem> GetDocumentSectionQuestionsListItems(Guid documentId);
        List<QuestionData> GetDocumentQuestionsData(Guid documentId);
        List<OptionGroupServiceItem> GetDocumentQuestionIdentifiersListItems(Guid documentId);
        /// <summary>
        /// Adds a list of excluded question types, and the next overload also takes excluded parent
        /// question types.
        /// </summary>
        List<OptionGroupServiceItem> GetDocumentQuestionIdentifiersListItems(Guid documentId, List<QuestionType> excludedQuestionTypes);
        List<OptionGroupServiceItem> GetDocumentQuestionIdentifiersListItems(Guid documentId, List<QuestionType> excludedQuestionTypes, List<QuestionType> excludedParentQuestionTypes);
        List<OptionGroupServiceItem> GetDocumentQuestionIdentifiersListItemsForCondition(Guid documentId);
        /// <summary>
        /// Narrows the listing by rule and placeholder, with allowPicklist as an extra flag.
        /// </summary>
        List<OptionGroupServiceItem> GetDocumentQuestionIdentifiersListItemsByPlaceholder(Guid documentId, Guid documentRuleId, Guid placeholderId, bool allowPicklist);
        /// <summary>
        /// Filters by formula data type, with the retrieveCastableTypes flag as an extra switch.
        /// </summary>
        List<OptionGroupServiceItem> GetDocumentQuestionIdentifiersListItemsByDataType(Guid documentId, FormulaDataType dataType, bool retrieveCastableTypes);
        List<OptionGroupServiceItem> GetDocumentQuestionIdentifiersListItemsByQuestionIdentifier(Guid documentId, Guid questionIdentifierId);
        QuestionCatalogue GetQuestionByQuestionIdentifierId(Guid questionIdentifierId);
        List<MultiOptionAnswer> GetMultiOptionAnswersForQuestion(Guid questionId);
        MultiOptionAnswer GetChoiceListOptionById(Guid optionId);
        /// <summary>
        /// Returns the options of a question identifier as string keys and values.
        /// </summary>
        Dictionary<string, string> GetQuestionOptionList(Guid questionIdentifierId);
        Dictionary<Guid, DocumentQuestionIdentifier> GetQuestionIdentifiersByDocId(Guid documentId);
        /// <summary>
        /// Finds a question display in a dictionary keyed by string, or, in the overload below, in
        /// a document display.
        /// </summary>
        QuestionDisplay GetQuestionDisplay(Guid questionIdentifierId, Dictionary<string, QuestionDisplay> questionCollection);
        QuestionDisplay GetQuestionDisplay(Guid questionIdentifierId, DocumentDisplay documentDisplay);
        DocumentPickListValue GetPickListOptionById(Guid picklistOptionId);
    }
}

/*
 * Declares handling of document events tied to rules. It fetches active events for a list of
 * rules, syncs and publishes them, builds script text for change, save and load events, and
 * serialises them to JSON per rule or for all.
 */
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentEventManager
    {
        List<DocumentEvent> GetActiveByRule(List<Guid> ruleIdList);
        void SyncDocumentEvents(DocumentRuleRecord documentRule);
        void PublishDocumentEvents(Guid documentRuleId);
        string GetOnChageEventScript(Guid questionIdentifierId, List<DocumentEvent> documentEventList);
        string GetOnSaveEventScript(List<DocumentEvent> documentEventList);
        string GetOnLoadEventScript(List<DocumentEvent> onLoadEventList, List<DocumentEvent> onChangeEventList, Dictionary<Guid, DocumentQuestionIdentifier> questionIdentifiers);
        string GetJson(Guid ruleId);
        Dictionary<Guid, string> GetJson();
    }
}

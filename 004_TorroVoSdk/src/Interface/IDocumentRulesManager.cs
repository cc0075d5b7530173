/*
 * Declares the central document rules contract, which exposes related managers as properties
 * alongside its own operations. Those operations read rules, execute server rule data, publish and
 * unpublish one or many rules, build script text for a document and produce JSON. Callers reach
 * the step, condition, action, placeholder and event managers through it.
 */
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentRulesManager
    {
        /// <summary>
        /// These properties are getter-only, so callers can read but not replace these managers
        /// through this interface.
        /// </summary>
        IUserSetting UserSetting { get; }
        IFormsMetadataManager FormsMetadataManager { get; }
        IBusinessDataManager BusinessDataManager { get; }
        ISecurityManager SecurityManager { get; }
        IBusinessMetadataManager MetadataManager { get; }
        IWorkflowManager WorkflowManager { get; }
        IFormulaManager FormulaManager { get; }
        IDocumentRelatedEntityManager DocumentRelatedEntityManager { get; }
        IDocumentEventManager DocumentEventManager { get; }
        IDocumentRuleDataManager DocumentRuleDataManager { get; }
        IRulePlaceholderManager RulePlaceholderManager { get; }
        IDocumentRuleActionManager DocumentRuleActionManager { get; }
        IDocumentRuleConditionManager DocumentRuleConditionManager { get; }
        IDocumentRuleStepManager DocumentRuleStepManager { get; }
        IGroupConditionManager GroupConditionManager { get; }
        IRuleActionSetupManager RuleActionSetupManager { get; }

        DocumentRule Get(Guid documentRuleId);
        List<DocumentRule> Get(List<Guid> ruleIds);
        List<DocumentRule> GetByDocument(Guid documentId);
        ServerRuleData Execute(ServerRuleData ruleData);
        DocumentRulesProviderResponse PublishRule(Guid id);
        DocumentRulesProviderResponse UnpublishRule(Guid id);
        DocumentRulesProviderResponse PublishRules(List<Guid> documentRuleIds);
        DocumentRulesProviderResponse UnpublishRules(List<Guid> documentRuleIds);
        /// <summary>
        /// The section id is optional and defaults to null.
        /// </summary>
        string GetScript(Guid documentId, List<Guid> documentSections, List<Guid> identifiers, Guid? sectionId = null);
        string GetJson(Guid documentId);
        Dictionary<Guid, string> GetJson();
        void Publish();
        void PublishEvents(Guid documentRuleId);
    }
}

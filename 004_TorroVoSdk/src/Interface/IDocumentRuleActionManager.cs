/*
 * Declares saving, reading and deleting rule actions, read by rule, step or group condition, with
 * writes returning a rules provider response.
 */
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentRuleActionManager
    {
        DocumentRulesProviderResponse SaveRuleAction(DocumentRuleActionRecord ruleAction, Guid documentId);
        DocumentRuleAction Get(Guid ruleActionId);
        List<DocumentRuleAction> GetByRule(Guid documentRuleId);
        List<DocumentRuleAction> GetByStep(Guid documentRuleId, Guid documentStepId);
        List<DocumentRuleAction> GetByGroupCondition(Guid documentRuleId, Guid groupConditionId);
        DocumentRulesProviderResponse Delete(Guid ruleId, Guid stepId, Guid actionId);
        /// <summary>
        /// Deletes an action under a group condition rather than a step, and also takes a condition
        /// block type as an int.
        /// </summary>
        DocumentRulesProviderResponse Delete(Guid ruleId, Guid groupConditionId, Guid actionId, int conditionBlockType);
    }
}

/*
 * Declares reading rule conditions for one or several group conditions, creating, updating and
 * deleting them with a rules provider response, and finding a condition's data type within a rule.
 */
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentRuleConditionManager
    {
        List<DocumentRuleCondition> GetByGroupCondition(Guid groupConditionId);
        List<DocumentRuleCondition> GetByGroupCondition(List<Guid> groupConditionIdList);
        DocumentRulesProviderResponse Create(DocumentRuleConditionRecord documentRuleCondition, Guid documentRuleId);
        DocumentRulesProviderResponse Update(DocumentRuleConditionRecord documentRuleCondition, Guid documentRuleId);
        DocumentRulesProviderResponse Delete(Guid ruleConditionId, Guid groupConditionId);
        ConditionDataType GetConditionDataType(Guid documentRuleId, DocumentRuleConditionRecord ruleCondition);
        /// <summary>
        /// Same data type lookup as above, but for a stored condition instead of a record.
        /// </summary>
        ConditionDataType GetConditionDataType(Guid documentRuleId, DocumentRuleCondition ruleCondition);
    }
}

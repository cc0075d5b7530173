/*
 * Declares reading rule steps and editing them within a rule: adding a step before or after the
 * current one, moving it up or down, deleting it and renaming it.
 */
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IDocumentRuleStepManager
    {
        DocumentRuleStep Get(Guid ruleStepId);
        List<DocumentRuleStep> GetByRule(Guid documentRuleId);
        DocumentRulesProviderResponse Add(Guid ruleId, Guid currentStepId, bool after);
        DocumentRulesProviderResponse Move(Guid ruleId, Guid currentStepId, bool up);
        DocumentRulesProviderResponse Delete(Guid ruleId, Guid currentStepId);
        DocumentRulesProviderResponse SaveName(Guid currentStepId, string stepName);
    }
}

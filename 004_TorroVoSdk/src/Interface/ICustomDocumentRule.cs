/*
 * Declares a document rule that takes and returns server rule data.
 */
using TorroVo.Sdk;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface ICustomDocumentRule
    {
        ServerRuleData Execute(ServerRuleData ruleData, IDocumentRulesManager rulesManager);
    }
}

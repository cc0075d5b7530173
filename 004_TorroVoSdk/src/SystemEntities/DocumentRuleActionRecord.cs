namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// A record wrapper for a document rule action; values live in the base field dictionary under
    /// the lower-case column names that DocumentRuleAction.SetValue reads.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class DocumentRuleActionRecord : BusinessData
    {
        public const string DatabaseTableName = "documentruleaction";
        public const string DatabasePrimaryKeyName = "documentruleactionid";
        public const string PrimaryFieldName = "name";

        public static string[] GetFieldNames()
        {
            return new string[]{"actionname","conditionblocktypeid","documentpicklistvalueid","documentquestionidentifierid","documentrulegroupconditionid","documentruleid","documentrulestepid","documentsectionid","documentsectionquestionid",DatabasePrimaryKeyName,"emptyanswers","formulaid","inactive","inputvaluetypeid","message","multichoiceanswerid","multiresponseanswerid",PrimaryFieldName,"order","parentruleid","ruleactionsetupid","ruleplaceholderid","script","targetbusinessobjectfieldid","targetdocumentquestionidentifierid","targetruleplaceholderid","titletext","value","workflowid"};
        }

        public DocumentRuleActionRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
    }
}

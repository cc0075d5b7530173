/*
 * Data contract for a form event bound to a script function, with rule, field and order details.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class PublishedDataFormEvent
    {
        [DataMember]
        public Guid? DataFormRuleId { get; set; }

        [DataMember]
        public FormEventType EventType { get; set; }

        [DataMember]
        public string FunctionName { get; set; }

        [DataMember]
        public int? ExecuteOrder { get; set; }

        [DataMember]
        public string BusinessObjectFieldName { get; set; }

        [DataMember]
        public Guid? BusinessObjectFieldId { get; set; }

        [DataMember]
        public string RuleVersion { get; set; }

        /// <summary>
        /// Turns FunctionName into a callable statement, so FunctionName must not be null: "init"
        /// becomes "init();", "init()" becomes "init();", and "init();" is returned unchanged.
        /// </summary>
        public string GetFunctionScript()
        {
            if (!FunctionName.EndsWith(";") && !FunctionName.EndsWith(")"))
            {
                return $"{FunctionName}();";
            }
            if(!FunctionName.EndsWith(";"))
            {
                return $"{FunctionName};";
            }

            return FunctionName;
        }
    }
}

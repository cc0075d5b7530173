/*
 * Holds one checklist option's state and IDs for JSON under the single-letter keys a to f, so
 * every JSON reader or writer must use those keys rather than the property names.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Represents a Checkbox Answer
    /// </summary>
    public class CheckListAnswer
    {

        [JsonProperty("a")]
        public Guid? Id { get; set; }
        [JsonProperty("b")]
        public bool Checked { get; set; }
        [JsonProperty("c")]
        public bool Save { get; set; }
        [JsonProperty("d")]
        public Guid? DocumentAnswerId { get; set; }
        [JsonProperty("e")]
        public Guid? CheckListAnswerId { get; set; }
        [JsonProperty("f")]
        public string CheckListAnswerText { get; set; }

        /// <summary>
        /// OriginalChecked and OriginalSave are internal and ignored by both Json.NET and data
        /// contract serialization, so these serializers never write them.
        /// </summary>
        [IgnoreDataMember]
        [JsonIgnore]
        internal bool OriginalChecked { get; set; }

        [IgnoreDataMember]
        [JsonIgnore]
        internal bool OriginalSave { get; set; }
    }
}

/*
 * Holds one localized string: its id, name and base text, plus translated texts keyed by int.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class Translation
    {

        public Translation()
        {
            TranslationValues = new Dictionary<int, string>();
        }

        [DataMember]
        public Guid LocalizedStringId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string BaseText { get; set; }

        /// <summary>
        /// The constructor sets this to an empty dictionary, so a new instance can take
        /// translations without a null check.
        /// </summary>
        [DataMember]
        public Dictionary<int, string> TranslationValues { get; set; }


    }
}

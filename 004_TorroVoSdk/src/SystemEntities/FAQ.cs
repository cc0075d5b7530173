/*
 * Serializable question-and-answer entry with an id, title, contents, category and integer up and
 * down vote counts, all sent under their property names.
 */
using System.Runtime.Serialization;
using System;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class FAQ
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public String Title { get; set; }

        [DataMember]
        public String Contents { get; set; }

        [DataMember]
        public String Category { get; set; }

        [DataMember]
        public Int32 Upvotes { get; set; }

        [DataMember]
        public Int32 Downvotes { get; set; }

    }
}

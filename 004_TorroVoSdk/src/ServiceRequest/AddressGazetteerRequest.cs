/*
 * Data contract for a paged gazetteer lookup: the page to fetch and search terms keyed by name.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    [DataContract]
    public class AddressGazetteerRequest
    {
        [DataMember]
        public int CurrentPage { get; set; }

        [DataMember]
        public Dictionary<string, string> SearchTerms { get; set; }
    }
}

/*
 * Data contract naming a product, a component type and the component ids to add to it, with flags
 * asking to include child and dependent components as well.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    [DataContract]
    public class AddProductComponentRequest
    {
        [DataMember]
        public Guid ProductId { get; set; }

        [DataMember]
        public ProductComponentType ComponentType { get; set; }

        [DataMember]
        public List<Guid> Components { get; set; }

        [DataMember]
        public bool AddChildComponents { get; set; }

        [DataMember]
        public bool AddDependentComponents { get; set; }
    }
}

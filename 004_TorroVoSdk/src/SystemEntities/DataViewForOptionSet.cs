/*
 * A data-contract summary of a data view, for offering it as an option. It holds the view's id,
 * internal and display names, view type, group, and whether it is the default view.
 */
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Interface;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class DataViewForOptionSet
    {
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string DisplayName { get; set; }
        [DataMember]
        public DataViewType ViewType { get; set; }
        [DataMember]
        public bool DefaultView { get; set; }
        [DataMember]
        public DataViewGroup Group { get; set; }
    }
}

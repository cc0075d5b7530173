using TorroVo.Sdk.Enums;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Contains details for retrieval of Changes Catalog
    /// </summary>
    [DataContract]
    public class ChangesCatalogRequest : CatalogRequestBase
    {
        /// <summary>
        /// Tables For which the changes must be fetched
        /// </summary>
        [DataMember]
        public List<string> BusinessObjectNames { get; set; }

        /// <summary>
        /// Include the favorite Items also in the catalog
        /// </summary>
        [DataMember]
        public bool IncludeFavourite { get; set; }

    }
}

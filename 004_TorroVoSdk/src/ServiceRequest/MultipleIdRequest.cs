using System;
using System.Collections.Generic;
using System.Linq;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Contains multiple ids. Also, if it is in list context menu it is set to true else false
    /// </summary>
    public class MultipleIdRequest
    {
        /// <summary>
        /// Stores List of Ids
        /// </summary>
        public List<Guid> Ids { get; set; }
        /// <summary>
        /// Stores if the request is sent from List Context Menu
        /// </summary>
        public bool IsContextMenu { get; set; }
    }
}

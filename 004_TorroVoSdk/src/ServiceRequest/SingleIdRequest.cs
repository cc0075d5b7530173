using System;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Class containing the required Id
    /// </summary>
    public class SingleIdRequest
    {
        /// <summary>
        /// Id
        /// </summary>
        public Guid Id { get; set; }
    }
}

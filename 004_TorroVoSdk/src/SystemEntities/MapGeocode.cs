/*
 * A data-contract result of geocoding one address. It holds the address id, optional latitude and
 * longitude, and a success flag with a failure reason.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class MapGeocode
    {
        [DataMember]
        public Guid AddressId { get; set; }
        [DataMember]
        public double? Latitude { get; set; }
        [DataMember]
        public double? Longitude { get; set; }
        [DataMember]
        public bool Success { get; set; }
        [DataMember]
        public string FailedReason { get; set; }
    }
}

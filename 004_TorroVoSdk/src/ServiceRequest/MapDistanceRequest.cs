/*
 * Distance request in the SDK's own types: address arrays, transport and measurement enums, and a
 * departure time left null when unset.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using System;

namespace TorroVo.Sdk.ServiceRequest {
    public class MapDistanceRequest {
        public MapAddress[] Origins { get; set; }
        public MapAddress[] Destinations { get; set; }
        public MapsTransportType TransportType { get; set; }
        public DistanceMeasurementType MeasurementType { get; set; }
        public DateTime? DepartureTime { get; set; }
    }
}

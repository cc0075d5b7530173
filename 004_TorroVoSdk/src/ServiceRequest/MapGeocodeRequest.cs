/*
 * Wraps the array of addresses to geocode in one call.
 */
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.ServiceRequest {
    public class MapGeocodeRequest {
        public MapAddress[] Addresses { get; set; }
    }
}

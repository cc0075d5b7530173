/*
 * A data-contract postal address with an id and coordinates. It is split into street, village or
 * district, town or city, county, country and postcode. Latitude and Longitude are plain doubles,
 * so an address without coordinates reads as 0, 0.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class MapAddress
    {
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public string StreetAddress { get; set; }
        [DataMember]
        public string VillageOrDistrict { get; set; }
        [DataMember]
        public string TownOrCity { get; set; }
        [DataMember]
        public string County { get; set; }
        [DataMember]
        public string Country { get; set; }
        [DataMember]
        public string Postcode { get; set; }
        [DataMember]
        public double Longitude { get; set; }
        [DataMember]
        public double Latitude { get; set; }
    }
}

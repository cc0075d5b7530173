/*
 * The result of a distance lookup between an origin id and a destination id. It holds an optional
 * distance and duration, their unit and transport mode, and a not-found flag with a reason. Three
 * read-only properties format these values for display. IgnoreDataMember keeps those properties
 * out of the contract, so only the raw values are serialized.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class MapDistance
    {
        [DataMember]
        public Guid OriginId { get; set; }
        [DataMember]
        public Guid DestinationId { get; set; }
        [DataMember]
        public double? Distance { get; set; }
        [DataMember]
        public double? Duration { get; set; }
        [DataMember]
        public DistanceMeasurementType MeasurementType { get; set; }
        [DataMember]
        public MapsTransportType TransportType { get; set; }
        [DataMember]
        public bool ResultNotFound { get; set; }
        [DataMember]
        public string ResultNotFoundReason { get; set; }
        [IgnoreDataMember]
        public string DistanceString
        {
            get
            {
                // A missing distance gives an empty string. Otherwise the number is followed by
                // "kms" when MeasurementType is Kilometres, and by "miles" for any other value,
                // for example "12.5 kms".
                if (!Distance.HasValue)
                {
                    return "";
                }

                var measurementType = this.MeasurementType == DistanceMeasurementType.Kilometres ? "kms" : "miles";
                return $"{Distance} {measurementType}";
            }
        }

        [IgnoreDataMember]
        public string DurationString
        {
            get
            {
                if (!Duration.HasValue)
                {
                    return "";
                }

                // Duration is read as minutes. Only the Hours and Minutes parts are shown, so days
                // and seconds drop out. For example, 75 gives "1 hours 15 minutes", 45 gives "45
                // minutes", and 1500 (one day and one hour) gives "1 hours 0 minutes".
                var timespan = TimeSpan.FromMinutes(Duration.Value);
                
                if (timespan.Hours == 0)
                {
                    return $"{timespan.Minutes} minutes";
                }
                
                return $"{timespan.Hours} hours {timespan.Minutes} minutes";
            }
        }


        [IgnoreDataMember]
        public string TransportTypeString
        {
            get
            {
                // Any transport type not listed here gives an empty string.
                switch (TransportType)
                {
                    case MapsTransportType.Cycling:
                        return "Cycling";
                    case MapsTransportType.Walking:
                        return "Walking";
                    case MapsTransportType.Driving:
                        return "Driving";
                    default:
                        return string.Empty;
                }
            }
        }
    }
}

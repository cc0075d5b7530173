/*
 * Holds one user's clinic diary choices: a clinic team, a home-visit flag, a location id kept as a
 * string, and the ids of the rooms and health professionals chosen.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class UserClinicDiaryPreference
    {
        [DataMember]
        public Guid ClinicTeamId { get; set; }

        [DataMember]
        public bool HomeVisit { get; set; }

        [DataMember]
        public string LocationId { get; set; }

        [DataMember]
        public List<Guid> ClinicRoomIds { get; set; }

        [DataMember]
        public List<Guid> HealthProfessionalIds { get; set; }

        /// <summary>
        /// Both lists start empty, not null, when the object is built with new.
        /// </summary>
        public UserClinicDiaryPreference()
        {
            ClinicRoomIds = new List<Guid>();
            HealthProfessionalIds = new List<Guid>();
        }

    }
}

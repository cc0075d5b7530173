/*
 * Holds a user's diary choice of one team, given by id and name, together with the ids of the
 * chosen team members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class UserDiaryPreference
    {
        [DataMember]
        public Guid TeamId { get; set; }

        [DataMember]
        public string TeamName { get; set; }

        [DataMember]
        public List<Guid> TeamMemberIds { get; set; }

        /// <summary>
        /// TeamMemberIds starts as an empty list when the object is built with new.
        /// </summary>
        public UserDiaryPreference()
        {
            TeamMemberIds = new List<Guid>();
        }
    }
}

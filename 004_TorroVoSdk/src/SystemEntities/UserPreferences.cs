/*
 * Groups a user's clinic diary, diary and scheduling preferences into one data contract; with no
 * constructor, each part stays null until it is set.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class UserPreferences
    {
        [DataMember]
        public UserClinicDiaryPreference UserClinicDiaryPreference { get; set; }

        [DataMember]
        public UserDiaryPreference UserDiaryPreference { get; set; }

        [DataMember]
        public UserSchedulingPreference UserSchedulingPreference { get; set; }
    }
}

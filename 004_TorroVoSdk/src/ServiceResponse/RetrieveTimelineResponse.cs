/*
 * Carries timeline entries, a string-to-string map of business objects and a more-records flag,
 * with no data contract attributes.
 */
using TorroVo.Sdk.SystemEntities;
using System.Collections.Generic;

namespace TorroVo.Sdk.ServiceResponse
{
    public class RetrieveTimelineResponse : BaseServiceResponse
    {
        /// <summary>
        /// Both collections start empty so callers can add entries without null checks.
        /// </summary>
        public RetrieveTimelineResponse()
        {
            TimelineCollection = new List<TimelineDisplayData>();
            BusinessObjectCollection = new Dictionary<string, string>();
        }

        public List<TimelineDisplayData> TimelineCollection { get; set; }

        public Dictionary<string, string> BusinessObjectCollection { get; set; }
        public bool HasMoreRecords { get; set; }


    }
}

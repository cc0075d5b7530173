/*
 * Collects one update result per record in a list that starts empty, and counts successes and
 * failures by each item's HasErrors flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class UpdateMultipleResponse : BaseServiceResponse
    {
        public UpdateMultipleResponse()
        {
            UpdateResponses = new List<UpdateResponse>();
        }

        [DataMember]
        public List<UpdateResponse> UpdateResponses { get; set; }

        public int GetSuccessCount()
        {
            if (UpdateResponses == null)
                return 0;

            // Each item falls in exactly one of the two counts. For four results where two have
            // errors, this returns 2 and GetErrorCount returns 2.
            return UpdateResponses.Where(x => !x.HasErrors).Count();
        }

        public int GetErrorCount()
        {
            if (UpdateResponses == null)
                return 0;

            return UpdateResponses.Where(x => x.HasErrors).Count();
        }
    }
}

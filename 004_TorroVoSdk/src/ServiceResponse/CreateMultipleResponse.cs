/*
 * Collects one create result per record in a list that starts empty, and counts successes and
 * failures by each item's HasErrors flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class CreateMultipleResponse : BaseServiceResponse
    {
        public CreateMultipleResponse()
        {
            CreateResponses = new List<CreateResponse>();
        }

        [DataMember]
        public List<CreateResponse> CreateResponses { get; set; }

        public int GetSuccessCount()
        {
            if (CreateResponses == null)
                return 0;

            // Each item falls in exactly one of the two counts. For three results where one has
            // errors, this returns 2 and GetErrorCount returns 1.
            return CreateResponses.Where(x => !x.HasErrors).Count();
        }

        public int GetErrorCount()
        {
            if (CreateResponses == null)
                return 0;

            return CreateResponses.Where(x => x.HasErrors).Count();
        }
    }
}

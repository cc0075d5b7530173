/*
 * Data contract with three integer limits for a scheduled job run: delay per iteration in
 * milliseconds, maximum requests per run, and maximum run time in seconds.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities
{
    [DataContract]
    public class ScheduleJobLambdaSetting
    {
        [DataMember]
        public int ScheduleJobPerIterationDelayInMilliSeconds { get; set; }
        [DataMember]
        public int ScheduleJobMaxRequestsPerRun { get; set; }
        [DataMember]
        public int ScheduleJobMaxRunTimeInSeconds { get; set; }
    }
}

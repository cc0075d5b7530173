// Stand-in for the AWS.Logger.SeriLog package (AWS.Logger.Core's AWSLoggerConfig), which is not
// available here: only the members the Logger calls.
namespace AWS.Logger
{
    /// <summary>
    /// Target of the CloudWatch sink: the log group and its region.
    /// </summary>
    public class AWSLoggerConfig
    {
        public AWSLoggerConfig(string logGroupName)
        {
            LogGroup = logGroupName;
        }

        public string LogGroup { get; }

        public string Region { get; set; }
    }
}

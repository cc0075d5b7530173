// Stand-in for the AWS.Logger.SeriLog package, which is not available here: the WriteTo.AWSSeriLog
// extension, writing events locally through AWSSink in place of CloudWatch.
using Serilog;
using Serilog.Configuration;
using Serilog.Formatting;
using Serilog.Formatting.Display;

namespace AWS.Logger.SeriLog
{
    public static class AWSLoggerSeriLoggerExtension
    {
        private const string DefaultTemplate = "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}";

        /// <summary>
        /// Adds the CloudWatch sink; without a formatter each event is written as a text line.
        /// </summary>
        public static LoggerConfiguration AWSSeriLog(this LoggerSinkConfiguration loggerConfiguration, AWSLoggerConfig configuration, ITextFormatter textFormatter = null)
        {
            return loggerConfiguration.Sink(new AWSSink(configuration, textFormatter ?? new MessageTemplateTextFormatter(DefaultTemplate, null)));
        }
    }
}

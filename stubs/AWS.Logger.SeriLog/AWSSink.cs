// Stand-in for the AWS.Logger.SeriLog package, which is not available here: instead of sending
// log events to CloudWatch, the sink writes them to a local file per region and log group.
using System;
using System.IO;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting;

namespace AWS.Logger.SeriLog
{
    /// <summary>
    /// Appends each event, rendered by the text formatter, to
    /// CloudWatch/&lt;Region&gt;/&lt;LogGroup&gt;.log under the application folder.
    /// </summary>
    public class AWSSink : ILogEventSink
    {
        private readonly object _sync = new object();
        private readonly ITextFormatter _textFormatter;
        private readonly string _path;

        public AWSSink(AWSLoggerConfig configuration, ITextFormatter textFormatter)
        {
            _textFormatter = textFormatter;
            _path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CloudWatch", configuration.Region ?? "", configuration.LogGroup + ".log");
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
        }

        public void Emit(LogEvent logEvent)
        {
            lock (_sync)
            {
                using (var writer = File.AppendText(_path))
                {
                    _textFormatter.Format(logEvent, writer);
                }
            }
        }
    }
}

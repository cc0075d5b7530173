/*
 * Routes diagnostic messages and exceptions through one static Serilog logger, which the static
 * constructor builds once from environment variables or app settings. The constructor fixes a
 * process-wide default trace level and picks a set of sinks (console, CloudWatch, file, or console
 * plus file) from the configured target. Each Trace method first checks the default level, and,
 * where an ILoggingInfo is passed, that object's own level. It then writes an anonymous object
 * holding the caller's member, file, line and any tenant and user, destructured through the
 * "{@model}" template. The exception overloads also walk the InnerException chain, writing one
 * entry per exception.
 */
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using Serilog;
using System;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using AWS.Logger;
using AWS.Logger.SeriLog;
using LorvoVia.Foundation.Helpers;
using Serilog.Formatting.Compact;

namespace LorvoVia.Foundation.Logging
{
    /// <summary>
    /// Standard wrapper for log tracing
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class Logger
    {
        /// <summary>
        /// Built once in the static constructor and shared by every Trace method; nothing in this
        /// class replaces it afterwards.
        /// </summary>
        private static readonly ILogger _logger;
        /// <summary>
        /// Parsed once at startup; each Trace method tests it against an explicit list of accepted
        /// levels rather than by enum ordering.
        /// </summary>
        private static readonly TraceLevel _defaultLogEventLevel;



        /// <summary>
        /// Runs once, before Logger is first used; if any step here throws, the runtime raises
        /// TypeInitializationException on that use and on every later use of the class.
        /// </summary>
        static Logger()
        {
            //Get log level from env variable or config
            //If not defined, use 'Error'
            var logLevel = GetEnvironmentOrConfigValue("TORROVO_LOGGER_LOGLEVEL", "Logger.LogLevel") ?? TraceLevel.Error.ToString();

            // Parsing ignores case, so "error" and "ERROR" both work; a name that is not a
            // TraceLevel member throws here. When neither source is set, the value is "Error".
            _defaultLogEventLevel = (Enums.TraceLevel)Enum.Parse(typeof(Enums.TraceLevel), logLevel, true);

            // Get log target
            // default is "file"
            var logTarget = GetEnvironmentOrConfigValue("TORROVO_LOGGER_LOGTARGET", "Logger.LogTarget")?.ToLower() ?? "file";

            //here's where we configure our various log targets

            switch (logTarget)
            {
                // Matching here is effectively case-insensitive because the target was
                // lower-cased; a missing target becomes "file", and an unknown one falls to the
                // default branch.
                case "console":
                    // logging to console

                    _logger = new LoggerConfiguration()
                        .MinimumLevel.Debug()
                        .WriteTo.Console(new RenderedCompactJsonFormatter())
                        .Enrich.FromLogContext()
                        .CreateLogger();
                    break;

                // The group name and region come from settings; either one is null when neither
                // the environment variable nor the app setting is present.
                case "cloudwatch":
                    // logging to amazon cloudwatch
                    var logGroupName = GetEnvironmentOrConfigValue("TORROVO_AWS_LOG_GROUP_NAME", "Logger.LogGroupName");
                    var logRegion = GetEnvironmentOrConfigValue(environmentVariable: "TORROVO_AWS_LOG_REGION", appSetting: "Logger.LogRegion");

                    var logConfig = new AWSLoggerConfig(logGroupName)
                    {
                        Region = logRegion
                    };

                    // Version and instance id are attached as properties to every event sent to
                    // CloudWatch, so entries from different builds or machines can be told apart.
                    var version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    // When the metadata lookup returns no instance id, the machine name is used
                    // instead.
                    var instanceId = Amazon.Util.EC2InstanceMetadata.InstanceId ?? Environment.MachineName;

                    _logger = new LoggerConfiguration()
                        .MinimumLevel.Debug()
                        .Enrich.WithProperty("Version", version)
                        .Enrich.WithProperty("InstanceId", instanceId)
                        .WriteTo.AWSSeriLog(logConfig, textFormatter: new RenderedCompactJsonFormatter())
                        .CreateLogger();

                    break;

                // Starts from the file configuration and then sets the minimum to Debug, replacing
                // the Information minimum chosen in GetFileLogger. Every call in this class logs
                // at Information, Warning or Error, so this change does not alter which of its own
                // entries are written.
                case "consoleandfile":
                    _logger = GetFileLogger()
                        .MinimumLevel.Debug()
                        .WriteTo.Console(new RenderedCompactJsonFormatter())
                        .Enrich.FromLogContext()
                        .CreateLogger();
                    break;

                // Keeps GetFileLogger's Information minimum, with its debug-output and
                // rolling-file sinks.
                case "file":
                default:
                    // defaults to file
                    _logger = GetFileLogger()
                        .CreateLogger();
                    break;
            }
        }

        /// <summary>
        /// Gets an environment variable if set, otherwise gets a the app setting
        /// </summary>
        /// <param name="environmentVariable"></param>
        /// <param name="appSetting"></param>
        /// <returns></returns>
        private static string GetEnvironmentOrConfigValue(string environmentVariable, string appSetting)
        {
            // An empty variable counts as unset, so the app setting is consulted. When both are
            // missing, the result is null, and callers supply their own default through "??".
            var value = Environment.GetEnvironmentVariable(environmentVariable);
            if(string.IsNullOrEmpty(value))
                value = ConfigurationManager.AppSettings[appSetting];

            return value;
        }



        /// <summary>
        /// Returns a configuration without calling CreateLogger, so callers can add sinks or change
        /// the minimum level before building the logger.
        /// </summary>
        private static LoggerConfiguration GetFileLogger()
        {
            var logPath = ConfigurationManager.AppSettings["Logger.FilePath"];
            var logRollingInterval = ConfigurationManager.AppSettings["Logger.RollingInterval"];
            // The setting is in megabytes, with 10 as the fallback.
            var logFileSizeLimit = AppSettingsHelper.GetLongValue("Logger.FileSizeLimitMegaBytes", 10);
            // A value of 0 or anything above 1024 is replaced by 10.
            if(logFileSizeLimit == 0 || logFileSizeLimit > 1024)
                logFileSizeLimit = 10;

            // For example, 10 becomes 10 * 1024 * 1024 = 10,485,760 bytes, and 1024 becomes
            // 1,073,741,824 bytes.
            logFileSizeLimit = logFileSizeLimit * 1024 * 1024;  //limit stored value of setting is in MB, convert to bytes

            // The default path is relative, so it resolves against the process's current
            // directory.
            if (string.IsNullOrEmpty(logPath))
                logPath = "TorroVoLogs/log.txt";

            if (string.IsNullOrEmpty(logRollingInterval))
                logRollingInterval = "Day";

            // Parsed case-insensitively against Serilog's RollingInterval, so "day" works; a name
            // outside that enum throws inside the static constructor.
            var rollingInterval = (RollingInterval)Enum.Parse(typeof(RollingInterval), logRollingInterval, true);

            // Because rollOnFileSizeLimit is set, a file that reaches the byte limit is closed and
            // writing continues in a new file before the interval ends. The template prints the
            // timestamp with its offset, a three-letter upper-case level, and the message with its
            // destructured model.
            return new LoggerConfiguration()
                .MinimumLevel.Information()
                .WriteTo.Debug()
                .WriteTo.File(path: logPath,
                              rollingInterval: rollingInterval,
                              rollOnFileSizeLimit: true,
                              fileSizeLimitBytes: logFileSizeLimit,
                              outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}");
        }

        #region MessageTrace  
        /// <summary>
        /// Writes only when the default level is Verbose, Information or Off. Off is in every
        /// accepted list in this class, so it lets entries through rather than silencing them. With
        /// the default of Error, this overload writes nothing.
        /// </summary>
        public static void TraceInfo(string message,
            [CallerMemberName] string memberName = "",
            [CallerLineNumber] int sourceLineNumber = 0,
            [CallerFilePath] string filePath = "")
        {
            if (_defaultLogEventLevel == TraceLevel.Verbose || _defaultLogEventLevel == TraceLevel.Information || _defaultLogEventLevel == TraceLevel.Off)
            {
                // The "{@model}" token makes Serilog destructure the anonymous object into named
                // properties instead of rendering it through ToString.
                _logger.Information(
                    "{@model}",
                    MessageLogData(message, null, null, memberName, sourceLineNumber, filePath));
            }
        }

        /// <summary>
        /// With checkTraceLevel false, the message is written regardless of either level; with it
        /// true, the filtered overload decides.
        /// </summary>
        public static void TraceInfo(string message,
            ILoggingInfo logInfo,
            bool checkTraceLevel,
            [CallerMemberName] string memberName = "",
            [CallerLineNumber] int sourceLineNumber = 0,
            [CallerFilePath] string filePath = "")
        {
            if (checkTraceLevel)
            {
                // The caller information is passed on explicitly, so the entry names the original
                // caller rather than this method. These argument types select the ILoggingInfo
                // overload below.
                TraceInfo(message, logInfo, memberName, sourceLineNumber, filePath);
                return;
            }

            // This path has no level test at all; logInfo may be null, which leaves tenant and
            // user null.
            _logger.Information("{@model}",
                MessageLogData(message,
                    tenantName: logInfo?.TenantName,
                    userFullName: logInfo?.UserFullName,
                    memberName: memberName,
                    sourceLineNumber: sourceLineNumber,
                    filePath: filePath));
        }

        /// <summary>
        /// Writes when either the per-call level or the default level allows it. The per-call level
        /// is compared by enum value after Off is excluded. With logInfo null, "null != Off" is
        /// true but "null &lt;= Verbose" is false, so the default level alone decides.
        /// </summary>
        public static void TraceInfo(string message,
            ILoggingInfo logInfo,
            [CallerMemberName] string memberName = "",
            [CallerLineNumber] int sourceLineNumber = 0,
            [CallerFilePath] string filePath = "")
        {
            if (((logInfo?.TraceLevel != TraceLevel.Off) && (logInfo?.TraceLevel <= TraceLevel.Verbose))
                || (_defaultLogEventLevel == TraceLevel.Verbose || _defaultLogEventLevel == TraceLevel.Information || _defaultLogEventLevel == TraceLevel.Off))
            {
                _logger.Information(
                    "{@model}",
                    MessageLogData(message,
                        tenantName: logInfo?.TenantName,
                        userFullName: logInfo?.UserFullName,
                        memberName: memberName,
                        sourceLineNumber: sourceLineNumber,
                        filePath: filePath
                    ));
            }
        }

        /// <summary>
        /// Writes an "ACCESS:" entry that names the calling member, recording that the member was
        /// reached.
        /// </summary>
        public static void TraceMethodCall(ILoggingInfo logInfo,
            [CallerMemberName] string memberName = "",
            [CallerLineNumber] int sourceLineNumber = 0,
            [CallerFilePath] string filePath = "")
        {
            // The default list here omits Information, so without a per-call level only a default
            // of Verbose or Off enables these entries.
            if (((logInfo?.TraceLevel != TraceLevel.Off) && (logInfo?.TraceLevel <= TraceLevel.Verbose))
                || (_defaultLogEventLevel == TraceLevel.Verbose || _defaultLogEventLevel == TraceLevel.Off))
            {
                _logger.Information(
                    "{@model}",
                    MessageLogData($"ACCESS: {memberName}",
                        tenantName: logInfo?.TenantName,
                        userFullName: logInfo?.UserFullName,
                        memberName: memberName,
                        sourceLineNumber: sourceLineNumber,
                        filePath: filePath
                    ));
            }
        }

        public static void TraceWarning(string message,
            [CallerMemberName] string memberName = "",
            [CallerLineNumber] int sourceLineNumber = 0,
            [CallerFilePath] string filePath = "")
        {
            // Uses an explicit list of levels rather than an ordering, so Error suppresses
            // warnings and only Verbose, Information, Warning or Off pass.
            if (_defaultLogEventLevel == TraceLevel.Verbose || _defaultLogEventLevel == TraceLevel.Information || _defaultLogEventLevel == TraceLevel.Warning || _defaultLogEventLevel == TraceLevel.Off)
            {
                _logger.Warning(
                    "{@model}",
                    MessageLogData(message, null, null, memberName, sourceLineNumber, filePath));
            }
        }

        /// <summary>
        /// The parameter is typed Exception, so the ExceptionLogData overload without ErrorCode is
        /// used even for a TorroVoException.
        /// </summary>
        public static void TraceWarning(Exception exception,
            [CallerMemberName] string memberName = "",
            [CallerLineNumber] int sourceLineNumber = 0,
            [CallerFilePath] string filePath = "")
        {
            // This overload does not walk inner exceptions, so only the outer exception is logged
            // as a warning.
            if (_defaultLogEventLevel == TraceLevel.Verbose || _defaultLogEventLevel == TraceLevel.Information || _defaultLogEventLevel == TraceLevel.Warning || _defaultLogEventLevel == TraceLevel.Off)
            {
                _logger.Warning(
                    "{@model}",
                    ExceptionLogData(
                        exception,
                        tenantName: null,
                        userFullName: null,
                        memberName: memberName,
                        sourceLineNumber: sourceLineNumber,
                        filePath: filePath));
            }
        }

        public static void TraceWarning(string message,
            ILoggingInfo logInfo,
            [CallerMemberName] string memberName = "",
            [CallerLineNumber] int sourceLineNumber = 0,
            [CallerFilePath] string filePath = "")
        {
            // The per-call side passes when the level is not Off and its value is at most
            // Warning's; either side passing is enough.
            if (((logInfo?.TraceLevel != TraceLevel.Off) && (logInfo?.TraceLevel <= TraceLevel.Warning))
                || (_defaultLogEventLevel == TraceLevel.Verbose || _defaultLogEventLevel == TraceLevel.Information || _defaultLogEventLevel == TraceLevel.Warning || _defaultLogEventLevel == TraceLevel.Off))
            {
                _logger.Warning("{@model}", MessageLogData(message,
                     tenantName: logInfo?.TenantName,
                     userFullName: logInfo?.UserFullName,
                     memberName: memberName,
                     sourceLineNumber: sourceLineNumber,
                     filePath: filePath));
            }

        }

        public static void TraceWarning(Exception exception,
            ILoggingInfo logInfo,
            [CallerMemberName] string memberName = "",
            [CallerLineNumber] int sourceLineNumber = 0,
            [CallerFilePath] string filePath = "")
        {
            if (((logInfo?.TraceLevel != TraceLevel.Off) && (logInfo?.TraceLevel <= TraceLevel.Warning))
                || (_defaultLogEventLevel == TraceLevel.Verbose || _defaultLogEventLevel == TraceLevel.Information || _defaultLogEventLevel == TraceLevel.Warning || _defaultLogEventLevel == TraceLevel.Off))
            {
                _logger.Warning(
                    "{@model}",
                    ExceptionLogData(exception,
                         tenantName: logInfo?.TenantName,
                         userFullName: logInfo?.UserFullName,
                         memberName: memberName,
                         sourceLineNumber: sourceLineNumber,
                         filePath: filePath));
            }
        }

        /// <summary>
        /// Error joins the accepted list here, so under the default level of Error these entries
        /// are written while info and warnings are not.
        /// </summary>
        public static void TraceError(string message,
            [CallerMemberName] string memberName = "",
            [CallerLineNumber] int sourceLineNumber = 0,
            [CallerFilePath] string filePath = "")
        {
            if (_defaultLogEventLevel == TraceLevel.Verbose || _defaultLogEventLevel == TraceLevel.Information || _defaultLogEventLevel == TraceLevel.Warning || _defaultLogEventLevel == TraceLevel.Error || _defaultLogEventLevel == TraceLevel.Off)
            {
                _logger.Error(
                    "{@model}",
                    MessageLogData(message,
                        tenantName: null,
                        userFullName: null,
                        memberName: memberName,
                        sourceLineNumber: sourceLineNumber,
                        filePath: filePath));
            }
        }

        /// <summary>
        /// Declared as an extension method, so it can be called as ex.TraceError() as well as
        /// Logger.TraceError(ex).
        /// </summary>
        public static void TraceError(this Exception exception,
            [CallerMemberName] string memberName = "",
            [CallerLineNumber] int sourceLineNumber = 0,
            [CallerFilePath] string filePath = "")
        {
            if (_defaultLogEventLevel == TraceLevel.Verbose || _defaultLogEventLevel == TraceLevel.Information || _defaultLogEventLevel == TraceLevel.Warning || _defaultLogEventLevel == TraceLevel.Error || _defaultLogEventLevel == TraceLevel.Off)
            {
                _logger.Error(
                    "{@model}",
                    ExceptionLogData(exception,
                        tenantName: null,
                        userFullName: null,
                        memberName: memberName,
                        sourceLineNumber: sourceLineNumber,
                        filePath: filePath));
            }

            // The chain is walked even when the level test above fails, and each recursive call
            // repeats the test. A chain of three exceptions therefore gives three entries, all
            // carrying the outer call's member, line and file.
            if (exception.InnerException != null)
            {
                TraceError(exception.InnerException, memberName, sourceLineNumber, filePath);
            }
        }

        public static void TraceError(string message,
            ILoggingInfo logInfo,
            [CallerMemberName] string memberName = "",
            [CallerLineNumber] int sourceLineNumber = 0,
            [CallerFilePath] string filePath = "")
        {
            if (((logInfo?.TraceLevel != TraceLevel.Off) && (logInfo?.TraceLevel <= TraceLevel.Error))
                || (_defaultLogEventLevel == TraceLevel.Verbose || _defaultLogEventLevel == TraceLevel.Information || _defaultLogEventLevel == TraceLevel.Warning || _defaultLogEventLevel == TraceLevel.Error || _defaultLogEventLevel == TraceLevel.Off))
            {
                _logger.Error(
                    "{@model}",
                    MessageLogData(message,
                         tenantName: logInfo?.TenantName,
                         userFullName: logInfo?.UserFullName,
                         memberName: memberName,
                         sourceLineNumber: sourceLineNumber,
                         filePath: filePath));
            }

        }

        /// <summary>
        /// A TorroVoException whose static type at the call site is Exception lands here, not in
        /// the overload below.
        /// </summary>
        public static void TraceError(Exception exception,
            ILoggingInfo logInfo,
            [CallerMemberName] string memberName = "",
            [CallerLineNumber] int sourceLineNumber = 0,
            [CallerFilePath] string filePath = "")
        {
            // Compares the per-call level with Error, using the same null handling as the other
            // ILoggingInfo overloads.
            if (((logInfo?.TraceLevel != TraceLevel.Off) && (logInfo?.TraceLevel <= TraceLevel.Error))
                || (_defaultLogEventLevel == TraceLevel.Verbose || _defaultLogEventLevel == TraceLevel.Information || _defaultLogEventLevel == TraceLevel.Warning || _defaultLogEventLevel == TraceLevel.Error || _defaultLogEventLevel == TraceLevel.Off))
            {
                _logger.Error(
                    "{@model}",
                    ExceptionLogData(exception,
                        tenantName: logInfo?.TenantName,
                        userFullName: logInfo?.UserFullName,
                        memberName: memberName,
                        sourceLineNumber: sourceLineNumber,
                        filePath: filePath
                    ));
            }

            if (exception.InnerException != null)
            {
                // The recursion calls the Exception overload, so an inner TorroVoException is
                // logged without its ErrorCode.
                TraceError(exception.InnerException, logInfo, memberName, sourceLineNumber, filePath);
            }
        }

        /// <summary>
        /// Overload resolution picks this for a TorroVoException so the entry includes
        /// ErrorCode.
        /// </summary>
        public static void TraceError(TorroVoException exception,
            ILoggingInfo logInfo,
            [CallerMemberName] string memberName = "",
            [CallerLineNumber] int sourceLineNumber = 0,
            [CallerFilePath] string filePath = "")
        {
            // Uses the same level rules as the Exception overload above; only the logged data
            // differs.
            if (((logInfo?.TraceLevel != TraceLevel.Off) && (logInfo?.TraceLevel <= TraceLevel.Error))
                || (_defaultLogEventLevel == TraceLevel.Verbose || _defaultLogEventLevel == TraceLevel.Information || _defaultLogEventLevel == TraceLevel.Warning || _defaultLogEventLevel == TraceLevel.Error || _defaultLogEventLevel == TraceLevel.Off))
            {
                // Because exception is statically a TorroVoException here, this call resolves to
                // the ExceptionLogData overload that adds ErrorCode.
                _logger.Error(
                    "{@model}",
                    ExceptionLogData(exception,
                        tenantName: logInfo?.TenantName,
                        userFullName: logInfo?.UserFullName,
                        memberName: memberName,
                        sourceLineNumber: sourceLineNumber,
                        filePath: filePath
                    ));
            }

            if (exception.InnerException != null)
            {
                // InnerException is typed Exception, so the chain continues through the Exception
                // overload above.
                TraceError(exception.InnerException, logInfo, memberName, sourceLineNumber, filePath);
            }
        }

        /// <summary>
        /// Source keeps only the file name; for example, a caller path ending in "Log\FileLog.cs"
        /// gives "FileLog.cs". Type holds the calling member's name, not a type name.
        /// </summary>
        private static object MessageLogData(string message, string tenantName,
            string userFullName,
            string memberName, int sourceLineNumber,
            string filePath)
        {
            return new
            {
                TenantName = tenantName,
                LoggedUser = userFullName,
                Source = Path.GetFileName(filePath),
                Type = memberName,
                Line = sourceLineNumber,
                Message = message
            };
        }

        /// <summary>
        /// Carries the exception's Message and StackTrace in place of a free-text message;
        /// StackTrace is null for an exception that was created but never thrown.
        /// </summary>
        private static object ExceptionLogData(Exception exception, string tenantName, string userFullName,
            string memberName, int sourceLineNumber, string filePath)
        {
            return new
            {
                TenantName = tenantName,
                LoggedUser = userFullName,
                Source = Path.GetFileName(filePath),
                Type = memberName,
                Line = sourceLineNumber,
                ErrorMessage = exception.Message,
                StackTrace = exception.StackTrace
            };
        }

        /// <summary>
        /// Has the same shape with ErrorCode added, so sinks receive an ErrorCode property only for
        /// entries built here.
        /// </summary>
        private static object ExceptionLogData(TorroVoException exception, string tenantName, string userFullName,
            string memberName, int sourceLineNumber, string filePath)
        {
            var x = new
            {
                TenantName = tenantName,
                LoggedUser = userFullName,
                Source = Path.GetFileName(filePath),
                Type = memberName,
                Line = sourceLineNumber,
                ErrorCode = exception.ErrorCode,
                ErrorMessage = exception.Message,
                StackTrace = exception.StackTrace,
            };
            return x;
        }

        #endregion MessageTrace
    }
}

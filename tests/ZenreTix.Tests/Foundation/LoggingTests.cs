/*
 * Checks the Logger static tracing methods, the SerilogTraceListener, FileLog, the StringBuilder
 * trace extensions and TraceManager by writing entries and reading them back. Tests on the shared
 * Logger write to the log files named in the app configuration. Each picks out its own lines by a
 * fresh GUID token, so entries from other tests in the same files do not interfere. The level test
 * copies the configuration with a new level and log path, then runs its tracing in a new AppDomain
 * started with that copy. FileLog tests each use a unique temp folder and delete what they create.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using LorvoVia.Foundation;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Interface;
using LorvoVia.Foundation.Log;
using LorvoVia.Foundation.Logging;
using LorvoVia.Foundation.Trace;
using Xunit;
using TraceLevel = LorvoVia.Foundation.Enums.TraceLevel;

namespace ZenreTix.Tests.Foundation
{
    public class LoggingTests
    {
        // app.config sends the Logger to TorroVoLogs/foundation-tests*.txt at level Verbose.
        private static string[] LoggedLines(string token)
        {
            // Resolved against the current directory; every file matching the pattern is read and
            // split on '\n', and only lines holding the token are kept.
            var folder = Path.GetFullPath("TorroVoLogs");
            return Directory.GetFiles(folder, "foundation-tests*.txt")
                .SelectMany(f => FileHelper.ReadAllText(f).Split('\n'))
                .Where(l => l.Contains(token)).ToArray();
        }

        [Fact]
        public void LoggerFileTargetWritesInfoAndErrorsWithCodeAndInnerException()
        {
            // The "N" format gives 32 hex digits with no dashes.
            var token = Guid.NewGuid().ToString("N");
            // The tenant and user name in the logging info are expected on the error lines: the
            // tenant with the outer exception, the user name with the inner one.
            var info = new LoggingInfo { TraceLevel = TraceLevel.Error, TenantName = "acme", UserFullName = "Ann Lee" };

            Logger.TraceInfo("started " + token);
            // The outer exception carries the code UnableToCreate; the inner exception is expected
            // as its own [ERR] line.
            Logger.TraceError(new TorroVoException("UnableToCreate", "outer " + token, "Tests",
                new InvalidOperationException("inner " + token)), info);

            var lines = LoggedLines(token);
            Assert.Contains(lines, l => l.Contains("[INF]") && l.Contains("started " + token));
            // Assert.Single checks that the outer message is written on exactly one line.
            var outer = Assert.Single(lines, l => l.Contains("outer " + token));
            Assert.Contains("[ERR]", outer);
            Assert.Contains("UnableToCreate", outer);
            Assert.Contains("acme", outer);
            Assert.Contains(lines, l => l.Contains("[ERR]") && l.Contains("inner " + token) && l.Contains("Ann Lee"));
        }

        // Traces every kind of entry, with and without a null logging info, in a domain whose
        // configuration sets the global level.
        private static void TraceEveryKind()
        {
            // Nine entries: two info, three warning and four error; the word before the first
            // space in each text names its kind for the level test.
            Logger.TraceInfo("info plain");
            Logger.TraceInfo("info context", (ILoggingInfo)null);
            Logger.TraceWarning("warning plain");
            Logger.TraceWarning("warning context", (ILoggingInfo)null);
            Logger.TraceWarning(new InvalidOperationException("warning exception"), (ILoggingInfo)null);
            Logger.TraceError("error plain");
            Logger.TraceError("error context", (ILoggingInfo)null);
            Logger.TraceError(new InvalidOperationException("error exception"), (ILoggingInfo)null);
            Logger.TraceError(new TorroVoException("UnableToCreate", "error coded", "Tests"), (ILoggingInfo)null);
        }

        [Theory]
        [InlineData("Information", "info,warning,error")]
        [InlineData("Warning", "warning,error")]
        [InlineData("Error", "error")]
        public void GlobalLevelWritesEntriesOfThatLevelAndAbove(string level, string expectedKinds)
        {
            // The folder must exist here, because the copied configuration is written into it
            // before the new domain starts.
            var folder = NewLogFolder(out var fileName);
            Directory.CreateDirectory(folder);
            var setup = AppDomain.CurrentDomain.SetupInformation;
            var config = Path.Combine(folder, "level.config");
            // The copy differs from the test configuration only in the level value and the log
            // path, both replaced as plain text. The search strings must match the configuration
            // file exactly, or the copy keeps Verbose and the shared path.
            File.WriteAllText(config, File.ReadAllText(setup.ConfigurationFile)
                .Replace("value=\"Verbose\"", $"value=\"{level}\"")
                .Replace("TorroVoLogs/foundation-tests.txt", Path.Combine(folder, "log.txt")));
            // The edited setup is passed to CreateDomain, so the new domain starts with the copied
            // configuration.
            setup.ConfigurationFile = config;
            var domain = AppDomain.CreateDomain(fileName, null, setup);
            // DoCallBack runs the static method inside the new domain, and the domain is unloaded
            // even when the callback throws, before the file is read.
            try { domain.DoCallBack(TraceEveryKind); }
            finally { AppDomain.Unload(domain); }

            var text = FileHelper.ReadAllText(Path.Combine(folder, "log.txt"));
            var kinds = new[] { "info plain", "info context", "warning plain", "warning context", "warning exception",
                "error plain", "error context", "error exception", "error coded" };
            // Kinds are matched by their first word. Level Warning therefore expects the seven
            // warning and error entries and neither info entry, in list order.
            Assert.Equal(kinds.Where(k => expectedKinds.Split(',').Contains(k.Split(' ')[0])), kinds.Where(text.Contains));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void TraceSourceOutputThroughSerilogListenerLandsInTheLog()
        {
            var token = Guid.NewGuid().ToString("N");
            // SourceLevels.All lets every event through the source, and clearing Listeners drops
            // the default listener, so only the Serilog listener receives the events.
            var source = new TraceSource("ZenreTixTrace", SourceLevels.All);
            source.Listeners.Clear();
            source.Listeners.Add(new SerilogTraceListener());

            // The {0} placeholder is expected to be filled in, and the source name is expected to
            // appear on the line.
            source.TraceEvent(TraceEventType.Warning, 1, "disk {0} low", token);
            source.TraceEvent(TraceEventType.Error, 2, "failed " + token);
            source.TraceEvent(TraceEventType.Information, 3, "done " + token);

            var lines = LoggedLines(token);
            Assert.Contains(lines, l => l.Contains("[WRN]") && l.Contains($"disk {token} low") && l.Contains("ZenreTixTrace"));
            Assert.Contains(lines, l => l.Contains("[ERR]") && l.Contains("failed " + token));
            Assert.Contains(lines, l => l.Contains("[INF]") && l.Contains("done " + token));
        }

        [Fact]
        public void ListenerFailJoinsDetailAndWriteLineKeepsCategory()
        {
            var token = Guid.NewGuid().ToString("N");
            var listener = new SerilogTraceListener();

            // Fail is expected at error level, with message and detail joined by ". "; WriteLine
            // is expected at information level, keeping its category on the line.
            listener.Fail("Timeout " + token, "retry");
            listener.WriteLine("sql " + token, "Repository");

            var lines = LoggedLines(token);
            Assert.Contains(lines, l => l.Contains("[ERR]") && l.Contains($"Timeout {token}. retry"));
            Assert.Contains(lines, l => l.Contains("[INF]") && l.Contains("sql " + token) && l.Contains("Repository"));
        }

        /// <summary>
        /// Only builds names; the folder is not created, which leaves creating it to CreateLogFile.
        /// </summary>
        private static string NewLogFolder(out string fileName)
        {
            fileName = "Run" + Guid.NewGuid().ToString("N");
            return Path.Combine(Path.GetTempPath(), "zt-" + fileName);
        }

        [Fact]
        public void FileLogWritesEntriesThatReadBackAndAnHtmlCopyOnRelease()
        {
            var folder = NewLogFolder(out var fileName);
            // DisableConsole keeps entries off the console; OnWriteLog is expected to fire for the
            // info entry but not for the warning.
            var log = new FileLog { DisableConsole = true };
            var events = new StringBuilder();
            log.OnWriteLog += (s, e) => events.AppendLine(e.Message);

            // htmlLog asks for an HTML copy, expected in the log file's folder after
            // ReleaseResources.
            Assert.True(log.CreateLogFile(folder, fileName, htmlLog: true));
            log.WriteLog("Imported {0} rows", 12);
            log.WriteWarning("Skipped {0}", "row 3");
            try
            {
                // The wrapped exception is expected to be logged outer message first, then inner.
                try { throw new ArgumentException("bad row"); }
                catch (Exception e) { throw new InvalidOperationException("import failed", e); }
            }
            catch (Exception ex) { log.WriteLog(ex); }
            Assert.True(log.ReleaseResources());

            var text = log.ReadLog();
            // Each entry line is a timestamp, a colon, a tab, the level, a tab and the message,
            // with any format arguments already filled in.
            Assert.Contains(":\tINFO\tImported 12 rows", text);
            Assert.Contains(":\tWARNING\tSkipped row 3", text);
            Assert.True(text.IndexOf("\tERROR\timport failed") < text.IndexOf("\tERROR\tbad row"));
            Assert.True(log.ErrorRaised && log.WarningRaised);
            Assert.Contains("INFO\tImported 12 rows", events.ToString());
            Assert.DoesNotContain("WARNING", events.ToString());

            var dir = Path.GetDirectoryName(log.LogFileName);
            // Exactly one HTML file is expected whose name holds the given file name followed by
            // an underscore.
            var html = FileHelper.ReadAllText(Assert.Single(Directory.GetFiles(dir, "*" + fileName + "_*.htm")));
            Assert.StartsWith("<html><head><title>Log File</title></head><body>", html);
            Assert.Contains("<font color='orange'>[WARNING] Skipped row 3</font>", html);
            Assert.Contains("<font color='red'>[ERROR] ", html);
            foreach (var f in Directory.GetFiles(dir, "*" + fileName + "_*")) File.Delete(f);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void FileLogBeforeCreationOrWithBadFolderWritesNothing()
        {
            // Without CreateLogFile, entries still reach the in-memory HTMLLog builder, but
            // ReadLog returns an empty string.
            var log = new FileLog { DisableConsole = true };
            log.WriteError("lost");
            Assert.Equal(string.Empty, log.ReadLog());
            Assert.Contains("\tERROR\tlost", log.HTMLLog.ToString());

            // GetTempFileName creates a file, so no folder can be made below it. CreateLogFile
            // then returns false and keeps the error text in FileCreateException.
            var file = Path.GetTempFileName();
            Assert.False(log.CreateLogFile(Path.Combine(file, "sub")));
            Assert.False(string.IsNullOrEmpty(log.FileCreateException));
            File.Delete(file);
        }

        [Fact]
        public void FileLogFormatsOnlyWhenArgumentsAreGiven()
        {
            var folder = NewLogFolder(out var fileName);
            var log = new FileLog { DisableConsole = true };
            Assert.True(log.CreateLogFile(folder, fileName));

            // With no arguments the message is written as given, braces and all. With an argument,
            // "{1}" has no second value to fill in, and the entry is expected to be dropped rather
            // than written.
            log.WriteLog("literal {braces}");
            log.WriteLog("needs {1}", "one");

            var text = log.ReadLog();
            Assert.Contains("\tINFO\tliteral {braces}", text);
            Assert.DoesNotContain("needs", text);
            File.Delete(log.LogFileName);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void StringBuilderTraceLinesCarryTimestampAndLevel()
        {
            var trace = new StringBuilder();
            trace.AppendInfo("loaded");
            // messageOnly writes each exception in the chain as its own ERROR line without a
            // timestamp, outer first.
            trace.AppendError(new Exception("outer", new Exception("inner")), messageOnly: true);

            var lines = trace.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            var parts = lines[0].Split('\t');
            Assert.Equal(new[] { "INFO", "loaded" }, parts.Skip(1));
            // The first field is a timestamp ending in a colon; it must parse and lie within a
            // minute of now.
            Assert.True(DateTime.Now - DateTime.Parse(parts[0].TrimEnd(':')) < TimeSpan.FromMinutes(1));
            Assert.Equal(new[] { "ERROR:\touter", "ERROR:\tinner" }, lines.Skip(1));
        }

        [Fact]
        public void TraceManagerCollectsTheExecutionTrace()
        {
            // MessageOnly leaves info lines as bare text and an Off level drops the entry.
            // Warnings and errors get level prefixes, and AppendTrace adds raw text. Lines are
            // joined by NewLine, with none after the last.
            ITraceManager trace = new TraceManager { MessageOnly = true };
            trace.TraceInfo("step 1");
            trace.TraceInfo("hidden", TraceLevel.Off);
            trace.TraceInfo("step 2", TraceLevel.Information);
            trace.TraceWarning("slow");
            trace.TraceError("failed");
            trace.AppendTrace("earlier");

            var nl = Environment.NewLine;
            Assert.Equal($"step 1{nl}step 2{nl}WARNING:\tslow{nl}ERROR:\tfailed{nl}earlier", trace.GetTrace());
            trace.ResetTrace();
            Assert.Equal(string.Empty, trace.GetTrace());
        }
    }
}

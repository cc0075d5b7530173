/*
 * Exercises the SDK's workflow plug-in base class and its plug-in contexts against proxied
 * platform interfaces. CallerFake turns an interface into a transparent proxy that logs each
 * member name called and answers through a function the test supplies. WorkflowContext, Platform
 * and SettingsStore build such proxies over dictionaries and lists, which the tests inspect after
 * the SDK has run. BedDaysPlugin declares attributed input and output properties that go through
 * Execute and GetFields. The context tests check which platform members are reached, the order of
 * the transaction members, and the queries and records that reach the data manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using TorroVo.Sdk.Database;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.Workflow;
using Xunit;

namespace ZenreTix.Tests.Sdk
{
    /// <summary>
    /// The caller's side of an interface the SDK is handed: each call is logged and answered by the
    /// test's function; what it leaves unanswered returns the member's default.
    /// </summary>
    internal sealed class CallerFake<T> : RealProxy where T : class
    {
        /// <summary>
        /// Receives the called member and its arguments. A null answer stands for the member's
        /// default.
        /// </summary>
        private readonly Func<MethodInfo, object[], object> answer;
        /// <summary>
        /// Property reads are logged under their accessor names, such as "get_DbContext", in call
        /// order. The list can be shared with the test through Of.
        /// </summary>
        private readonly List<string> calls;

        /// <summary>
        /// RealProxy is told which type to impersonate, so GetTransparentProxy can later be cast to
        /// T.
        /// </summary>
        private CallerFake(Func<MethodInfo, object[], object> answer, List<string> calls) : base(typeof(T))
        {
            this.answer = answer;
            this.calls = calls;
        }

        public static T Of(Func<MethodInfo, object[], object> answer, List<string> calls = null)
        {
            // When the caller passes no list, a private one is used, so tests that ignore the log
            // need not supply one.
            return (T)new CallerFake<T>(answer, calls ?? new List<string>()).GetTransparentProxy();
        }

        /// <summary>
        /// Every call made on the transparent proxy arrives here as a message.
        /// </summary>
        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            var method = (MethodInfo)call.MethodBase;
            // The name is logged before the answer runs, so a call whose answer throws is still
            // recorded.
            this.calls.Add(method.Name);
            var result = this.answer(method, call.Args);
            // A null returned for a value type could not be unboxed by the caller, so the type's
            // default instance is created instead; for example, an int member gets 0 and a bool
            // member gets false. Void is excluded because it has no instance.
            if (result == null && method.ReturnType.IsValueType && method.ReturnType != typeof(void))
            {
                result = Activator.CreateInstance(method.ReturnType);
            }
            // No out arguments are passed back (null, 0), so ref and out parameters are left
            // untouched for the caller.
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }

    /// <summary>
    /// Admitted is a required input, Discharged an optional one, and Ward a record of "ward" keyed
    /// by "wardid". Days is an output with the default "0", and Note is an output with no default.
    /// </summary>
    [WorkflowPluginInfo("Bed days", "Clinical")]
    public class BedDaysPlugin : WorkflowPlugin
    {
        [WorkflowInputParameter("Admitted on", BusinessObjectFieldType.DateTime, required: true)]
        public DateTime Admitted { get; set; }

        [WorkflowInputParameter("Discharged on", BusinessObjectFieldType.DateTime)]
        public DateTime? Discharged { get; set; }

        [WorkflowInputParameter("Ward", BusinessObjectFieldType.Record, businessObjectName: "ward", primaryKeyName: "wardid")]
        public BusinessData Ward { get; set; }

        /// <summary>
        /// The first test shows that an output with a default is read from the context before
        /// DoWork, so DoWork adds to the stored value instead of starting from zero.
        /// </summary>
        [WorkflowOutputParameter("Bed days", BusinessObjectFieldType.Integer, "0")]
        public int Days { get; set; }

        [WorkflowOutputParameter("Note", BusinessObjectFieldType.Text)]
        public string Note { get; set; }

        /// <summary>
        /// Without a parameter attribute, this property is left out of GetFields and is never
        /// filled by Execute.
        /// </summary>
        public string NotAParameter { get; set; }

        public override void DoWork(IWorkflowExecutionContext executionContext)
        {
            // The test compares the exact trace text, so this date format and the line ending are
            // part of what is checked.
            this.Trace.TraceInfo("Admitted " + this.Admitted.ToString("yyyy-MM-dd"));
            // Without a discharge date, a warning is traced and Days keeps the value read from the
            // context.
            if (this.Discharged == null)
            {
                this.Trace.TraceWarning("Still on the ward");
                return;
            }
            // The cast drops any part day. For example, five days between admission and discharge
            // plus a stored 2 gives 7.
            this.Days += (int)(this.Discharged.Value - this.Admitted).TotalDays;
        }
    }

    public class PluginTests
    {
        /// <summary>
        /// Only the two cache retrievals are overridden, and they throw. The test reads just the
        /// ForceWriterNode flag that the context sets on this object.
        /// </summary>
        private sealed class Database : DatabaseContext
        {
            public override T RetrieveFirstForCache<T>(DataQuery query) => throw new NotImplementedException();
            public override List<T> RetrieveMultipleForCache<T>(DataQuery query) => throw new NotImplementedException();
        }

        /// <summary>
        /// GetField answers from fields by name, and SetField stores into written, where a later
        /// write of the same name overwrites an earlier one. Every other member gets null or its
        /// default.
        /// </summary>
        private static IWorkflowExecutionContext WorkflowContext(Dictionary<string, object> fields, Dictionary<string, object> written)
        {
            return CallerFake<IWorkflowExecutionContext>.Of((method, args) =>
            {
                if (method.Name == "GetField")
                {
                    // A missing name yields null, which is how Discharged becomes null in the
                    // second run of the first test.
                    return fields.TryGetValue((string)args[0], out var value) ? value : null;
                }
                if (method.Name == "SetField")
                {
                    written[(string)args[0]] = args[1];
                }
                return null;
            });
        }

        #region custom workflow activity

        [Fact]
        public void WorkflowPluginReadsInputsWritesOutputsAndTracesItsRun()
        {
            // Days starts at 2 and Note at "stale", so the assertions can tell whether each output
            // was read before the work.
            var fields = new Dictionary<string, object> { ["Admitted"] = new DateTime(2024, 3, 1), ["Discharged"] = new DateTime(2024, 3, 6), ["Days"] = 2, ["Note"] = "stale" };
            var written = new Dictionary<string, object>();
            var plugin = new BedDaysPlugin();

            // Execute reads the inputs and defaulted outputs through GetField, runs DoWork, then
            // writes every output through SetField.
            plugin.Execute(WorkflowContext(fields, written));

            // Days has a default, so it is read before the work adds to it; Note has none and is
            // written back as the plug-in left it.
            Assert.Equal(new Dictionary<string, object> { ["Days"] = 7, ["Note"] = null }, written);
            Assert.Null(plugin.NotAParameter);
            Assert.Equal("Admitted 2024-03-01" + Environment.NewLine, plugin.Trace.GetTrace());

            // The same plug-in and the same written dictionary are reused. The single "Admitted"
            // line in the next trace shows the trace starts afresh on each Execute.
            fields.Remove("Discharged");
            plugin.Execute(WorkflowContext(fields, written));
            Assert.Equal("Admitted 2024-03-01" + Environment.NewLine + "WARNING:\tStill on the ward" + Environment.NewLine, plugin.Trace.GetTrace());
            // The early return leaves Days as read, so 2 is written back.
            Assert.Equal(2, written["Days"]);
        }

        [Fact]
        public void WorkflowPluginDescribesItsParameters()
        {
            // Sorting by FieldName fixes the indexes used below: 0 Admitted, 1 Days, 2 Discharged,
            // 3 Note, 4 Ward.
            var fields = new BedDaysPlugin().GetFields().OrderBy(f => f.FieldName).ToList();

            Assert.Equal(new[] { "Admitted", "Days", "Discharged", "Note", "Ward" }, fields.Select(f => f.FieldName));
            Assert.Equal(new[] { "Admitted on", "Bed days", "Discharged on", "Note", "Ward" }, fields.Select(f => f.Name));
            Assert.Equal(new[] { "Input", "Output", "Input", "Output", "Input" }, fields.Select(f => f.FieldDirection.ToString()));
            Assert.Equal(new[] { true, false, false, false, false }, fields.Select(f => f.Required));
            // FieldType is the property's full CLR type name, and the nullable wrapper is kept.
            Assert.Equal(typeof(DateTime?).FullName, fields[2].FieldType);
            Assert.Equal(0, fields[1].GetDefaultValue<int>());
            // A DateTime input has no table. A Record input takes its table from
            // businessObjectName.
            Assert.Null(fields[0].GetTableName());
            Assert.Equal("ward", fields[4].GetTableName());
            Assert.Equal("wardid", fields[4].PrimaryKeyName);
        }

        /// <summary>A plug-in's own typed record, declared outside the SDK.</summary>
        private sealed class WardRecord
        {
            /// <summary>
            /// GetTableName finds a typed record's table through this constant, even on a class
            /// outside the SDK, as long as FieldType holds its full type name.
            /// </summary>
            public const string DatabaseTableName = "ward";
        }

        [Fact]
        public void FieldDefaultsAreConvertedByFieldTypeAndTypedRecordsNameTheirTable()
        {
            // Defaults are stored as strings and converted by BusinessObjectFieldType, so "true",
            // "2.5" and "2024-05-01" become a bool, a decimal and a DateTime.
            Assert.True(new WorkflowPluginFieldInfo { BusinessObjectFieldType = BusinessObjectFieldType.Boolean, DefaultValue = "true" }.GetDefaultValue<bool>());
            Assert.Equal(2.5m, new WorkflowPluginFieldInfo { BusinessObjectFieldType = BusinessObjectFieldType.Decimal, DefaultValue = "2.5" }.GetDefaultValue<decimal>());
            Assert.Equal(new DateTime(2024, 5, 1), new WorkflowPluginFieldInfo { BusinessObjectFieldType = BusinessObjectFieldType.Date, DefaultValue = "2024-05-01" }.GetDefaultValue<DateTime>());
            Assert.Equal("7", new WorkflowPluginFieldInfo { BusinessObjectFieldType = BusinessObjectFieldType.Text, DefaultValue = "7" }.GetDefaultValue<string>());
            // The conversion follows the field type, not T, so an Integer default asked for as
            // long throws InvalidCastException instead of widening.
            Assert.Throws<InvalidCastException>(() => new WorkflowPluginFieldInfo { BusinessObjectFieldType = BusinessObjectFieldType.Integer, DefaultValue = "7" }.GetDefaultValue<long>());

            var typed = new WorkflowPluginFieldInfo { BusinessObjectFieldType = BusinessObjectFieldType.Record, FieldType = typeof(ScheduledJobSettings).FullName };
            Assert.Equal(ScheduledJobSettings.DatabaseTableName, typed.GetTableName());
            typed.FieldType = typeof(WardRecord).FullName;
            Assert.Equal("ward", typed.GetTableName());
            // A bare class name that is not a full type name gives an empty string, not null.
            typed.FieldType = "WardRecord";
            Assert.Equal("", typed.GetTableName());
        }

        #endregion

        #region plug-in contexts

        /// <summary>
        /// The three manager getters return whatever is passed in, and every other member returns
        /// null or its default. Each read of UserSetting builds a new setting with the culture
        /// "en-GB". All calls are logged in calls, so tests can check the transaction members.
        /// </summary>
        private static IPlatformManager Platform(List<string> calls, IBusinessDataManager data = null, IBusinessMetadataManager metadata = null, DatabaseContext database = null)
        {
            return CallerFake<IPlatformManager>.Of((method, args) =>
            {
                switch (method.Name)
                {
                    case "get_BusinessDataManager": return data;
                    case "get_MetadataManager": return metadata;
                    case "get_DbContext": return database;
                    case "get_UserSetting": return new UserSetting { CultureName = "en-GB" };
                    default: return null;
                }
            }, calls);
        }

        /// <summary>
        /// ExecuteDataQuery stores its query in lastQuery[0], where an array slot lets the lambda
        /// hand the query out. It answers with a single setting "Interval" = "5" and attaches
        /// failure, if one is given, as the response's Exception. Create and Update add their
        /// record to saved in call order.
        /// </summary>
        private static IBusinessDataManager SettingsStore(List<BusinessData> saved, DataQuery[] lastQuery, FaultException failure = null)
        {
            return CallerFake<IBusinessDataManager>.Of((method, args) =>
            {
                switch (method.Name)
                {
                    case "ExecuteDataQuery":
                        lastQuery[0] = (DataQuery)args[0];
                        var interval = new ScheduledJobSettings { Name = "Interval", Value = "5" };
                        // The fixed id lets the test confirm that the later update targets this
                        // record.
                        interval.Id = Guid.Parse("5f0c2d8e-8a4f-4a6b-9a52-3f1d6f0b7c11");
                        return new BusinessDataCollectionResponse { BusinessDataCollection = new List<BusinessData> { interval }, Exception = failure };
                    case "Create":
                        saved.Add((BusinessData)args[0]);
                        return new CreateResponse();
                    case "Update":
                        saved.Add((BusinessData)args[0]);
                        return new UpdateResponse();
                    default:
                        return null;
                }
            });
        }

        [Fact]
        public void ScheduledJobKeepsItsSettingsThroughThePlatform()
        {
            var calls = new List<string>();
            var saved = new List<BusinessData>();
            var query = new DataQuery[1];
            var job = new ScheduledJob();
            job.Id = Guid.NewGuid();
            // Setting Job ties every setting the context reads or writes to job.Id.
            var context = new ScheduledJobContext(Platform(calls, SettingsStore(saved, query))) { Job = job };

            context.BeginTransaction();
            // The lower-case key finds "Interval", so names in the returned settings are matched
            // ignoring case.
            Assert.Equal("5", context.RetrieveSettings()["interval"]);
            context.InsertSetting("Retries", "3");
            // The update goes out with the stored setting's id and the new value only; its Name
            // stays null, as the assertions below show.
            context.UpdateSetting("Interval", "10");
            context.CommitTransaction();

            Assert.Equal("scheduledjobsettings", query[0].TableName);
            // The settings query runs impersonated and has exactly one condition, on the job's id.
            Assert.True(query[0].Impersonate);
            var condition = query[0].Filter.Conditions.Single();
            Assert.Equal("scheduledjobid", condition.Field, ignoreCase: true);
            var created = Assert.IsType<ScheduledJobSettings>(saved[0]);
            Assert.Equal(new object[] { job.Id, "Retries", "3" }, new object[] { created.ScheduledJobId, created.Name, created.Value });
            var updated = Assert.IsType<ScheduledJobSettings>(saved[1]);
            Assert.Equal(new object[] { Guid.Parse("5f0c2d8e-8a4f-4a6b-9a52-3f1d6f0b7c11"), null, "10" }, new object[] { updated.Id, updated.Name, updated.Value });
            // The context's begin and commit reach the platform as BeginTransaction and
            // CommitCacheTransaction, in that order.
            Assert.Equal(new[] { "BeginTransaction", "CommitCacheTransaction" }, calls.Where(c => c.Contains("Transaction")));
        }

        [Fact]
        public void ScheduledJobSettingsRejectUnknownDuplicateOrUnreadableNames()
        {
            var saved = new List<BusinessData>();
            var query = new DataQuery[1];
            var job = new ScheduledJob();
            job.Id = Guid.NewGuid();
            var context = new ScheduledJobContext(Platform(new List<string>(), SettingsStore(saved, query))) { Job = job };

            // "INTERVAL" collides with the stored "Interval", so names are compared ignoring case.
            Assert.Equal("Setting Name already found", Assert.Throws<TorroVoException>(() => context.InsertSetting("INTERVAL", "1")).Message);
            Assert.Equal("Setting Name not found", Assert.Throws<TorroVoException>(() => context.UpdateSetting("Retries", "1")).Message);
            // Neither rejected call sent a record to the store.
            Assert.Empty(saved);
            // A context with neither a data manager nor a Job set throws ArgumentException when
            // asked for settings.
            Assert.Throws<ArgumentException>(() => new ScheduledJobContext(Platform(new List<string>())).RetrieveSettings());

            // The fault on the query response comes back as a TorroVoException that carries the
            // fault's error code.
            var failing = new ScheduledJobContext(Platform(new List<string>(), SettingsStore(saved, query, new FaultException("database offline", "DbError")))) { Job = job };
            var error = Assert.Throws<TorroVoException>(() => failing.RetrieveSettings());
            Assert.Equal("DbError", error.ErrorCode);
        }

        [Fact]
        public void PluginContextTakesManagersFromThePlatformOnceAndKeepsParameters()
        {
            var calls = new List<string>();
            var fromPlatform = CallerFake<IBusinessDataManager>.Of((m, a) => null);
            var context = new PluginContext(Platform(calls, fromPlatform));

            // The first read fetches the manager from the platform, and the assignment that
            // follows is ignored. The single getter call counted below shows the manager is cached
            // after that first read.
            Assert.Same(fromPlatform, context.BusinessDataManager);
            context.BusinessDataManager = CallerFake<IBusinessDataManager>.Of((m, a) => null);
            Assert.Same(fromPlatform, context.BusinessDataManager);
            Assert.Equal(1, calls.Count(c => c == "get_BusinessDataManager"));

            // A manager set before the first read is used instead of the platform's.
            var own = CallerFake<IBusinessMetadataManager>.Of((m, a) => null);
            context.BusinessMetadataManager = own;
            Assert.Same(own, context.BusinessMetadataManager);
            Assert.DoesNotContain("get_MetadataManager", calls);

            var dataViewId = Guid.NewGuid();
            // The constant resolves to the key "DataViewId", so a read by the plain name finds the
            // value.
            context.SetInputParameter(PluginContext.InputParameters_DataViewId, dataViewId);
            Assert.Equal(dataViewId, context.GetInputParameter<Guid>("DataViewId"));
            // An input that was never set reads as the type's default, here null.
            Assert.Null(context.GetInputParameter<string>(PluginContext.InputParameters_DataQuery));
            Assert.Null(context.GetExecutionParameter("mode"));
            context.SetExecutionParameter("mode", "batch");
            // Execution parameter names are matched ignoring case: "MODE" finds "mode".
            Assert.Equal("batch", context.GetExecutionParameter("MODE"));
        }

        [Fact]
        public void WorkflowContextLoadsACreatedRecordOnceAndReportsTheRun()
        {
            // The rule has one step with two actions: Admit with ActionType 1 and no ProcessOrder,
            // and Notify with ProcessOrder 1 and ActionType 4.
            var rule = WorkflowRule.Parse("<WorkflowRule><WorkflowStep Id=\"1\"><ActionsOrConditions>"
                + "<WorkflowActionOrCondition><Action Id=\"11111111-1111-1111-1111-111111111111\" Name=\"Admit\" ActionType=\"1\" /></WorkflowActionOrCondition>"
                + "<WorkflowActionOrCondition ProcessOrder=\"1\"><Action Id=\"22222222-2222-2222-2222-222222222222\" Name=\"Notify\" ActionType=\"4\" /></WorkflowActionOrCondition>"
                + "</ActionsOrConditions></WorkflowStep></WorkflowRule>");
            var admit = rule.GetAction(Guid.Parse("11111111-1111-1111-1111-111111111111"));
            var notify = rule.GetAction(Guid.Parse("22222222-2222-2222-2222-222222222222"));
            var recordId = Guid.NewGuid();
            var queries = new List<DataQuery>();
            // Logs each query and answers with one admission record whose ward is "B". Its "self"
            // field holds a record with the same id, for the field-following check at the end.
            var data = CallerFake<IBusinessDataManager>.Of((method, args) =>
            {
                if (method.Name != "ExecuteDataQuery") return null;
                queries.Add((DataQuery)args[0]);
                var admission = new BusinessData("admission", "admissionid") { ["ward"] = "B" };
                admission.Id = recordId;
                admission["self"] = new BusinessData("admission", "admissionid") { Id = recordId };
                return new BusinessDataCollectionResponse { BusinessDataCollection = new List<BusinessData> { admission } };
            });
            // The object manager returns an empty BusinessObject for any call. The metadata
            // manager hands out that object manager for its BusinessObjectManager getter and the
            // field manager for every other member.
            var objects = CallerFake<IBusinessObjectManager>.Of((method, args) => new BusinessObject());
            var fields = CallerFake<IBusinessObjectFieldManager>.Of((method, args) => null);
            var metadata = CallerFake<IBusinessMetadataManager>.Of((method, args) => method.Name == "get_BusinessObjectManager" ? objects : (object)fields);
            var context = new WorkflowContext(new WorkflowJob(), rule, Platform(new List<string>(), data, metadata));

            // Admit is recorded with the table and id of the record it created; Notify is recorded
            // with no record.
            context.SetExecutedAction(admit, "admission", recordId);
            context.SetExecutedAction(notify);

            // The first read loads the record with one query on its table and key; the second read
            // returns the same instance without another query.
            Assert.Equal("B", context.GetActionResult(admit.Id)["ward"]);
            Assert.Same(context.GetActionResult(admit.Id), context.GetActionResult(admit.Id));
            var query = Assert.Single(queries);
            Assert.Equal("admission", query.TableName);
            Assert.Equal("admissionid", query.Filter.Conditions.Single().Field, ignoreCase: true);
            // An action that created no record has no result. A null action id throws.
            Assert.Null(context.GetActionResult(notify.Id));
            Assert.Throws<ArgumentException>(() => context.GetActionResult(null));

            // The executed rule is serialised and parsed back. The run and both actions are marked
            // executed, and Admit keeps its record id.
            var report = WorkflowRule.Parse(context.GetExecutedWorkflowRule());
            Assert.True(report.Executed);
            Assert.Equal(new[] { true, true }, report.GetActions().Select(a => a.Executed));
            Assert.Equal(recordId, report.GetAction(admit.Id).ExecutedRecordId);

            // A field of a created record not yet loaded: the record is loaded first, then the field followed.
            var fresh = new WorkflowContext(new WorkflowJob(), rule, Platform(new List<string>(), data, metadata));
            fresh.SetExecutedAction(admit, "admission", recordId);
            // Asking for "self" before any load triggers the record load, then returns the record
            // held in that field.
            Assert.Equal(recordId, fresh.GetActionResult(admit.Id, "self").Id);
        }

        [Fact]
        public void CodeHandlerContextRunsTransactionsAndWriterChoiceOnThePlatform()
        {
            var calls = new List<string>();
            var database = new Database();
            // Only a database is given, so transactions and the writer choice can only reach the
            // platform and this context.
            var context = new CodeHandlerContext(Platform(calls, database: database));

            context.BeginTransaction();
            context.RollbackTransaction();
            context.ForceWriterNode(true);

            // A rollback reaches the platform as RollbackCacheTransaction, after BeginTransaction.
            Assert.Equal(new[] { "BeginTransaction", "RollbackCacheTransaction" }, calls.Where(c => c.Contains("Transaction")));
            // ForceWriterNode(true) sets the flag on the platform's DbContext.
            Assert.True(database.ForceWriterNode);
            // The user setting is read through the platform, whose culture is "en-GB".
            Assert.Equal("en-GB", context.UserSetting.CultureName);
        }

        #endregion
    }
}

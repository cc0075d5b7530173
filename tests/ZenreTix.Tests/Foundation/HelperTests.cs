/*
 * Exercises the shared helper layer with xUnit facts and theories: file and function name
 * validation, XML serialization, WCF channel lifecycle checks, proxy settings, text and name
 * dictionaries, dictionary, array and query-string extensions, ordering by a property path given
 * as a string, print colour resolution, progress events and small value helpers. Each test builds
 * its own local inputs and asserts only on returned values or object state, so no test depends on
 * another. The proxy settings test is different: it depends on app settings read by
 * LoadFromConfiguration rather than on values it sets itself. Shipment, IPing and the nested
 * BrokenChannel exist only as fixtures for these tests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using System.Web;
using System.Xml;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Services;
using LorvoVia.Foundation.SystemEntities;
using Xunit;

namespace ZenreTix.Tests.Foundation
{
    /// <summary>
    /// Plain serializable fixture for the XML round trip. The list property checks that collections
    /// survive, and the reference text carries angle brackets so that escaping is exercised.
    /// </summary>
    public class Shipment
    {
        public string Reference { get; set; }
        public DateTime Due { get; set; }
        public List<string> Tags { get; set; }
    }

    /// <summary>
    /// Minimal service contract so that a ChannelFactory can be built without a running service. No
    /// call is ever made through it.
    /// </summary>
    [ServiceContract]
    public interface IPing
    {
        [OperationContract]
        string Ping();
    }

    public class HelperTests
    {
        /// <summary>
        /// Covers case-insensitive extension matching (PDF against .pdf), rejection of a name with
        /// a path separator, rejection of a null name, and a null whitelist that lets any extension
        /// through.
        /// </summary>
        [Theory]
        [InlineData("report.PDF", ".pdf,.docx", true)]
        [InlineData("report.exe", ".pdf,.docx", false)]
        [InlineData("reports/q1.pdf", ".pdf,.docx", false)]
        [InlineData(null, ".pdf,.docx", false)]
        [InlineData("any.exe", null, true)]
        public void FileNamesAreCheckedForBadCharactersAndAgainstTheWhitelist(string name, string extensions, bool valid)
        {
            // The comma list is split into a List. A null list is passed on as null rather than as
            // an empty list, and the last case depends on that.
            Assert.Equal(valid, ValidationHelper.IsValidFileName(name, extensions?.Split(',').ToList()));
        }

        /// <summary>
        /// Dots and underscores are accepted after the first character. A leading digit or a hyphen
        /// anywhere is rejected, and null is invalid.
        /// </summary>
        [Theory]
        [InlineData("Calc.Total_2", true)]
        [InlineData("2Calc", false)]
        [InlineData("Calc-Total", false)]
        [InlineData(null, false)]
        public void FunctionNamesStartWithALetter(string name, bool valid)
        {
            Assert.Equal(valid, ValidationHelper.IsValidFunctionName(name));
        }

        [Fact]
        public void XmlRoundTripWithoutDeclarationOrSchemaNamespaces()
        {
            // The angle brackets in Reference make the round trip prove that the text is escaped
            // and then restored. The Due value must come back exactly.
            var shipment = new Shipment { Reference = "S-1 <fragile>", Due = new DateTime(2024, 2, 29, 8, 0, 0), Tags = new List<string> { "a", "b" } };

            var xml = Serializer.Serialize(shipment);
            // By default Serialize leaves out the XML declaration and the xsi/xsd namespace
            // attributes that XmlSerializer normally adds.
            Assert.DoesNotContain("<?xml", xml);
            Assert.DoesNotContain("xmlns:xsi", xml);
            var back = Serializer.Deserialize<Shipment>(xml);
            Assert.Equal((shipment.Reference, shipment.Due), (back.Reference, back.Due));
            Assert.Equal(shipment.Tags, back.Tags);
            // SerializeUtf8 keeps a declaration stating utf-8. Serialize with stripEncoding false
            // keeps a utf-16 declaration, as expected when writing into a .NET string.
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-8\"?>", Serializer.SerializeUtf8(shipment));
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-16\"?>", Serializer.Serialize(shipment, stripEncoding: false));
        }

        [Fact]
        public void EmptyXmlGivesNullAndMalformedXmlThrows()
        {
            // Empty and null input return null instead of throwing. An unclosed element, however,
            // lets the parser's XmlException through.
            Assert.Null(Serializer.Deserialize<Shipment>(""));
            Assert.Null(Serializer.Deserialize<Shipment>(null));
            Assert.Throws<XmlException>(() => Serializer.Deserialize<Shipment>("<Shipment>"));
        }

        [Fact]
        public void ChannelHelperFollowsTheChannelLifecycle()
        {
            // The factory is only constructed and never opened, so no network traffic happens and
            // it stays in the Created state.
            var factory = new ChannelFactory<IPing>(new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:9/ping"));
            // Only the domain and the user name are read back; the password is not asserted.
            ChannelHelper.SetCredentials(factory, "CORP", "ann", "secret");
            Assert.Equal(("CORP", "ann"), (factory.Credentials.Windows.ClientCredential.Domain, factory.Credentials.Windows.ClientCredential.UserName));

            // A factory in the Created state needs no new initialization but still counts as
            // something to terminate. After closing, both answers swap. Null behaves like a closed
            // channel: initialize yes, terminate no.
            Assert.False(ChannelHelper.ShouldInitializeChannel(factory));
            Assert.True(ChannelHelper.ShouldTerminateChannel(factory));
            ChannelHelper.CloseChannel(factory);
            Assert.Equal(CommunicationState.Closed, factory.State);
            Assert.True(ChannelHelper.ShouldInitializeChannel(factory));
            Assert.False(ChannelHelper.ShouldTerminateChannel(factory));
            Assert.True(ChannelHelper.ShouldInitializeChannel(null));
            Assert.False(ChannelHelper.ShouldTerminateChannel(null));
        }

        /// <summary>
        /// Smallest CommunicationObject that can be opened synchronously and then forced into the
        /// Faulted state. The Begin overrides throw, so only the synchronous Open and Close paths
        /// work.
        /// </summary>
        private sealed class BrokenChannel : System.ServiceModel.Channels.CommunicationObject
        {
            /// <summary>
            /// Exposes the protected Fault method so a test can move the object to Faulted on
            /// demand.
            /// </summary>
            public void Break() => Fault();
            protected override TimeSpan DefaultCloseTimeout => TimeSpan.FromSeconds(1);
            protected override TimeSpan DefaultOpenTimeout => TimeSpan.FromSeconds(1);
            protected override void OnAbort() { }
            protected override void OnClose(TimeSpan timeout) { }
            protected override void OnOpen(TimeSpan timeout) { }
            protected override IAsyncResult OnBeginClose(TimeSpan timeout, AsyncCallback callback, object state) => throw new NotSupportedException();
            protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state) => throw new NotSupportedException();
            protected override void OnEndClose(IAsyncResult result) { }
            protected override void OnEndOpen(IAsyncResult result) { }
        }

        [Fact]
        public void FaultedChannelIsRenewedAndClosedByAborting()
        {
            var channel = new BrokenChannel();
            channel.Open();
            channel.Break();

            // A faulted channel must be both renewed and terminated. The test expects CloseChannel
            // to leave it Closed without throwing, which the test name attributes to aborting.
            Assert.True(ChannelHelper.ShouldInitializeChannel(channel));
            Assert.True(ChannelHelper.ShouldTerminateChannel(channel));
            ChannelHelper.CloseChannel(channel);
            Assert.Equal(CommunicationState.Closed, channel.State);
        }

        [Fact]
        public void ProxySettingsComeFromGlobalAndScopedAppSettings()
        {
            // Reads the unscoped app settings. The expected numbers come from the configuration
            // the test run loads, so editing that configuration changes these assertions.
            var global = ServiceProxySettings.LoadFromConfiguration();
            Assert.Equal(TimeSpan.FromMinutes(2), global.ReceiveTimeout);
            Assert.Equal(TimeSpan.FromMinutes(2), global.SendTimeout);
            Assert.Equal(64, global.MaxDepth);
            Assert.Equal(100, global.MaxConnections);
            Assert.Equal(TransferMode.Buffered, global.TransferMode);

            // A scoped load overrides only what the scope defines (send timeout, depth and
            // transfer mode). For the rest, such as receive timeout and buffer size, it falls back
            // to the global values.
            var reports = ServiceProxySettings.LoadFromConfiguration("Reports");
            Assert.Equal(TimeSpan.FromMinutes(5), reports.SendTimeout);
            Assert.Equal(TimeSpan.FromMinutes(2), reports.ReceiveTimeout);
            Assert.Equal(128, reports.MaxDepth);
            Assert.Equal(TransferMode.Streamed, reports.TransferMode);
            Assert.Equal(global.MaxBufferSize, reports.MaxBufferSize);
        }

        [Fact]
        public void DictionariesLookUpByNameOrGuidAndBuildTheLocalizationScript()
        {
            var texts = new StringTextDictionary { { "Save", "Save" }, { "Confirm", "It's \"done\"" } };
            // Keys are compared ignoring case. Assigning through SAVE replaces the existing Save
            // entry, so the count stays at two and a lookup by save returns Store.
            texts["SAVE"] = "Store";

            Assert.Equal(2, texts.Count);
            Assert.Equal("Store", texts["save"]);
            // A missing key returns null from the indexer instead of throwing
            // KeyNotFoundException.
            Assert.Null(texts["Missing"]);
            Assert.Equal("fallback", texts.GetValueOrDefault("Missing", "fallback"));
            // The script wraps one Add call per entry, in insertion order, inside a ready handler
            // and a timeout. Apostrophes and double quotes in the values are escaped with
            // backslashes so that the JavaScript string literal stays valid.
            Assert.Equal("$(document).ready(function() {window.setTimeout(function () {"
                + "CW.Localization.Add('Save','Store');CW.Localization.Add('Confirm','It\\'s \\\"done\\\"');});});", texts.GetScript());

            var id = new Guid("0d6b7c1e-5f0a-4e3b-8c2d-9a1b2c3d4e5f");
            var names = new GuidTextDictionary { { id, "Ann" } };
            Assert.Equal("Ann", names.GetText(id));
            // A null id gives an empty string. A Guid with no entry gives null, or the fallback
            // when one is passed.
            Assert.Equal(string.Empty, names.GetText(null));
            Assert.Null(names.GetText(Guid.Empty));
            Assert.Equal("n/a", names.GetText(Guid.Empty, "n/a"));
        }

        [Fact]
        public void NameDictionaryKeepsListedKeysIgnoringCaseAndComparesByKey()
        {
            var dict = new NameValueDictionary<int> { { "Alpha", 1 }, { "Beta", 2 }, { "Gamma", 3 } };
            // The keep-list is matched ignoring case. The surviving keys keep their original
            // casing and insertion order.
            dict.RemoveNotInList(new List<string> { "ALPHA", "gamma" });

            Assert.Equal(new[] { "Alpha", "Gamma" }, dict.Keys);
            // Contains on a pair matches by key only: the value 99 differs from the stored 1, yet
            // the pair still counts as present.
            var containsByKey = dict.Contains(new KeyValuePair<string, int>("alpha", 99));
            Assert.True(containsByKey);
            // Remove by pair also ignores the value. Afterwards the indexer returns default(int),
            // which is 0, for the removed key instead of throwing.
            Assert.True(dict.Remove(new KeyValuePair<string, int>("GAMMA", 0)));
            Assert.Equal(0, dict["Gamma"]);
        }

        [Fact]
        public void DictionaryAndArrayExtensionsFallBackToDefaults()
        {
            var lists = new Dictionary<string, List<int>>();
            // GetOrCreate returns the same stored list on the second call, so both adds land in
            // one list.
            lists.GetOrCreate("a").Add(1);
            lists.GetOrCreate("a").Add(2);
            Assert.Equal(new[] { 1, 2 }, lists["a"]);

            IDictionary<string, string> none = null;
            // A null dictionary reference gives the fallback. A missing key with no fallback gives
            // the value type's default.
            Assert.Equal("x", none.GetValueOrDefault("k", "x"));
            Assert.Equal(0, new Dictionary<Guid, int>().GetValueOrDefault(Guid.Empty));

            var items = new[] { "a", "b" };
            // Add returns a new, longer array and leaves the original at two elements. Index 2 and
            // index -1 are both out of range and give null, and Add on a null array gives null.
            Assert.Equal(new[] { "a", "b", "c" }, items.Add("c"));
            Assert.Equal(2, items.Length);
            Assert.Null(items.GetValueOrDefault(2));
            Assert.Null(items.GetValueOrDefault(-1));
            Assert.Null(((string[])null).Add("c"));
        }

        [Fact]
        public void QueryStringValuesAreReadTyped()
        {
            var id = new Guid("3f2504e0-4f89-11d3-9a0c-0305e82c3301");
            // The type value is URL-encoded markup, and tag appears twice. ParseQueryString joins
            // the repeated values with a comma, and QueryStringParameters reports them as one
            // pair.
            var query = HttpUtility.ParseQueryString($"id={id}&type=%3Cb%3EClient%3C/b%3E&parentinactive=Yes&page=3&tag=a&tag=b");

            Assert.Equal(id, query.GetRecordId());
            // GetTypeName HTML-encodes the decoded value, so the markup comes back as entities
            // rather than as tags.
            Assert.Equal("&lt;b&gt;Client&lt;/b&gt;", query.GetTypeName());
            // Yes reads as true here. The next test shows that an unrecognised word such as maybe
            // gives false.
            Assert.True(query.GetIsParentInactive());
            Assert.Equal(3, query.GetValue<int>("page"));
            Assert.Equal(Tuple.Create("tag", "a,b"), query.QueryStringParameters().Last());
        }

        [Fact]
        public void MissingOrInvalidQueryValuesGiveDefaults()
        {
            // An id that is not a Guid and a flag that cannot be read must fall back to defaults
            // rather than throw.
            var query = HttpUtility.ParseQueryString("id=not-a-guid&parentinactive=maybe&due=2024-02-29");

            Assert.Null(query.GetRecordId());
            Assert.Null(query.GetParentRecordId());
            Assert.False(query.GetIsParentInactive());
            // A missing key yields default(T): 0 for int and null for int?. A present value is
            // converted to T; here a date-only string becomes a DateTime at midnight.
            Assert.Equal(0, query.GetValue<int>("page"));
            Assert.Null(query.GetValue<int?>("page"));
            Assert.Equal(new DateTime(2024, 2, 29), query.GetValue<DateTime>("due"));
        }

        public class Client { public string Name { get; set; } }

        public class Visit
        {
            public Client Client { get; set; }
            public int Day { get; set; }
        }

        [Fact]
        public void QueriesOrderByAPropertyPath()
        {
            var visits = new[]
            {
                new Visit { Client = new Client { Name = "Cy" }, Day = 1 },
                new Visit { Client = new Client { Name = "Al" }, Day = 2 },
                new Visit { Client = new Client { Name = "Cy" }, Day = 3 },
            }.AsQueryable();

            // Worked order: ascending by name puts Al (day 2) first, followed by the two Cy rows
            // by day descending, 3 then 1. Reversed, the Cy rows come first by day ascending, 1
            // then 3, and Al (2) comes last.
            Assert.Equal(new[] { 2, 3, 1 }, visits.OrderBy("Client.Name").ThenByDescending("Day").Select(v => v.Day));
            Assert.Equal(new[] { 1, 3, 2 }, visits.OrderByDescending("Client.Name").ThenBy("Day").Select(v => v.Day));
            // Path segments are matched case-sensitively against property names, so a lowercase
            // client is rejected with an ArgumentException or a subclass of it.
            Assert.ThrowsAny<ArgumentException>(() => visits.OrderBy("client.Name"));
        }

        [Fact]
        public void PrintFormatsResolveWordColours()
        {
            var format = new PrintFormatOverride
            {
                FontColor = WordColor.Dark_Blue,
                BackGroundColorCode = "#FFFF00",
                BorderTopFormat = new PrintBorderFormat { BorderColor = WordColor.Red }
            };

            // An enum colour resolves to a hex code without '#'. A colour code string wins, with
            // its leading '#' removed. A format with no colour set gives auto.
            Assert.Equal("002060", format.WordFontColor);
            Assert.Equal("FFFF00", format.WordBackgroundColor);
            Assert.Equal("FF0000", format.BorderTopFormat.WordBorderColor);
            Assert.Equal("auto", new PrintFormatOverride().WordBackgroundColor);
        }

        /// <summary>
        /// Each row checks font, background and border the same way. A non-empty code is used as
        /// given minus '#', an empty code falls back to the enum, and an undefined enum value with
        /// no code gives auto.
        /// </summary>
        [Theory]
        [InlineData(WordColor.Green, "#00ff00", "00ff00")]
        [InlineData(WordColor.Dark_Grey, "", "808080")]
        [InlineData((WordColor)99, null, "auto")]
        public void ColourCodeWinsAndUnknownColoursAreAuto(WordColor colour, string code, string expected)
        {
            var format = new PrintFormatOverride { FontColor = colour, FontColorCode = code, BackGroundColor = colour, BackGroundColorCode = code };
            var border = new PrintBorderFormat { BorderColor = colour, BorderColorCode = code };
            Assert.Equal(new[] { expected, expected, expected }, new[] { format.WordFontColor, format.WordBackgroundColor, border.WordBorderColor });
        }

        [Fact]
        public void ProgressIndicatorRaisesWholePercentages()
        {
            var progress = new ProgressIndicator();
            var seen = new List<int>();
            progress.OnProgress += (s, e) => seen.Add(e.Progress);

            // Processed is set before Total, so nothing is recorded for it. Setting Total to 3
            // then reports 1 of 3.
            progress.Processed = 1;
            progress.Total = 3;
            progress.Processed = 2;
            progress.Processed = 3;

            // Percentages are cut to whole numbers: 1/3 gives 33, 2/3 gives 66 rather than 67, and
            // 3/3 gives 100.
            Assert.Equal(new[] { 33, 66, 100 }, seen);
        }

        public enum Stage
        {
            [Description("In progress")] InProgress,
            Done
        }

        [Fact]
        public void SmallValueHelpers()
        {
            // GetDescription returns the Description attribute text when present, otherwise the
            // member name.
            Assert.Equal("In progress", Stage.InProgress.GetDescription());
            Assert.Equal("Done", Stage.Done.GetDescription());
            // The storage form is the upper-case Guid string with hyphens.
            Assert.Equal("3F2504E0-4F89-11D3-9A0C-0305E82C3301", new Guid("3f2504e0-4f89-11d3-9a0c-0305e82c3301").GetStringValueForStorage());
            Assert.True(Guid.Empty.IsEmpty());
            // GetValueIfTrue keeps true and turns both false and null into null.
            Assert.Equal(new bool?[] { true, null, null }, new bool?[] { true, false, null }.Select(b => b.GetValueIfTrue()));
        }

        [Theory]
        [InlineData(null, null)]
        [InlineData(0, null)]
        [InlineData(5, 5)]
        public void ValueIfGreaterThanZero(int? value, int? expected)
        {
            // Zero and null both give null; only positive values pass through.
            Assert.Equal(expected, value.GetValueIfGreaterThanZero());
        }
    }
}

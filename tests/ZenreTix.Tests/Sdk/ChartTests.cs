/*
 * Checks how chart classes turn a ChartConfiguration, a user setting, result rows and field types
 * into chart option objects. These cover cards with formatted values and target percentages; bar,
 * column, area, mixed and treemap charts; and format functions looked up by name. A second group
 * checks answer-map records: the columns they expose, their business-data form and how SetOrder
 * sorts them. Every test runs under en-GB, set in the constructor and restored in Dispose, so
 * currency and number text is fixed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using LorvoVia.Foundation.Enums;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.SystemEntities.Charts;
using TorroVo.Sdk.SystemEntities.Charts.FormatFunctions;
using Xunit;

namespace ZenreTix.Tests.Sdk
{
    public class ChartTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the thread's
        /// culture before it is switched to en-GB.
        /// </summary>
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        /// <summary>
        /// A user setting whose CurrentCulture answers en-GB, passed to every Render call.
        /// </summary>
        private readonly IUserSetting setting = SqlTests.Fake<IUserSetting>.Of(("CurrentCulture", _ => CultureInfo.GetCultureInfo("en-GB")));

        /// <summary>
        /// xUnit creates a new instance for each test and disposes it afterwards. So every test
        /// starts in en-GB, and Dispose puts the earlier culture back.
        /// </summary>
        public ChartTests() => Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-GB");

        public void Dispose() => Thread.CurrentThread.CurrentCulture = culture;

        /// <summary>
        /// Builds a record of the report object holding the given field values.
        /// </summary>
        private static BusinessData Row(params (string Field, object Value)[] values)
        {
            var row = new BusinessData("report", "reportid");
            foreach (var (field, value) in values) row[field] = value;
            return row;
        }

        /// <summary>
        /// Maps each field name to its type. With no arguments the dictionary is empty, which is
        /// how the multi-series charts below call it.
        /// </summary>
        private static FieldInfoDictionary Fields(params (string Field, BusinessObjectFieldType Type)[] types)
        {
            var fields = new FieldInfoDictionary();
            foreach (var (field, type) in types) fields[field] = new FieldInfo { FieldName = field, FieldType = type };
            return fields;
        }

        /// <summary>
        /// The base card has one Sum series labelled Cost and a target of 200 whose text holds {0}
        /// for the percentage. Its description contains angle brackets so that the encoding can be
        /// checked.
        /// </summary>
        private static ChartConfiguration Card(string formatFunction = null) => new ChartConfiguration
        {
            Description = "Cost <open>", FormatFunction = formatFunction, ShowPercentage = true, TargetValue = 200m, TargetValueText = "{0}% of target",
            DefaultBackgroundColor = "#fff", Series = { new SeriesConfiguration { FieldLabel = "Cost", ResultType = QueryGroupResultType.Sum } }
        };

        #region chart option objects and format functions

        [Fact]
        public void ASingleLineCardShowsItsValueThroughTheConfiguredFormatFunction()
        {
            // 150 in a currency field, passed through the currency format function, becomes
            // £150.00 under en-GB.
            var card = (SingleLineCard)new SingleLineCard().Render(Card("currency"), setting,
                new List<BusinessData> { Row(("chartseries_1", 150m)) }, Fields(("chartseries_1", BusinessObjectFieldType.Currency)));

            Assert.Equal("£150.00", card.CardValue);
            Assert.Equal("Cost", card.Title);
            // The title comes from the series label, and the description is HTML-encoded.
            Assert.Equal("Cost &lt;open&gt;", card.Description);
            Assert.Equal("#fff", card.BackgroundColor);
            Assert.True(card.ShowPercentage);
            // 150 of a 200 target is 75, written with two decimals into the {0} of
            // TargetValueText.
            Assert.Equal("75.00% of target", card.PercentageText);
            Assert.Equal("singlelinecard", card.Chart.Type);

            // With no rows the value is empty text and the percentage is 0.00% rather than
            // missing.
            var empty = (SingleLineCard)new SingleLineCard().Render(Card("currency"), setting, new List<BusinessData>(), Fields(("chartseries_1", BusinessObjectFieldType.Currency)));
            Assert.Equal(("", "0.00% of target"), (empty.CardValue, empty.PercentageText));
        }

        [Theory]
        [InlineData("Number", 1234.5, "1,234.5")]
        [InlineData("currency", 1234.5, "£1,234.50")]
        [InlineData("percentage", 66.666, "66.67%")]
        [InlineData("Percentage", null, "")]
        public void FormatFunctionsAreFoundByNameWhateverTheCase(string name, object value, string text)
        {
            // Lookup ignores case, so "Number", "currency" and "Percentage" all resolve.
            var function = new FormatFunctionFactory().Get(name);

            // Attribute data cannot be decimal, so doubles are converted before formatting. 66.666
            // rounds to 66.67%, and a null value formats to empty text.
            Assert.Equal(text, function.Format(value is double number ? (decimal)number : value));
        }

        [Theory]
        [InlineData("NoSuchFunction")]
        [InlineData("FormatFunctionFactory")]
        public void ANameThatIsNoFormatFunctionFindsNothingAndTheCardKeepsItsOwnText(string name)
        {
            // Neither name resolves, not even the factory's own type name. The card therefore
            // shows the raw value's text, 150.5, with no currency symbol.
            var card = (SingleLineCard)new SingleLineCard().Render(Card(name), setting,
                new List<BusinessData> { Row(("chartseries_1", 150.5m)) }, Fields(("chartseries_1", BusinessObjectFieldType.Currency)));

            Assert.Null(new FormatFunctionFactory().Get(name));
            Assert.Equal("150.5", card.CardValue);
        }

        /// <summary>
        /// 45 of 60 gives 75.00%. A target of 0 gives no text and turns ShowPercentage off, even
        /// though Card() sets it on. A string field yields 0.00%.
        /// </summary>
        [Theory]
        [InlineData(BusinessObjectFieldType.Integer, 45, 60, "75.00% of target")]
        [InlineData(BusinessObjectFieldType.Number, 45, 0, null)]
        [InlineData(BusinessObjectFieldType.String, 45, 60, "0.00% of target")]
        public void TheCardPercentageNeedsANumericFieldAndAPositiveTarget(BusinessObjectFieldType type, int value, int target, string text)
        {
            var config = Card();
            config.TargetValue = target;
            // Number fields are given a decimal; the integer and string rows are given an int.
            object stored = type == BusinessObjectFieldType.Number ? (object)(decimal)value : value;

            var card = (SingleLineCard)new SingleLineCard().Render(config, setting, new List<BusinessData> { Row(("chartseries_1", stored)) }, Fields(("chartseries_1", type)));

            Assert.Equal(text, card.PercentageText);
            // ShowPercentage follows whether any percentage text was produced.
            Assert.Equal(text != null, card.ShowPercentage);
        }

        [Fact]
        public void AStackedBarChartSerializesToTheChartOptions()
        {
            // Colors holds an empty entry between red and blue, and ShowLegend is set without a
            // position.
            var config = new ChartConfiguration
            {
                Categories = { new CategoryConfiguration { ChartCategory = "status", ConditionField = "statusid", FieldLabel = "Status" } },
                Series = { new SeriesConfiguration { ChartSeries = "total", FieldLabel = "Total" } },
                Colors = "red,,blue", ShowLegend = true
            };
            var rows = new List<BusinessData> { Row(("status", "Open"), ("statusid", 1), ("total", 3)), Row(("status", "Closed"), ("statusid", 2), ("total", 5)) };

            // The chart is serialized with Json.NET and parsed again, so the assertions see the
            // written property names and which values are left out.
            var json = JObject.Parse(JsonConvert.SerializeObject(new StackedBarChart().Render(config, setting, rows, Fields())));

            Assert.Equal("bar", (string)json["chart"]["type"]);
            Assert.True((bool)json["chart"]["stacked"]);
            // This is not a hundred-percent chart, so stackType is absent from the JSON; a key
            // holding null would not read as null through this indexer.
            Assert.Null(json["chart"]["stackType"]);
            Assert.True((bool)json["plotOptions"]["bar"]["horizontal"]);
            // The bars are horizontal with a 70% column width.
            Assert.Equal("70%", (string)json["plotOptions"]["bar"]["columnWidth"]);
            // Categories are the status texts in row order.
            Assert.Equal(new[] { "Open", "Closed" }, json["xaxis"]["categories"].Values<string>());
            // Because the bars are horizontal, the series label titles the x axis and the category
            // label titles the y axis.
            Assert.Equal("Total", (string)json["xaxis"]["title"]["text"]);
            Assert.Equal("Status", (string)json["yaxis"][0]["title"]["text"]);
            Assert.Equal("axis-title", (string)json["yaxis"][0]["title"]["style"]["cssClass"]);
            // The data holds the totals per category in row order, and no per-series type is
            // written.
            Assert.Equal(new[] { 3, 5 }, json["series"][0]["data"].Values<int>());
            Assert.Equal("Total", (string)json["series"][0]["name"]);
            Assert.Null(json["series"][0]["type"]);
            // The empty entry between the two commas is dropped.
            Assert.Equal(new[] { "red", "blue" }, json["colors"].Values<string>());
            // With ShowLegend on and no LegendPosition, the legend sits on the right.
            Assert.Equal("right", (string)json["legend"]["position"]);
            // The statusid condition values are written as strings, in category order.
            Assert.Equal(new[] { "1", "2" }, json["firstCategoryValues"].Values<string>());
        }

        [Fact]
        public void TwoCategoriesFillEverySeriesWithOneValuePerCategory()
        {
            // The second category is a default configuration, yet the rows still supply
            // ChartCategory_2 and ChartCondition_2 for it.
            var config = new ChartConfiguration
            {
                Categories = { new CategoryConfiguration { ChartCategory = "ChartCategory_1", ConditionField = "ChartCondition_1", FieldLabel = "Month" }, new CategoryConfiguration() },
                Series = { new SeriesConfiguration { ChartSeries = "ChartSeries_1" } },
                SeriesColor = "#123"
            };
            var rows = new List<BusinessData>
            {
                Row(("ChartCategory_1", "Jan"), ("ChartCategory_2", "Open"), ("ChartCondition_2", "1"), ("ChartSeries_1", 2)),
                Row(("ChartCategory_1", "Feb"), ("ChartCategory_2", "Open"), ("ChartCondition_2", "1"), ("ChartSeries_1", 4)),
                Row(("ChartCategory_1", "Feb"), ("ChartCategory_2", "Closed"), ("ChartCondition_2", "2"), ("ChartSeries_1", 1)),
            };

            // Each value of the second category becomes a series, and the first category forms the
            // x axis.
            var chart = (BarColumnLineAreaChart)new HundredPercentStackedColumnChart().Render(config, setting, rows, Fields());

            Assert.Equal(new[] { "Jan", "Feb" }, chart.Xaxis.Categories);
            // The series come out as Closed then Open, not in the order the rows first give them.
            Assert.Equal(new[] { "Closed", "Open" }, chart.Series.Select(x => x.Name));
            // The condition values line up with the series: 2 for Closed and 1 for Open.
            Assert.Equal(new[] { "2", "1" }, chart.SecondCategoryValues);
            // Closed has no January row, so that slot is filled with the string "0". Open has a
            // value in both months.
            Assert.Equal(new object[] { "0", 1 }, chart.Series[0].Data);
            Assert.Equal(new object[] { 2, 4 }, chart.Series[1].Data);
            // The hundred-percent variant sets the stack type.
            Assert.Equal("100%", chart.Chart.StackType);
            // SeriesColor is not turned into a colour list for this chart.
            Assert.Null(chart.Colors);
        }

        [Fact]
        public void AMixedChartGivesEachSeriesItsOwnAxis()
        {
            // Cases has a SeriesLabel, while Cost has only a FieldLabel.
            var config = new ChartConfiguration
            {
                Categories = { new CategoryConfiguration { ChartCategory = "month", ConditionField = "month" } },
                Series = { new SeriesConfiguration { ChartSeries = "cases", SeriesLabel = "Cases", ChartType = "column" }, new SeriesConfiguration { ChartSeries = "cost", FieldLabel = "Cost", ChartType = "line" } },
                SeriesColor = "#123"
            };

            var chart = (BarColumnLineAreaChart)new MixedChart().Render(config, setting, new List<BusinessData> { Row(("month", "Jan"), ("cases", 2), ("cost", 9.5m)) }, Fields());

            // The chart type comes from the first series, column.
            Assert.Equal("column", chart.Chart.Type);
            Assert.Equal(new[] { "column", "line" }, chart.Series.Select(x => x.Type));
            // Each series gets its own y axis, titled by SeriesLabel or by FieldLabel when that is
            // missing. The second axis is placed on the opposite side.
            Assert.Equal(new[] { "Cases", "Cost" }, chart.Yaxis.Select(x => x.Title.Text));
            Assert.Equal(new[] { false, true }, chart.Yaxis.Select(x => x.Opposite));
            // The decimal cost stays a decimal in the series data.
            Assert.Equal(9.5m, chart.Series[1].Data.Single());
            Assert.Null(chart.Colors);
        }

        [Fact]
        public void ATreemapWithTwoCategoriesNestsTheSecondUnderTheFirst()
        {
            // With two categories, teams are nested under regions, and DistributedColors is on.
            var config = new ChartConfiguration
            {
                Categories = { new CategoryConfiguration { ChartCategory = "region", ConditionField = "regionid" }, new CategoryConfiguration { ChartCategory = "team", ConditionField = "teamid" } },
                Series = { new SeriesConfiguration { ChartSeries = "total", FieldLabel = "Total" } },
                DistributedColors = true, SeriesColor = "#f00"
            };
            // West has no regionid and East has no total; neither is expected among the series.
            var rows = new List<BusinessData>
            {
                Row(("region", "North"), ("regionid", 1), ("team", "A"), ("teamid", 10), ("total", 4)),
                Row(("region", "North"), ("regionid", 1), ("team", "B"), ("total", 6)),
                Row(("region", "South"), ("regionid", 2), ("team", "A"), ("teamid", 10), ("total", 1)),
                Row(("region", "West"), ("team", "A"), ("total", 8)),
                Row(("region", "East"), ("regionid", 3), ("team", "A")),
            };

            var chart = (TreemapChart)new TreemapChart().Render(config, setting, rows, Fields());

            Assert.True(chart.MultiDimensional);
            // The series are regions, and only North and South come through.
            Assert.Equal(new[] { "North", "South" }, chart.Series.Select(x => x.Name));
            // A series takes its region's regionid as its condition, as a string.
            Assert.Equal("1", chart.Series[0].Condition);
            Assert.Equal(new[] { "A", "B" }, chart.Series[0].Data.Select(x => x.Name));
            // The team entries under North carry their totals, 4 and 6.
            Assert.Equal(new object[] { 4, 6 }, chart.Series[0].Data.Select(x => x.Value));
            Assert.Equal(new[] { null, "Not Supplied" }, chart.Series[0].Data.Select(x => x.Condition));
            // Distributed colours switch shading off, and no colour list is set.
            Assert.True(chart.PlotOptions.TreemapOption.Distributed);
            Assert.False(chart.PlotOptions.TreemapOption.EnableShades);
            Assert.Null(chart.Colors);
        }

        [Fact]
        public void ATreemapWithOneCategoryShadesOneSeries()
        {
            var config = new ChartConfiguration
            {
                Categories = { new CategoryConfiguration { ChartCategory = "region", ConditionField = "region" } },
                Series = { new SeriesConfiguration { ChartSeries = "total", SeriesLabel = "Cases" } },
                SeriesColor = "#f00"
            };

            var chart = (TreemapChart)new TreemapChart().Render(config, setting, new List<BusinessData> { Row(("region", "North"), ("total", 4)) }, Fields());

            // With one category there is a single series named by SeriesLabel, and each category
            // value becomes one data point.
            Assert.False(chart.MultiDimensional);
            Assert.Equal("Cases", chart.Series.Single().Name);
            Assert.Equal("North", chart.Series[0].Data.Single().Name);
            // Shades are on, and the single SeriesColor becomes the colour list.
            Assert.True(chart.PlotOptions.TreemapOption.EnableShades);
            Assert.Equal(new[] { "#f00" }, chart.Colors);
        }

        [Fact]
        public void AnAreaChartKeepsTheSharedBuilderWithItsOwnType()
        {
            var config = new ChartConfiguration
            {
                Categories = { new CategoryConfiguration { ChartCategory = "month", ConditionField = "month", FieldLabel = "Month" } },
                Series = { new SeriesConfiguration { ChartSeries = "cases", FieldLabel = "Cases" } },
                LegendPosition = "bottom"
            };

            // AreaChart shares the bar, column and line builder, so its result casts to
            // BarColumnLineAreaChart with type area.
            var chart = (BarColumnLineAreaChart)new AreaChart().Render(config, setting, new List<BusinessData> { Row(("month", "Jan"), ("cases", 2)) }, Fields());

            Assert.Equal("area", chart.Chart.Type);
            // The chart is not horizontal, so the category label titles the x axis and the series
            // label titles the y axis. LegendPosition is copied as given.
            Assert.Equal("Month", chart.Xaxis.Title.Text);
            Assert.Equal("Cases", chart.Yaxis.Single().Title.Text);
            Assert.Equal("bottom", chart.Legend.Position);
        }

        #endregion

        #region answer map lists

        /// <summary>
        /// Builds an answer-map record whose source document and question vary. The target is
        /// always Target/T1, and only New mode is marked conditional.
        /// </summary>
        private static DocumentSDEMapExtendedData Map(string fromDocument, string fromQuestion, SDEExecutionMode mode, string toView = null) => new DocumentSDEMapExtendedData
        {
            Id = Guid.NewGuid(), SDEExecutionMode = mode, IsConditional = mode == SDEExecutionMode.New,
            QuestionFrom = new QuestionIdentifierExtendedData { DocumentName = fromDocument, QuestionName = fromQuestion },
            QuestionTo = new QuestionIdentifierExtendedData { DocumentName = "Target", QuestionName = "T1", ViewName = toView }
        };

        [Fact]
        public void EveryMapColumnFindsItsValueInTheMapRecord()
        {
            var map = Map("Intake", "Name", SDEExecutionMode.New, "Summary");

            // With the three optional columns requested and fromFirst false, the list starts with
            // the target document column. The source document column sits at index 8, and mode
            // ends the list.
            var columns = map.GetColumns(new List<string> { "FromView", "ToView", "Conditional" }, fromFirst: false);
            var record = map.ToBusinessData();

            // There are 17 columns in total once the three optional ones are included.
            Assert.Equal(17, columns.Count);
            Assert.Equal("todocumentname", columns.First().BusinessObjectFieldName);
            Assert.Equal("fromdocumentname", columns[8].BusinessObjectFieldName);
            Assert.Equal("mode", columns.Last().BusinessObjectFieldName);
            // Every column name must be a key of the record built by ToBusinessData, and a failing
            // name is reported in the message.
            Assert.All(columns, c => Assert.True(record.Contains(c.BusinessObjectFieldName), c.BusinessObjectFieldName));
            Assert.Equal(map.Id, record.Id);
            // Mode is stored by its enum name, conditional as a boolean, and the target view name
            // under toview.
            Assert.Equal("New", record["mode"]);
            Assert.Equal(true, record["conditional"]);
            Assert.Equal("Summary", record["toview"]);
        }

        /// <summary>
        /// The maps are A = Intake/Q3/Always, B = Assess/Q1/New and C = Assess/Q2/Always. Ascending
        /// by question gives Q1, Q2, Q3, so BCA. Sorting by mode ties A and C on Always; the source
        /// document breaks the tie, Assess before Intake, giving CAB. An empty name falls back to
        /// fromdocumentname, where Q1 before Q2 separates B from C. An unknown name also reports
        /// fromdocumentname, and the result is ABC.
        /// </summary>
        [Theory]
        [InlineData("ListSource.FromQuestionName", SortOrder.Ascending, "BCA", "ListSource.FromQuestionName")]
        [InlineData("listsource.fromquestionname", SortOrder.Descending, "ACB", "listsource.fromquestionname")]
        [InlineData("listsource.mode", SortOrder.Ascending, "CAB", "listsource.mode")]
        [InlineData("listsource.conditional", SortOrder.Descending, "BCA", "listsource.conditional")]
        [InlineData("", SortOrder.Ascending, "BCA", "listsource.fromdocumentname")]
        [InlineData("listsource.nosuch", SortOrder.Descending, "ABC", "listsource.fromdocumentname")]
        public void MapsAreOrderedByTheChosenColumnWithTheRestAsTieBreaks(string column, SortOrder order, string expected, string reported)
        {
            var maps = new List<DocumentSDEMapExtendedData>
            {
                Map("Intake", "Q3", SDEExecutionMode.Always),
                Map("Assess", "Q1", SDEExecutionMode.New),
                Map("Assess", "Q2", SDEExecutionMode.Always),
            };
            var names = new Dictionary<DocumentSDEMapExtendedData, string> { [maps[0]] = "A", [maps[1]] = "B", [maps[2]] = "C" };

            // The column is passed by ref and comes back as the column actually used; a recognised
            // name keeps its casing.
            var sorted = maps[0].SetOrder(maps, order, ref column);

            Assert.Equal(expected, string.Concat(sorted.Select(x => names[x])));
            Assert.Equal(reported, column);
            // The input list keeps its original order, and the sorted sequence is returned
            // separately.
            Assert.Equal("ABC", string.Concat(maps.Select(x => names[x])));
        }

        #endregion
    }
}

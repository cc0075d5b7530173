/*
 * Converts grouped query rows into a treemap chart model serialized with Newtonsoft.Json. Render
 * calls SetData, which first drops rows lacking a first-category or first-series value. It then
 * builds either one flat series or, with exactly two categories, one series per distinct
 * first-category label holding that label's second-category items. Afterwards it applies colors,
 * the legend and the distributed or shaded plot mode.
 */
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.Query;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorroVo.Sdk.SystemEntities.Charts {
    /// <summary>
    /// SetData keeps Distributed and EnableShades opposite to each other.
    /// </summary>
    public class TreemapOption {
        [JsonProperty ("distributed")]
        public bool Distributed { get; set; }

        [JsonProperty ("enableShades")]
        public bool EnableShades { get; set; }
    }

    public class TreemapPlotOptions {
        public TreemapPlotOptions () {
            TreemapOption = new TreemapOption ();
        }

        [JsonProperty ("treemap")]
        public TreemapOption TreemapOption { get; set; }
    }

    /// <summary>
    /// One treemap group; in two-category mode Condition carries the group's first-category text
    /// from its first row.
    /// </summary>
    public class TreemapSeries {
        public TreemapSeries () {
            Data = new List<TreemapSeriesItem> ();
        }

        [JsonProperty ("name")]
        public string Name { get; set; }

        [JsonProperty ("condition")]
        public string Condition { get; set; }

        [JsonProperty ("data")]
        public List<TreemapSeriesItem> Data { get; set; }
    }

    /// <summary>
    /// A single tile serialized as x/y; Value is typed object so columns of any type fit.
    /// </summary>
    public class TreemapSeriesItem {
        [JsonProperty ("x")]
        public string Name { get; set; }

        [JsonProperty ("y")]
        public object Value { get; set; }

        [JsonProperty ("condition")]
        public string Condition { get; set; }
    }

    public class TreemapChart : ChartBase, IChart {
        public TreemapChart () : base ("treemap") {
            Series = new List<TreemapSeries> ();
            PlotOptions = new TreemapPlotOptions ();
        }

        [JsonProperty ("series")]
        public List<TreemapSeries> Series { get; private set; }

        [JsonProperty ("legend")]
        public Legend Legend { get; set; }

        [JsonProperty ("noData")]
        public NoData NoData { get; set; }

        [JsonProperty ("multiDimensional")]
        public bool MultiDimensional { get; set; }

        [JsonProperty ("plotOptions")]
        public TreemapPlotOptions PlotOptions { get; set; }

        /// <summary>
        /// Legend visibility and position come from the configuration, with "right" as the fallback
        /// position.
        /// </summary>
        private void ShowLegend (ChartConfiguration config) {
            Legend = new Legend {
                Show = config.ShowLegend,
                Position = config.LegendPosition.GetValueOrDefault ("right")
            };
        }

        private void SetData<T> (ChartConfiguration config, IUserSetting setting, List<T> data, FieldInfoDictionary fieldsInformation) where T : IBusinessData {
            var firstCategory = config.Categories [0];
            // RemoveAll edits the caller's list in place, so filtered rows are gone for the caller
            // too; at least one category and one series must be configured.
            data.RemoveAll (x => x.GetValue (firstCategory.ConditionField) == null);
            data.RemoveAll (x => x.GetValue (config.Series [0].ChartSeries) == null);

            // Exactly two categories switch to nested mode; one category, or more than two, builds
            // a single series named by the first series label.
            if (config.Categories.Count == 2) {
                this.MultiDimensional = true;
                this.ProcessMultiDimensional (config, setting, data, fieldsInformation, firstCategory);
            } else {
                Series.Add (new TreemapSeries {
                    Name = config.Series [0].GetSeriesLabel (),
                        Data = data.Select (x => new TreemapSeriesItem {
                            Name = x.GetAsStringValue (firstCategory.ConditionField, setting, fieldsInformation.GetFieldType (firstCategory.ConditionField)),
                                Value = x.GetFieldValue<object> (config.Series [0].ChartSeries),
                                Condition = x.GetValue (firstCategory.ConditionField) == null ? "Not Supplied" : null
                        }).ToList ()
                });
            }

            // A list such as "#f00,,#0f0" yields two colors because empty entries are dropped; if
            // nothing remains, no colors are set and SeriesColor is not consulted.
            if (config.Colors.IsNotEmpty ()) {
                var colors = config.Colors.Split (new[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                if (colors.Length > 0) {
                    base.Colors = colors;
                }
            } else {
                // A single series color applies only when tiles are not colored one by one.
                if (config.SeriesColor.IsNotEmpty () && !config.DistributedColors) {
                    base.Colors = new[] { config.SeriesColor };
                }
            }

            ShowLegend (config);

            // Shading within one color is on exactly when tiles do not get distinct colors.
            this.PlotOptions.TreemapOption.Distributed = config.DistributedColors;
            this.PlotOptions.TreemapOption.EnableShades = !this.PlotOptions.TreemapOption.Distributed;
        }

        /// <summary>
        /// Each label comes from at least one row, so each group is non-empty and First cannot
        /// throw.
        /// </summary>
        private void ProcessMultiDimensional<T> (ChartConfiguration config, IUserSetting setting, List<T> data, FieldInfoDictionary fieldsInformation, CategoryConfiguration firstCategory) where T : IBusinessData {
            var secondCategory = config.Categories [1];
            var firstCategories = new List<string> ();
            firstCategories.AddRange (data.Select (x => this.GetFormattedValue (x, firstCategory, fieldsInformation, setting))
                .Distinct ());

            foreach (var category in firstCategories) {
                // Rows are matched by formatted text, not raw value, so under the "MMM yyyy"
                // format two dates in the same month land in one group.
                var dataForCategory = data.Where (x => this.GetFormattedValue (x, firstCategory, fieldsInformation, setting)
                    .Equals (category));
                Series.Add (new TreemapSeries {
                    Name = category,
                        Condition = dataForCategory.First ().GetAsStringValue (firstCategory.ConditionField, setting, fieldsInformation.GetFieldType (firstCategory.ConditionField)),
                        Data = dataForCategory.Select (x => new TreemapSeriesItem {
                            Name = this.GetFormattedValue (x, secondCategory, fieldsInformation, setting),
                                Value = x.GetFieldValue<object> (config.Series [0].ChartSeries),
                                Condition = x.GetValue (secondCategory.ConditionField) == null ? "Not Supplied" : null
                        }).ToList ()
                });
            }
        }

        /// <summary>
        /// FieldFormat 2 gives month and year, e.g. 15 March 2021 as "Mar 2021" in an English
        /// culture; 3 gives "2021"; any other value uses user-setting formatting for the field
        /// type.
        /// </summary>
        private string GetFormattedValue (IBusinessData record, CategoryConfiguration category, FieldInfoDictionary fieldsInformation, IUserSetting setting) {
            switch (category.FieldFormat) {
                case 2:
                    return record.GetFieldValue<DateTime> (category.ChartCategory).ToString ("MMM yyyy");
                case 3:
                    return record.GetFieldValue<DateTime> (category.ChartCategory).Year.ToString ();
                default:
                    return record.GetFormattedValue (category.ChartCategory, setting, fieldsInformation.GetFieldType (category.ChartCategory));
            }
        }

        /// <summary>
        /// SetData appends to Series, so calling Render twice on one instance adds the series
        /// again.
        /// </summary>
        public ChartBase Render<T> (ChartConfiguration config, IUserSetting setting, List<T> data, FieldInfoDictionary fieldsInformation) where T : IBusinessData, new () {
            SetData (config, setting, data, fieldsInformation);
            return this;
        }
    }
}

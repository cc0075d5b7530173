/*
 * Builds a single-value card from the first data row's "chartseries_1" column and the first
 * configured series. Render fills the card through SetData, which formats the value by aggregate
 * type and lets an optional named format function replace it. SetData also copies styling from the
 * configuration and, when a target is set, adds a percentage-of-target text. The card returns
 * itself as the rendered chart.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using TorroVo.Sdk.Query;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace TorroVo.Sdk.SystemEntities.Charts {
    public class SingleLineCard : ChartBase, IChart {
        public SingleLineCard() : base("singlelinecard") {}

        [JsonProperty]
        public string CardValue { get; set; }

        [JsonProperty]
        public string Description { get; set; }

        [JsonProperty]
        public string Title { get; set; }

        [JsonProperty]
        public bool ShowPercentage { get; set; }

        [JsonProperty]
        public string PercentageText { get; set; }

        [JsonProperty]
        public ChartTextFormat ResultFormat { get; set; }

        [JsonProperty]
        public ChartTextFormat TitleFormat { get; set; }

        [JsonProperty]
        public ChartTextFormat PercentageTextFormat { get; set; }

        [JsonProperty]
        public string BackgroundColor { get; set; }

        /// <summary>
        /// Created lazily on first read, so a default factory exists unless a caller assigned
        /// another one beforehand.
        /// </summary>
        private IChartValueFormatFunctionFactory _FormatFunctionFactory;
        public IChartValueFormatFunctionFactory FormatFunctionFactory {
            get {
                if (_FormatFunctionFactory == null) {
                    _FormatFunctionFactory = new SystemEntities.Charts.FormatFunctions.FormatFunctionFactory ();
                }
                return _FormatFunctionFactory;
            }
            set {
                _FormatFunctionFactory = value;
            }
        }

        /// <summary>
        /// Requires at least one configured series; an empty data list leaves the card value empty
        /// because every row lookup uses FirstOrDefault.
        /// </summary>
        private void SetData<T> (ChartConfiguration config, IUserSetting setting, List<T> data, FieldInfoDictionary fieldsInformation) where T : IBusinessData {
            var fieldType = fieldsInformation.GetFieldType ("chartseries_1");
            this.Description = config.Description.ToHtmlFriendly();
            this.Title = config.Series [0].GetSeriesLabel ();
            this.CardValue = this.GetFormattedValue (config.Series [0].ResultType, data.FirstOrDefault (), fieldType, setting);
            this.ResultFormat = config.DefaultResult;
            this.TitleFormat = config.DefaultTitle;
            this.BackgroundColor = config.DefaultBackgroundColor;
            this.PercentageTextFormat = config.DefaultPercentageText;
            // A format function found by name overrides the value formatted above and receives the
            // raw column value, or null when there are no rows; an unknown name keeps the earlier
            // value.
            if (config.FormatFunction.IsNotEmpty ()) {
                var function = this.FormatFunctionFactory.Get (
                    config.FormatFunction);

                if (function != null) {
                    this.CardValue = function.Format (data.FirstOrDefault ()
                        ?.GetValue ("chartseries_1"));
                }
            }

            // The percentage is added only when enabled, the target is positive and a template
            // text exists, which also keeps a zero target out of the divisions below.
            if (config.ShowPercentage && config.TargetValue > 0 && config.TargetValueText.IsNotEmpty ()) {
                string percentage;
                switch (fieldType) {
                    case BusinessObjectFieldType.Number:
                    case BusinessObjectFieldType.Currency:
                        // A missing row or null value counts as 0; for example 50 against a target
                        // of 200 gives 50 / 200 * 100 = 25 before two-digit rounding.
                        percentage = ((data.FirstOrDefault ()
                            ?.GetFieldValue<decimal?> ("chartseries_1"))
                            .GetValueOrDefault () / config.TargetValue * 100).RoundDecimalTwoDigit ();
                        break;
                    case BusinessObjectFieldType.Integer:
                    case BusinessObjectFieldType.Boolean:
                        percentage = ((data.FirstOrDefault ()
                            ?.GetFieldValue<int?> ("chartseries_1"))
                            .GetValueOrDefault () / config.TargetValue * 100).RoundDecimalTwoDigit ();
                        break;
                    default:
                        percentage = "0.00";
                        break;
                }
                // The rounded percentage fills placeholder {0} of the configured template text.
                this.PercentageText = string.Format (config.TargetValueText, percentage).ToHtmlFriendly();
                this.ShowPercentage = true;
            }
        }

        public ChartBase Render<T> (ChartConfiguration config, IUserSetting setting, List<T> data, FieldInfoDictionary fieldsInformation) where T : IBusinessData, new () {
            SetData (config, setting, data, fieldsInformation);
            return this;
        }

        /// <summary>
        /// Returns an empty string when there is no row or the value is null, so the card shows
        /// nothing rather than zero.
        /// </summary>
        private string GetFormattedValue (QueryGroupResultType resultType, IBusinessData data, BusinessObjectFieldType fieldType, IUserSetting setting) {
            var value = data?.GetValue ("chartseries_1");

            if (value == null) {
                return string.Empty;
            }

            switch (resultType) {
                case QueryGroupResultType.Avg:
                case QueryGroupResultType.Min:
                case QueryGroupResultType.Max:
                case QueryGroupResultType.Sum:
                    // Aggregated amounts use the row's field-type-aware formatting with the user's
                    // settings.
                    return data.GetFormattedValue ("chartseries_1", setting, fieldType);
                case QueryGroupResultType.Count:
                case QueryGroupResultType.CountDistinct:
                case QueryGroupResultType.YesCount:
                    // Count-style results are unboxed to int, so the stored value must be a boxed
                    // int or this cast throws InvalidCastException.
                    return ((int) value).ToString ();
                default:
                    return value.ToString ();
            }
        }
    }
}

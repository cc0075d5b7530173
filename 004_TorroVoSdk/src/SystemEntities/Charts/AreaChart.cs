/*
 * Produces an area chart by reusing the shared bar/column/line/area chart model with its type
 * switched to "area". It also defines AxisTicks and AxisBorder, two JSON-only option bags whose
 * properties are written under the lowercase names their attributes give.
 */
using System.Collections.Generic;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;

namespace TorroVo.Sdk.SystemEntities.Charts
{
    public class AreaChart : IChart
    {
        public ChartBase Render<T>(ChartConfiguration config, IUserSetting setting, List<T> data, FieldInfoDictionary fieldsInformation) where T : IBusinessData, new() {
            // The nested initializer sets Type on the Chart object the constructor already created
            // rather than replacing it, so Chart must be non-null here or construction throws.
            var chart = new BarColumnLineAreaChart {
                Chart = {
                    Type = "area"
                }
            };

            // The shared chart class fills the series and options itself; this method only chooses
            // the type.
            chart.SetData(config, setting, data, fieldsInformation);

            return chart;
        }
    }

    public class AxisTicks {
        [Newtonsoft.Json.JsonProperty("show")]
        public bool Show { get; set; }

        [Newtonsoft.Json.JsonProperty("borderType")]
        public string BorderType { get; set; }

        [Newtonsoft.Json.JsonProperty("color")]
        public string Color { get; set; }

        [Newtonsoft.Json.JsonProperty("height")]
        public int Height { get; set; }

        [Newtonsoft.Json.JsonProperty("width")]
        public int Width { get; set; }

        [Newtonsoft.Json.JsonProperty("offsetX")]
        public int OffsetX { get; set; }

        [Newtonsoft.Json.JsonProperty("offsetY")]
        public int OffsetY { get; set; }
    }

    public class AxisBorder {
        [Newtonsoft.Json.JsonProperty("show")]
        public bool Show { get; set; }

        [Newtonsoft.Json.JsonProperty("color")]
        public string Color { get; set; }

        [Newtonsoft.Json.JsonProperty("height")]
        public int Height { get; set; }

        [Newtonsoft.Json.JsonProperty("width")]
        public int Width { get; set; }

        [Newtonsoft.Json.JsonProperty("offsetX")]
        public int OffsetX { get; set; }

        [Newtonsoft.Json.JsonProperty("offsetY")]
        public int OffsetY { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities.Charts;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities.Charts {
	public class RadarChart : ChartBase, IChart {
		[JsonProperty("series")]
		public List<Series> Series { get; private set; }

		[JsonProperty("labels")]
		public List<string> Categories { get; private set; }

		[JsonProperty("stroke")]
		public Stroke Stroke { get; set; }

		[JsonProperty("theme")]
		public ChartTheme Theme { get; set; }

		[JsonProperty("fill")]
		public Fill Fill { get; set; }

		[JsonProperty("title")]
		public AxisTitle Title { get; set; }

		[JsonProperty("legend")]
		public Legend Legend { get; set; }

		[JsonProperty("noData")]
		public NoData NoData { get; set; }

		/// <summary>
		/// Radar charts take category labels from the fixed field name ChartCategory_1 rather than
		/// from the configured category.
		/// </summary>
		public RadarChart() : base("radar") {
			Categories = new List<string>();
			Series = new List<Series>();
		}

		private void ShowLegend( ChartConfiguration config ) {
			Legend = new Legend {
				Show = config.ShowLegend,
				Position = config.LegendPosition.GetValueOrDefault( "right" )
			};
		}

		private void SetData<T>( ChartConfiguration config, IUserSetting setting, List<T> data, FieldInfoDictionary fieldsInformation )
			where T : IBusinessData {
			Categories.AddRange( data.Select( x => x.GetFormattedValue( "ChartCategory_1", setting, fieldsInformation.GetFieldType( "ChartCategory_1" ) ) )
				.Distinct() );
			FirstCategoryValues.AddRange( data.Select( x => x.GetAsStringValue( "ChartCondition_1", setting, fieldsInformation.GetFieldType( "ChartCondition_1" ) ) )
				.Distinct() );

			if ( config.Categories.Count > 1 ) {
				SecondCategoryValues.AddRange( (from item in data
					select new {
						category = item.GetFormattedValue( "ChartCategory_2", setting, fieldsInformation.GetFieldType( "ChartCategory_2" ) ),
						condition = item.GetAsStringValue( "ChartCondition_2", setting, fieldsInformation.GetFieldType( "ChartCondition_2" ) )
					}).OrderBy( x => x.category ).ThenBy( x => x.condition ).Select( x => x.condition ).Distinct());

				Series.AddRange( data.Select( x => x.GetFormattedValue( "ChartCategory_2", setting, fieldsInformation.GetFieldType( "ChartCategory_2" ) ) )
					.Distinct().OrderBy( x => x )
					.Select( x => new Series {Name = x} ) );

				// Builds a dense grid: every series gets exactly one value per category, in
				// category order, so the arrays line up with the labels. With 3 categories and 2
				// series that is 6 lookups, each scanning data.
				foreach ( var series in Series ) {
					foreach ( var category in Categories ) {
						var val = data.FirstOrDefault( x =>
							x.GetFormattedValue( "ChartCategory_1", setting, fieldsInformation.GetFieldType( "ChartCategory_1" ) ).Equals( category ) &&
							x.GetFormattedValue( "ChartCategory_2", setting, fieldsInformation.GetFieldType( "ChartCategory_2" ) ).Equals( series.Name ) );
						// A missing category/series combination is filled with the string "0" so
						// the series length still matches the category count.
						if ( val == null ) {
							series.Data.Add( "0" );
						} else {
							series.Data.Add( val.GetGroupByValue( "ChartSeries_1", setting ) );
						}
					}
				}
			} else {
				// With one category each configured series takes one value per data row, so row
				// order must match the order of the Distinct category labels; duplicate category
				// values would make the series longer than the labels.
				foreach ( var item in config.Series ) {
					Series.Add( new Series {
						Name = item.GetSeriesLabel(),
						Data = data.Select( x => x.GetGroupByValue( item.ChartSeries, setting ) ).ToList()
					} );
				}
			}

			// A single series with SeriesColor set uses that colour and ignores the Colors list;
			// otherwise a comma-separated Colors value is used, with empty entries dropped, and an
			// all-empty list leaves Colors unchanged.
			if ( Series.Count == 1 && config.SeriesColor.IsNotEmpty() ) {
				Colors = new[] {config.SeriesColor};
			} else if ( config.Colors.IsNotEmpty() ) {
				var custColors = config.Colors.Split( new[] {","}, StringSplitOptions.RemoveEmptyEntries );
				if ( custColors.Length > 0 ) {
					Colors = custColors;
				}
			}

			ShowLegend( config );
		}

		public ChartBase Render<T>( ChartConfiguration config, IUserSetting setting, List<T> data, FieldInfoDictionary fieldsInformation ) where T: IBusinessData, new() {
			SetData( config, setting, data, fieldsInformation );
			return this;
		}
	}
}

namespace TorroVo.Sdk.SystemEntities.Charts {
	/// <summary>
	/// A mixed visualization of bar, column, line and area charts, where a series can have its own visualization
	/// </summary>
	public class MixedChart : IChart {
		public ChartBase Render<T>( ChartConfiguration config, IUserSetting setting, List<T> data, FieldInfoDictionary fieldsInformation ) where T: IBusinessData, new() {
			// The whole chart takes the type of the first configured series; FirstOrDefault on an
			// empty series list gives null here and the member access then throws.
			var chartType = config.Series.FirstOrDefault().ChartType;
			BarColumnLineAreaChart barColumnAreaLineChart = new BarColumnLineAreaChart {
				Chart = { Type = chartType }
			};
			barColumnAreaLineChart.SetData( config, setting, data, fieldsInformation );
			barColumnAreaLineChart.Stroke = new Stroke {
				Curve = "straight",
			};
			// Replaces the single y axis built by SetData with one axis per series.
			barColumnAreaLineChart.Yaxis = new List<Yaxis>();

			var count = 0;
			foreach( var series in config.Series ) {
				barColumnAreaLineChart.Yaxis.Add( new Yaxis {
					SeriesName = series.SeriesLabel,
					Title = new AxisTitle {
						Text = series.GetSeriesLabel(),
						Style = new AxisTitleStyle { CssClass = "axis-title" }
					},
					Opposite = count > 0 ? true : false
				} );
				count++;
			}

			return barColumnAreaLineChart;
		}
	}

	/// <summary>
	/// Continuous visualization that displays information as a series of data points at defined intervals
	/// </summary>
	public class LineChart : IChart {
		public ChartBase Render<T>( ChartConfiguration config, IUserSetting setting, List<T> data, FieldInfoDictionary fieldsInformation ) where T: IBusinessData, new() {
			BarColumnLineAreaChart barColumnAreaLineChart = new BarColumnLineAreaChart {
				Chart = { Type = "line"},
				PlotOptions = null
			};
			barColumnAreaLineChart.SetData( config, setting, data, fieldsInformation );
			
			barColumnAreaLineChart.Stroke = new Stroke {
				Curve = "straight",
			};
			return barColumnAreaLineChart;
		}
	}
}

namespace TorroVo.Sdk.SystemEntities.Charts {
	/// <summary>
	/// Display information in vertical or horizontal bars
	/// </summary>
	public class BarColumnLineAreaChart : ChartBase {
		/// <summary>
		/// PlotOptions Initialization
		/// </summary>
		public BarColumnLineAreaChart()
			: base( "bar" ) {
			PlotOptions = new BarChartPlotOption();
			DataLabels = new DataLabels();
			Xaxis = new Xaxis();
			Series = new List<Series>();
			// Needs PlotOptions.Bar to exist already; BarChartPlotOption is expected to create it.
			PlotOptions.Bar.ColumnWidth = "70%";
		}

		/// <summary>
		/// PlotOptions
		/// </summary>
		[JsonProperty("plotOptions")]
		public BarChartPlotOption PlotOptions { get; set; }

		/// <summary>
		/// Configuration for the chart’s data labels.
		/// </summary>
		[JsonProperty("dataLabels")]
		public DataLabels DataLabels { get; private set; }

		/// <summary>
		/// Series
		/// </summary>
		[JsonProperty("series")]
		public List<Series> Series { get; private set; }

		/// <summary>
		/// Xaxis
		/// </summary>
		[JsonProperty("xaxis")]
		public Xaxis Xaxis { get; set; }

		[JsonProperty("stroke")]
		public Stroke Stroke { get; set; }

		[JsonProperty("theme")]
		public ChartTheme Theme { get; set; }

		[JsonProperty("yaxis")]
		public List<Yaxis> Yaxis { get; set; }

		[JsonProperty("fill")]
		public Fill Fill { get; set; }

		[JsonProperty("title")]
		public AxisTitle Title { get; set; }

		[JsonProperty("legend")]
		public Legend Legend { get; set; }

		[JsonProperty("noData")]
		public NoData NoData { get; set; }

		/// <summary>
		/// True when there are no plot options at all (as in LineChart) or bars are vertical.
		/// </summary>
		private bool IsXaxisDefault {
			get { return PlotOptions == null || !PlotOptions.Bar.Horizontal; }
		}

		/// <summary>
		/// Data show format
		/// </summary>
		private void ShowDataLabel() {
			DataLabels.Enabled = true;
			// Moves labels 20 pixels above the bar ends, matching the "top" position below.
			DataLabels.OffsetY = -20;
			// Replaces any existing bar data label settings and needs PlotOptions to be non-null,
			// so it cannot be used on a line chart built with null plot options.
			PlotOptions.Bar.DataLabels = new BarChartDataLabels {
				Position = "top",
			};
			DataLabels.Style = new LabelsStyle {
				Colors = new[] {"#FFA500"},
				FontSize = "12px"
			};
		}

		private void ShowLegend( ChartConfiguration config ) {
			Legend = new Legend {
				Show = config.ShowLegend,
				Position = config.LegendPosition.GetValueOrDefault( "right" )
			};
		}

		/// <summary>
		/// To initialize data
		/// </summary>
		public void SetData<T>( ChartConfiguration config, IUserSetting setting, List<T> data, FieldInfoDictionary fieldsInformation ) where T : IBusinessData {
			// Requires at least one category and at least one series in the configuration; both
			// are indexed at [0] without a check.
			var firstCategory = config.Categories[0];

			if( firstCategory.FieldFormat == (int) FieldFormat.PeriodMonth ) {
				Xaxis.Categories.AddRange(
					data.Select( x => x.GetFieldValue<DateTime>( firstCategory.ChartCategory ).ToString( "MMM yyyy" ) ).Distinct() );
			} else if( firstCategory.FieldFormat == (int) FieldFormat.PeriodYear ) {
				Xaxis.Categories.AddRange(
					data.Select( x => x.GetFieldValue<DateTime>( firstCategory.ChartCategory ).Year.ToString() ).Distinct() );
			} else {
				Xaxis.Categories.AddRange(
				data.Select( x => x.GetFormattedValue( firstCategory.ChartCategory, setting, fieldsInformation.GetFieldType( firstCategory.ChartCategory ) ) ).Distinct() );
			}
			FirstCategoryValues.AddRange(
				data.Select( x => x.GetAsStringValue( firstCategory.ConditionField, setting, fieldsInformation.GetFieldType( firstCategory.ConditionField ) ) ).Distinct() );

			// For vertical charts the category runs along the x axis and the first series on the y
			// axis; horizontal bars swap the two titles.
			if ( IsXaxisDefault ) {
				Xaxis.Title = new AxisTitle {
					Text = config.Categories[0].FieldLabel,
					Style = new AxisTitleStyle { CssClass = "axis-title" }
				};

				Yaxis = new List<Yaxis>();
				Yaxis.Add( new Yaxis {
					Title = new AxisTitle {
						Text = config.Series[0].GetSeriesLabel(),
						Style = new AxisTitleStyle { CssClass = "axis-title" }
					}
				} );
			} else {
				Xaxis.Title = new AxisTitle {
					Text = config.Series[0].GetSeriesLabel(),
					Style = new AxisTitleStyle { CssClass = "axis-title" }
				};

				Yaxis = new List<Yaxis>();
				Yaxis.Add( new Yaxis {
					Title = new AxisTitle {
						Text = config.Categories[0].FieldLabel,
						Style = new AxisTitleStyle {CssClass="axis-title"}
					}
				} );
			}

			if ( config.Categories.Count > 1 ) { // multiple categories
				SecondCategoryValues.AddRange( (from item in data
					select new {
						category = item.GetFormattedValue( "ChartCategory_2", setting, fieldsInformation.GetFieldType( "ChartCategory_2" ) ),
						condition = item.GetAsStringValue( "ChartCondition_2", setting, fieldsInformation.GetFieldType( "ChartCondition_2" ) )
					})
					.OrderBy( x => x.category )
					.ThenBy( x => x.condition )
					.Select( x => x.condition )
					.Distinct() );

				Series.AddRange( data
					.Select( x => x.GetFormattedValue( "ChartCategory_2", setting, fieldsInformation.GetFieldType( "ChartCategory_2" ) ) )
					.Distinct().OrderBy( x => x )
					.Select( x => new Series {Name = x} ) );

				// Builds a dense grid: each series gets one value per x-axis category, in category
				// order; a missing combination becomes "0" so the arrays stay aligned with
				// Xaxis.Categories.
				foreach ( var series in Series ) {
					foreach ( var category in Xaxis.Categories ) {
						T item;

						// The match must format ChartCategory_1 exactly as the x-axis labels were
						// formatted above ("MMM yyyy", year, or formatted value), otherwise no row
						// would equal the label and every cell would fall back to "0".
						if (firstCategory.FieldFormat == (int)FieldFormat.PeriodMonth) {
							item = data.FirstOrDefault(x =>
						x.GetFieldValue<System.DateTime>("ChartCategory_1").ToString("MMM yyyy").Equals(category) &&
						x.GetFormattedValue("ChartCategory_2", setting, fieldsInformation.GetFieldType("ChartCategory_2")).Equals(series.Name));
						} else if(firstCategory.FieldFormat == (int)FieldFormat.PeriodYear) {
							item = data.FirstOrDefault(x =>
						x.GetFieldValue<System.DateTime>("ChartCategory_1").Year.ToString().Equals(category) && 
						x.GetFormattedValue("ChartCategory_2", setting, fieldsInformation.GetFieldType("ChartCategory_2")).Equals(series.Name));
						} else {
							item = data.FirstOrDefault(x =>
						x.GetFormattedValue("ChartCategory_1", setting, fieldsInformation.GetFieldType("ChartCategory_1")).Equals(category) &&
						x.GetFormattedValue("ChartCategory_2", setting, fieldsInformation.GetFieldType("ChartCategory_2")).Equals(series.Name));
						}

						if ( item == null ) {
							series.Data.Add( "0" );
						} else {
							series.Data.Add( item.GetGroupByValue("ChartSeries_1", setting) );
						}
					}
				}
			} else { // single category
				// With one category each configured series takes one value per data row, so row
				// order must match the Distinct x-axis categories. Type is set only when ChartType
				// is given, so a null lets the series use the chart's own type.
				foreach ( var item in config.Series ) {
					Series.Add( new Series {
						Name = item.GetSeriesLabel(),
						Type = item.ChartType.IsNotEmpty() ? item.ChartType : null,
						Data = data.Select( x => x.GetGroupByValue( item.ChartSeries, setting ) ).ToList()
					} );
				}
			}

			// A single series with SeriesColor set uses that colour and ignores the Colors list;
			// otherwise a comma-separated Colors value is used, with empty entries dropped, and an
			// all-empty list leaves Colors unchanged.
			if ( Series.Count == 1 && config.SeriesColor.IsNotEmpty() ) {
				Colors = new[] {config.SeriesColor};
			} else if ( config.Colors.IsNotEmpty() ) {
				var custColors = config.Colors.Split( new[] {","}, StringSplitOptions.RemoveEmptyEntries );
				if ( custColors.Length > 0 ) {
					Colors = custColors;
				}
			}

			ShowLegend( config );
		}
	}
}

namespace TorroVo.Sdk.SystemEntities.Charts {
	/// <summary>
	/// 100% Stacked Bar
	/// </summary>
	/// <remarks>
	/// Stacked Bar charts represent each value as a slice, the entire chart is always 100% so this displays a percentage per Xaxis
	/// Rather than plotting values on a Y axis a stacked bar chart instead get stacked bar segments relative to their value's percentage.
	/// </remarks>
	public class HundredPercentStackedBarChart : IChart {
		public ChartBase Render<T>( ChartConfiguration config, IUserSetting setting, List<T> data, FieldInfoDictionary fieldsInformation ) where T: IBusinessData, new() {
			// Horizontal must be set before SetData, because SetData chooses the axis titles from
			// it.
			BarColumnLineAreaChart barColumnAreaLineChart = new BarColumnLineAreaChart {
				PlotOptions = {
					Bar = {
						Horizontal = true
					}
				}
			};
			barColumnAreaLineChart.SetData( config, setting, data, fieldsInformation );
			// Stacking settings are applied after SetData; SetData does not touch Chart, so the
			// order here does not affect the data.
			barColumnAreaLineChart.Chart.Stacked = true;
			barColumnAreaLineChart.Chart.StackType = "100%";
			return barColumnAreaLineChart;
		}
	}
}

namespace TorroVo.Sdk.SystemEntities.Charts {
	/// <summary>
	/// 100% Stacked Column 
	/// </summary>
	/// <remarks>
	/// Stacked Column charts represent each value as a slice, the entire chart is always 100% so this displays a percentage for each category
	/// Rather than plotting values on a Y axis a stacked column chart instead get stacked column segments relative to their value's percentage.
	/// </remarks>
	public class HundredPercentStackedColumnChart : IChart {
		public ChartBase Render<T>( ChartConfiguration config, IUserSetting setting, List<T> data, FieldInfoDictionary fieldsInformation ) where T: IBusinessData, new() {
			// Horizontal must be set before SetData, because SetData chooses the axis titles from
			// it.
			BarColumnLineAreaChart barColumnAreaLineChart = new BarColumnLineAreaChart {
				PlotOptions = {
					Bar = {
						Horizontal = false
					}
				}
			};
			barColumnAreaLineChart.SetData( config, setting, data, fieldsInformation );
			barColumnAreaLineChart.Chart.Stacked = true;
			barColumnAreaLineChart.Chart.StackType = "100%";
			return barColumnAreaLineChart;
		}
	}
}

namespace TorroVo.Sdk.SystemEntities.Charts {
	/// <summary>
	/// Spread information in a circular chart with segment sizes proportional to their values
	/// </summary>
	public class PieDonutChart : ChartBase {
		public PieDonutChart() : base("pie") {
			Labels = new List<string>();
			base.Chart.Toolbar = new ChartToolbar();
		}

		/// <summary>
		/// Labels
		/// </summary>
		[JsonProperty("labels")]
		public List<string> Labels { get; private set; }

		/// <summary>
		/// Series
		/// </summary>
		[JsonProperty("series")]
		public List<object> Series { get; private set; }

		/// <summary>
		/// PlotOptions
		/// </summary>
		[JsonProperty("plotOptions")]
		public PieChartPlotOption PlotOptions { get; set; }

		[JsonProperty("theme")]
		public ChartTheme Theme { get; set; }

		[JsonProperty("noData")]
		public NoData NoData { get; set; }

		[JsonProperty("legend")]
		public Legend Legend { get; set; }

		private void ShowLegend( ChartConfiguration config ) {
			Legend = new Legend {
				Show = config.ShowLegend,
				Position = config.LegendPosition.GetValueOrDefault( "right" )
			};
		}

		/// <summary>
		/// To initialize data
		/// </summary>
		public void SetData<T>( ChartConfiguration config, IUserSetting setting, List<T> data, FieldInfoDictionary fieldsInformation) where T: IBusinessData {
			var firstCategory = config.Categories[0];
			if (firstCategory.FieldFormat == (int)FieldFormat.PeriodMonth) {
				Labels.AddRange(
					data.Select(x => x.GetFieldValue<DateTime>(firstCategory.ChartCategory).ToString("MMM yyyy")).Distinct());
			} else if (firstCategory.FieldFormat == (int)FieldFormat.PeriodYear) {
				Labels.AddRange(
					data.Select(x => x.GetFieldValue<DateTime>(firstCategory.ChartCategory).Year.ToString()).Distinct());
			} else {
				Labels.AddRange(data
					.Select( x => x.GetFormattedValue( firstCategory.ChartCategory, setting, fieldsInformation.GetFieldType( firstCategory.ChartCategory ) ) ).Distinct() );
			}

			// Unlike the other charts, condition values are not de-duplicated here, so there is
			// one entry per data row.
			FirstCategoryValues.AddRange( data.Select( x => x.GetAsStringValue( firstCategory.ConditionField, setting, fieldsInformation.GetFieldType( firstCategory.ConditionField ) ) ) );
			Series = new List<object>();
			// One slice value per data row, while Labels are de-duplicated; repeated category
			// values would leave more values than labels.
			Series.AddRange( data.Select( x => x.GetGroupByValue( "ChartSeries_1", setting ) ) );

			ShowLegend( config );

			// Pie charts ignore SeriesColor and use only the comma-separated Colors list.
			if ( config.Colors.IsNotEmpty() ) {
				var custColors = config.Colors.Split( new[] {","}, StringSplitOptions.RemoveEmptyEntries );
				if ( custColors.Length > 0 ) {
					Colors = custColors;
				}
			}
		}
	}
}

namespace TorroVo.Sdk.SystemEntities.Charts {
	/// <summary>
	/// Stacked Bar
	/// </summary>
	/// <remarks>
	/// A stacked bar chart represents each value as a slice, in a horizontal bar
	/// Rather than plotting values on a Y axis a stacked bar chart instead gets stacked bar segments based on the Y axis
	/// </remarks>
	public class StackedBarChart : IChart {
		public ChartBase Render<T>( ChartConfiguration config, IUserSetting setting, List<T> data, FieldInfoDictionary fieldsInformation ) where T: IBusinessData, new() {
			// Horizontal must be set before SetData, because SetData chooses the axis titles from
			// it.
			BarColumnLineAreaChart barColumnAreaLineChart = new BarColumnLineAreaChart {
				PlotOptions = {
					Bar = {
						Horizontal = true
					}
				}
			};
			barColumnAreaLineChart.SetData( config, setting, data, fieldsInformation );
			barColumnAreaLineChart.Chart.Stacked = true;
			return barColumnAreaLineChart;
		}
	}
}

namespace TorroVo.Sdk.SystemEntities.Charts {
	/// <summary>
	/// Stacked Column 
	/// </summary>
	/// <remarks>
	/// A stacked column  chart represents each value as a slice, in a horizontal column
	/// Rather than plotting values on a Y axis a stacked column chart instead gets stacked column segments based on the Y axis
	/// </remarks>
	public class StackedColumnChart : IChart {
		public ChartBase Render<T>( ChartConfiguration config, IUserSetting setting, List<T> data, FieldInfoDictionary fieldsInformation ) where T: IBusinessData, new() {
			// Horizontal must be set before SetData, because SetData chooses the axis titles from
			// it.
			BarColumnLineAreaChart barColumnAreaLineChart = new BarColumnLineAreaChart {
				PlotOptions = {
					Bar = {
						Horizontal = false
					}
				}
			};
			barColumnAreaLineChart.SetData( config, setting, data, fieldsInformation );
			barColumnAreaLineChart.Chart.Stacked = true;
			return barColumnAreaLineChart;
		}
	}
}
namespace TorroVo.Sdk.SystemEntities.Charts {
	/// <summary>
	/// <para>
	/// In case of heat map chart, if color range is displayed, you can specify the color of histogram corresponding to the range specified
	/// </para>
	/// <para>
	/// The range specification must not overlap
	/// </para>
	/// </summary>
	public class BarChartColorRange {
		[JsonProperty( "from" )]
		public int From { get; set; }

		[JsonProperty( "to" )]
		public int To { get; set; }

		[JsonProperty( "color" )]
		public string Color { get; set; }
	}

	/// <summary>
	/// Heat map chart color settings
	/// </summary>
	public class BarChartColors {
		[JsonProperty( "ranges" )]
		public BarChartColorRange[] Ranges { get; set; }

		[JsonProperty( "backgroundBarColors" )]
		public string[] BackgroundBarColors { get; set; }

		[JsonProperty( "backgroundBarOpacity" )]
		public int? BackgroundBarOpacity { get; set; }
	}
}

namespace TorroVo.Sdk.SystemEntities.Charts {
	/// <summary>
	/// Summary data for dynamic charts
	/// </summary>
	[DataContract]
	[XmlRoot( "Category" )]
	public class CategoryConfiguration {
		/// <summary>
		/// Category field name
		/// </summary>
		[XmlAttribute( "FieldName" )]
		[DataMember]
		public string FieldName { get; set; }

		/// <summary>
		/// Category field indicating parent business name
		/// </summary>
		[XmlAttribute( "ParentBusinessObjectName" )]
		[DataMember]
		public string ParentBusinessObjectName { get; set; }

		/// <summary>
		/// Category field indicating parent business name
		/// </summary>
		[XmlAttribute( "MainBusiessObjectLinkedFieldName" )]
		[DataMember]
		public string MainBusiessObjectLinkedFieldName { get; set; }

		/// <summary>
		/// Category field indicating Format
		/// </summary>
		[XmlAttribute("FieldFormat")]
		[DataMember]
		public int FieldFormat { get; set; }

		#region From report
		/// <summary>
		/// Report component category
		/// </summary>
		[XmlIgnore]
		public string ChartCategory { get; set; }

		/// <summary>
		/// Report component criteria
		/// </summary>
		[XmlIgnore]
		public string ConditionField { get; set; }

		/// <summary>
		/// Property field type
		/// </summary>
		[XmlIgnore]
		public BusinessObjectFieldType FieldType { get; set; }

		/// <summary>
		/// Option choice ID
		/// </summary>
		[XmlIgnore]
		public Guid? OptionSetId { get; set; }

		/// <summary>
		/// Field display label
		/// </summary>
		[XmlIgnore]
		public string FieldLabel { get; set; }
		#endregion
	}
}

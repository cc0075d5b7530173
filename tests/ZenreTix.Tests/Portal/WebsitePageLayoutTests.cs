/*
 * Checks that WebsitePageLayout turns its widget list into JSON with Serialize and reads it back
 * with Deserialize. It also checks which property names and number formats the JSON uses, and that
 * widgets without settings and unset ids are left out. Malformed input must surface as a Json.NET
 * exception.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using TorroVo.Portal.Shared.Entities;
using TorroVo.Portal.Shared.Enums;
using Xunit;

namespace ZenreTix.Tests.Portal
{
    public class WebsitePageLayoutTests
    {
        [Fact]
        public void LayoutSavesAndLoadsItsWidgets()
        {
            var viewId = Guid.NewGuid();
            var layout = new WebsitePageLayout
            {
                Widgets = new List<WebsitePageWidget>
                {
                    new WebsitePageWidget { Title = "Cases", X = 1.5m, Y = 2, Width = 6, Height = 4, Settings = new WebsiteWidgetSettings { Id = "w1", Type = WebsiteWidgetType.GridView, DataViewId = viewId, ViewIds = new List<Guid> { viewId } } },
                    new WebsitePageWidget { Title = "Blank", Width = 12 },
                },
            };

            var json = layout.Serialize();
            var loaded = WebsitePageLayout.Deserialize(json);

            // Widget properties are written in lower case while Settings keeps Pascal case. The
            // decimal Y is written with a decimal point (2.0), and width and height are written as
            // integers.
            Assert.Contains("\"title\":\"Cases\",\"x\":1.5,\"y\":2.0,\"width\":6,\"height\":4,\"settings\":{", json);
            Assert.Equal(2, loaded.Widgets.Count);
            var first = loaded.Widgets[0];
            Assert.Equal(("Cases", 1.5m, 2m, 6, 4), (first.Title, first.X, first.Y, first.Width, first.Height));
            Assert.Equal(("w1", WebsiteWidgetType.GridView, (Guid?)viewId), (first.Settings.Id, first.Settings.Type, first.Settings.DataViewId));
            Assert.Equal(new[] { viewId }, first.Settings.ViewIds);
            // The second widget had no Settings and loads back with Settings null.
            Assert.Null(loaded.Widgets[1].Settings);
        }

        [Fact]
        public void UnsetSettingsAndIdsAreLeftOut()
        {
            var layout = new WebsitePageLayout
            {
                Widgets = new List<WebsitePageWidget>
                {
                    new WebsitePageWidget { Title = "Blank" },
                    new WebsitePageWidget { Title = "Form", Settings = new WebsiteWidgetSettings { Id = "w2", Type = WebsiteWidgetType.DataForm } },
                },
            };

            var json = layout.Serialize();

            // A widget without Settings ends right after height, so no settings key is written,
            // but unset numbers are still written as zeros.
            Assert.Contains("\"title\":\"Blank\",\"x\":0.0,\"y\":0.0,\"width\":0,\"height\":0}", json);
            // The widget type is written as its enum number, DataForm being 1.
            Assert.Contains("\"Id\":\"w2\",\"Type\":1", json);
            // None of the unset nullable ids appears in the JSON at all.
            Assert.DoesNotContain("BusinessObjectId", json);
            Assert.DoesNotContain("DataViewId", json);
            Assert.DoesNotContain("DataFormId", json);
            Assert.DoesNotContain("WebsiteSplashScreenId", json);
        }

        [Theory]
        [InlineData("{\"Widgets\":[{\"width\":\"wide\"}]}")]
        public void MalformedLayoutJsonThrows(string json)
        {
            // "wide" cannot be read as a number for width. ThrowsAny also accepts subclasses such
            // as reader errors.
            Assert.ThrowsAny<JsonException>(() => WebsitePageLayout.Deserialize(json));
        }
    }
}

// Stand-in for the VSTO runtime (Microsoft.Office.Tools.Common), which is not available here: the base
// of a designer-made ribbon; its parts come from the host's ribbon factory.
using System.Collections.Generic;
using System.ComponentModel;

namespace Microsoft.Office.Tools.Ribbon
{
    public class RibbonBase : Component, IRibbonExtension
    {
        protected RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
        }

        public RibbonFactory Factory { get; }

        public string Name { get; set; }

        /// <summary>
        /// The ribbon IDs (comma-separated) of the host windows that show this ribbon.
        /// </summary>
        public string RibbonType { get; set; }

        public IList<RibbonTab> Tabs { get; } = new List<RibbonTab>();

        /// <summary>
        /// The host lays a ribbon's tabs out when it shows the ribbon, after the ribbon is built,
        /// so there is no layout to hold off here.
        /// </summary>
        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }
    }
}

// Stand-in for the VSTO runtime (Microsoft.Office.Tools.Common), which is not available here: creates
// the ribbon parts of the host (tabs, groups, buttons) and keeps the ribbons the add-in registered.
using System.Collections.Generic;

namespace Microsoft.Office.Tools.Ribbon
{
    public abstract class RibbonFactory
    {
        /// <summary>
        /// The add-in's ribbons, registered as it loads.
        /// </summary>
        internal List<IRibbonExtension> Ribbons { get; } = new List<IRibbonExtension>();

        public abstract RibbonTab CreateRibbonTab();

        public abstract RibbonGroup CreateRibbonGroup();

        public abstract RibbonButton CreateRibbonButton();
    }
}

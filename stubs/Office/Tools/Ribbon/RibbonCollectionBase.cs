// Stand-in for the VSTO runtime (Microsoft.Office.Tools.Common), which is not available here: the base
// of an add-in's ThisRibbonCollection, a read-only view of the ribbons registered with the factory.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Microsoft.Office.Tools.Ribbon
{
    public abstract class RibbonCollectionBase : ReadOnlyCollection<IRibbonExtension>
    {
        protected RibbonCollectionBase(RibbonFactory factory) : base(factory.Ribbons)
        {
        }

        protected T GetRibbon<T>() where T : IRibbonExtension
        {
            return (T)GetRibbon(typeof(T));
        }

        /// <summary>
        /// The first registered ribbon of the type, or null.
        /// </summary>
        protected IRibbonExtension GetRibbon(Type customRibbonType)
        {
            return this.FirstOrDefault(customRibbonType.IsInstanceOfType);
        }

        /// <summary>
        /// The ribbons of the type shown in the window. The host has one window, which shows every
        /// registered ribbon.
        /// </summary>
        protected IList<IRibbonExtension> GetRibbonContextCollection(object contextWindow, Type customRibbonType)
        {
            return this.Where(customRibbonType.IsInstanceOfType).ToList();
        }
    }
}

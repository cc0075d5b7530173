using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Office.Tools.Ribbon;

namespace ZenreTix.WordAddin
{
    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "16.0.0.0")]
    internal sealed class ThisRibbonCollection : RibbonCollectionBase, RibbonReadOnlyCollection, IList<IRibbonExtension>, ICollection<IRibbonExtension>, IEnumerable<IRibbonExtension>, IEnumerable
    {
        internal ZenreTixRibbon CRMRibbon
        {
            get { return this.GetRibbon<ZenreTixRibbon>(); }
        }

        internal ThisRibbonCollection(RibbonFactory factory) : base(factory)
        {
        }

        IRibbonExtension RibbonReadOnlyCollection.GetRibbon(Type customRibbonType)
        {
            return base.GetRibbon(customRibbonType);
        }

        IList<IRibbonExtension> RibbonReadOnlyCollection.GetRibbonContextCollection(object contextWindow, Type customRibbonType)
        {
            return base.GetRibbonContextCollection(contextWindow, customRibbonType);
        }
    }
}

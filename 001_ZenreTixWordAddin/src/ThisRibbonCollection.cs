/*
 * Gives Office tooling access to the add-in's ribbons through the read-only ribbon collection
 * interfaces, and adds a typed property for the ZenreTixRibbon. Every member forwards to
 * RibbonCollectionBase, so lookups depend on the base class and on the factory passed in at
 * construction.
 */
using System;

namespace ZenreTix.WordAddin
{
    /// <summary>
    /// DebuggerNonUserCode makes the debugger step over these members instead of stopping in them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "16.0.0.0")]
    internal sealed class ThisRibbonCollection : global::Microsoft.Office.Tools.Ribbon.RibbonCollectionBase, global::Microsoft.Office.Tools.Ribbon.RibbonReadOnlyCollection, global::System.Collections.Generic.IList<global::Microsoft.Office.Tools.Ribbon.IRibbonExtension>, global::System.Collections.Generic.ICollection<global::Microsoft.Office.Tools.Ribbon.IRibbonExtension>, global::System.Collections.Generic.IEnumerable<global::Microsoft.Office.Tools.Ribbon.IRibbonExtension>, global::System.Collections.IEnumerable
    {
        internal ZenreTixRibbon CRMRibbon
        {
            get
            {
                // Returns the ribbon instance that this add-in registered for the ZenreTixRibbon
                // type.
                return this.GetRibbon<ZenreTixRibbon>();
            }
        }

        internal ThisRibbonCollection(global::Microsoft.Office.Tools.Ribbon.RibbonFactory factory) : base(factory)
        {
        }

        /// <summary>
        /// These explicit interface members can only be reached through a RibbonReadOnlyCollection
        /// reference. They pass their arguments unchanged to the base lookups, one by ribbon type
        /// and one by context window and ribbon type.
        /// </summary>
        global::Microsoft.Office.Tools.Ribbon.IRibbonExtension global::Microsoft.Office.Tools.Ribbon.RibbonReadOnlyCollection.GetRibbon(Type customRibbonType)
        {
            return base.GetRibbon(customRibbonType);
        }

        global::System.Collections.Generic.IList<global::Microsoft.Office.Tools.Ribbon.IRibbonExtension> global::Microsoft.Office.Tools.Ribbon.RibbonReadOnlyCollection.GetRibbonContextCollection(object contextWindow, Type customRibbonType)
        {
            return base.GetRibbonContextCollection(contextWindow, customRibbonType);
        }
    }
}

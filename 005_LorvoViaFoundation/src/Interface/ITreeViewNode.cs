namespace LorvoVia.Foundation.Interface
{
    using System.Collections.Generic;

    /// <summary>
    /// Defines the core properties of a generic treeview item.
    /// </summary>
    public interface ITreeViewNode
    {
        /// <summary>
        /// The Id of the given tree view node. Can be same as NodeValue
        /// </summary>
        string NodeId { get; set; }

        /// <summary>
        /// The Display text of the given tree view node
        /// </summary>
        string NodeText { get; set; }

        /// <summary>
        /// The Value of the given tree view node
        /// </summary>
        string NodeValue { get; set; }

        /// <summary>
        /// The Type of the given tree view node
        /// </summary>
        string NodeType { get; set; }

        /// <summary>
        /// The whether the node has the check box enabled
        /// </summary>
        bool? NodeChecked { get; set; }

        /// <summary>
        /// The whether the node has the disable option enabled
        /// </summary>
        bool? NodeDisabled { get; set; }

        /// <summary>
        /// The child nodes for the current node
        /// </summary>
        List<ITreeViewNode> ChildNodes { get; set; }
    }
}

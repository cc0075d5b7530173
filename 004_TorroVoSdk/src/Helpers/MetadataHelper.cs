/*
 * Builds default navigation and toolbar metadata. GetMenu returns a single Menu group holding a
 * Related Records subgroup. The toolbar extension methods each append one preconfigured script
 * button to a PublishedToolbar's ToolbarItems, with no check for an existing item of the same
 * name.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using System.Collections.Generic;

namespace TorroVo.Sdk.Helpers
{
    /// <summary>
    /// A set of helper methods used for building metadata for Register module
    /// </summary>
    internal static class MetadataHelper
    {
        /// <summary>
        /// Retrieve default menu and subgroup
        /// </summary>
        /// <param name="subGroup"></param>
        /// <returns></returns>
        internal static List<PublishedNavigationGroup> GetMenu(out PublishedNavigationSubGroup subGroup)
        {
            // The list holds one group with the unique name grpRelated, labelled Menu.
            List<PublishedNavigationGroup> publishedNavigationGroups = new List<PublishedNavigationGroup>();
            PublishedNavigationGroup related = new PublishedNavigationGroup();
            related.UniqueName = "grpRelated";
            related.GroupLabel = "Menu";
            publishedNavigationGroups.Add(related);

            // The subgroup is returned through the out parameter as well as attached to the group,
            // so callers can add related-record items to it directly without searching the
            // returned menu.
            subGroup = new PublishedNavigationSubGroup();
            subGroup.Label = "Related Records";
            subGroup.UniqueName = "RelatedItems";
            related.SubGroups.Add(subGroup);
            return publishedNavigationGroups;
        }

        /// <summary>
        /// Append default delete button to toolbar items
        /// </summary>
        /// <param name="toolbar"></param>
        internal static void AppendDeleteButton(this PublishedToolbar toolbar)
        {
            // The form delete button calls CW.DataForm.DeleteRecord(). It is not available in
            // create mode but is available for inactive records; its update-mode availability is
            // left at ToolbarItem's default.
            toolbar.ToolbarItems.Add(new PublishedToolbarItem
            {
                ToolbarItem = new ToolbarItem
                {
                    Name = "DeleteRecordButton",
                    ToolbarAction = ToolbarAction.ExecuteScript,
                    ImageName = "toolbar_icon-delete.png",
                    DisplayOrder = 4,
                    FunctionName = "CW.DataForm.DeleteRecord()",
                    AvailableInCreateMode = false,
                    AvailableInInactiveMode = true
                },
                Label = "Delete",
                Tooltip = "Delete record"
            });
        }

        /// <summary>
        /// Activate calls CW.DataForm.ActivateRecord() and is turned off for create and update
        /// modes and on for inactive mode. It shares DisplayOrder 4 with the delete buttons.
        /// </summary>
        internal static void AppendActivateButton(this PublishedToolbar toolbar)
        {
            toolbar.ToolbarItems.Add(new PublishedToolbarItem
            {
                ToolbarItem = new ToolbarItem
                {
                    Name = "ActivateButton",
                    ToolbarAction = ToolbarAction.ExecuteScript,
                    ImageName = "toolbar_icon-activate.png",
                    DisplayOrder = 4,
                    FunctionName = "CW.DataForm.ActivateRecord()",
                    AvailableInCreateMode = false,
                    AvailableInInactiveMode = true,
                    AvailableInUpdateMode = false
                },
                Label = "Activate",
                Tooltip = "Activate record"
            });
        }

        /// <summary>
        /// Append default delete button to list toolbar items
        /// </summary>
        /// <param name="toolbar"></param>
        internal static void AppendListDeleteButton(this PublishedToolbar toolbar)
        {
            // This matches AppendDeleteButton in name, image, order and mode flags, except that
            // the script calls CW.DataGrid.DeleteRecord() on the list's grid instead of the data
            // form.
            toolbar.ToolbarItems.Add(new PublishedToolbarItem
            {
                ToolbarItem = new ToolbarItem
                {
                    Name = "DeleteRecordButton",
                    ToolbarAction = ToolbarAction.ExecuteScript,
                    ImageName = "toolbar_icon-delete.png",
                    DisplayOrder = 4,
                    FunctionName = "CW.DataGrid.DeleteRecord()",
                    AvailableInCreateMode = false,
                    AvailableInInactiveMode = true
                },
                Label = "Delete",
                Tooltip = "Delete record"
            });
        }
    }
}

using System.Collections.Generic;

namespace TorroVo.Sdk.Workflow
{
    /// <summary>
    /// WorkflowPluginInfo defines the read only description of a class that extends WorkflowPlugin. 
    /// Data placed in this class is used to generate build the worklow XML format for the action. 
    /// </summary>
    public class WorkflowPluginInfo
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public WorkflowPluginInfo()
        {
            // Starts empty, so callers can add fields without a null check.
            Fields = new List<WorkflowPluginFieldInfo>();
        }
        /// <summary>
        /// Name of this plugin to be displayed to the user when available
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// The group that this plugin will displayed in
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// The Business Object Type id of business object that this action can be run on
        /// </summary>
        public int ValidForBusinessObjectType { get; set; }

        /// <summary>
        /// Business Object names that this plugin action is available for
        /// </summary>
        public string[] ValidForBusinessObjects { get; set; }

        /// <summary>
        /// List of fields in the plugin
        /// </summary>
        public List<WorkflowPluginFieldInfo> Fields { get; set; }
    }
}

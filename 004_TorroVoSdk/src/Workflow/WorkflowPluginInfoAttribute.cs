using System;

namespace TorroVo.Sdk.Workflow
{
    /// <summary>
    /// Description of a Workflow plugin
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class WorkflowPluginInfoAttribute : Attribute
    {
        /// <summary>
        /// The DisplayName of this plugin
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// The group that this plugin will be listed in
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// A filter to limit the use of this action to only certain business objects
        /// </summary>
        public int ValidForBusinessObjectType { get; set; }

        /// <summary>
        /// Business Object names that this plugin action is available for
        /// </summary>
        public string[] ValidForBusinessObjects { get; set; }

        /// <summary>
        /// Both filters are optional: a null name list and a type of 0 are the defaults when they
        /// are omitted.
        /// </summary>
        public WorkflowPluginInfoAttribute(string displayName, string group,string[] validForBusinessObjects = null, int businessObjectType = 0)
        {
            DisplayName = displayName;
            GroupName = group;
            ValidForBusinessObjects = validForBusinessObjects;
            ValidForBusinessObjectType = businessObjectType;
        }
    }
}

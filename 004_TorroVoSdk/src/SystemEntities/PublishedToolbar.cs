/*
 * Models a published toolbar with its type, a flag, its items and the script files it loads. The
 * constructor creates both lists, and helpers add script-running items, remove items by name and
 * add script files; each item wraps a ToolbarItem and turns its function name into a callable
 * statement.
 */
using TorroVo.Sdk.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class PublishedToolbar
    {
        public PublishedToolbar()
        {
            ToolbarScriptFiles = new List<PublishedToolbarScript>();
            ToolbarItems = new List<PublishedToolbarItem>();
        }
        [DataMember]
        public ToolbarType ToolbarType { get; set; }
        [DataMember]
        public bool UserResourcePath { get; set; }
        [DataMember]
        public List<PublishedToolbarItem> ToolbarItems { get; set; }
        [DataMember]
        public List<PublishedToolbarScript> ToolbarScriptFiles { get; set; }

        /// <summary>
        /// The null check covers a list replaced with null through the public setter or left null
        /// by deserialization, which does not run the constructor.
        /// </summary>
        internal void AddScriptFile(string fileName, int loadOrder)
        {
            if(ToolbarScriptFiles==null)
            {
                ToolbarScriptFiles = new List<PublishedToolbarScript>();
            }
            ToolbarScriptFiles.Add(new PublishedToolbarScript() { FileName = fileName });
        }

        /// <summary>
        /// Compares ToolbarItem.Name exactly and case-sensitively, removing every item with that
        /// name.
        /// </summary>
        public void RemoveItem(string name)
        {
            this.ToolbarItems.RemoveAll(x => x.ToolbarItem.Name.Equals(name));
        }

        /// <summary>
        /// Each item added here executes a script, and its tooltip is the same text as its label.
        /// </summary>
        public void AddToolbarItem(string name,string functionName, string label, string image = "", bool availableInInactiveMode = false,bool availableInCreateMode = false)
        {
            this.ToolbarItems.Add(new PublishedToolbarItem() { ToolbarItem = new ToolbarItem() { Name = name, ToolbarAction = ToolbarAction.ExecuteScript, ImageName = image, FunctionName = functionName, AvailableInCreateMode = availableInCreateMode, AvailableInInactiveMode = availableInInactiveMode }, Label = label, Tooltip = label });
        }
    }

    [DataContract]
    public class PublishedToolbarItem
    {
        [DataMember]
        public ToolbarItem ToolbarItem { get; set; }
        [DataMember]
        public string Label { get; set; }
        [DataMember]
        public string Tooltip { get; set; }

        [DataMember]
        public List<ToolbarItemPrivilege> ToolbarItemPrivileges { get; set; }

        /// <summary>
        /// Turns FunctionName into a statement: "save" becomes "save();", "save(1)" becomes
        /// "save(1);", and a name already ending in ";" is returned unchanged.
        /// </summary>
        public string GetFunctionScript()
        {
            if (!ToolbarItem.FunctionName.EndsWith(";") && !ToolbarItem.FunctionName.EndsWith(")"))
                return string.Format("{0}();", this.ToolbarItem.FunctionName);
            else
            {
                if (!ToolbarItem.FunctionName.EndsWith(";"))
                    return string.Format("{0};", this.ToolbarItem.FunctionName);
                else
                    return ToolbarItem.FunctionName;
            }
        }
    }
}

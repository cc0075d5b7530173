/*
 * Pairs a plugin type and its assembly, both identified by Guid, with the type's name and display
 * name.
 */
using System;

namespace TorroVo.Sdk.SystemEntities.FormsEngine {
    public class PluginTypeDisplay {
        public PluginTypeDisplay() { }

        public Guid Id { get; set; }

        public Guid AssemblyId { get; set; }

        public string TypeName { get; set; }

        public string DisplayName { get; set; }
    }
}

/*
 * Wraps a list of package files for XML serialization, each item written as a file element.
 * Serialize returns the XML text, or logs any exception and returns an empty string, so callers
 * must check for empty.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Logging;

namespace TorroVo.Sdk.SystemEntities
{
    public class PackageFiles
    {
        public PackageFiles()
        {
            Files = new List<PackageFile>();
        }

        [XmlArrayItem("file")]
        public List<PackageFile> Files { get; set; }

        public string Serialize()
        {
            try
            {
                return Serializer.Serialize<PackageFiles>(this, true);
            }
            catch (Exception exc)
            {
                Logger.TraceError(exc);
            }

            return string.Empty;
        }
    }
}

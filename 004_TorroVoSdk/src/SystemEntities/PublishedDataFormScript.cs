/*
 * Serializable description of a form script file: its name, whether to use a local file or a
 * relative path, and a module flag that is null when unset.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class PublishedDataFormScript
    {
        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public bool UseLocalFile { get; set; }

        [DataMember]
        public bool UseRelativePath { get; set; }

        [DataMember]
        public bool? IsModule { get; set; }
    }
}

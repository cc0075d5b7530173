/*
 * Data contract naming a toolbar script file, with flags for relative paths and module loading.
 */
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class PublishedToolbarScript
    {
        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public bool UseRelativePath { get; set; }

        [DataMember]
        public bool IsModule { get; set; }
    }
}

using System.Runtime.Serialization;

namespace LorvoVia.Foundation.SystemEntities
{
    /// <summary>
    /// Cache size
    /// </summary>
    [DataContract]
    public class CacheSize
    {
        /// <summary>
        /// Key
        /// </summary>
        [DataMember]
        public string Key { get; set; }

        /// <summary>
        /// Environment key
        /// </summary>
        [DataMember]
        public string Environment { get; set; }

        /// <summary>
        /// Cache name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Type name
        /// </summary>
        [DataMember]
        public string TypeName { get; set; }

        /// <summary>
        /// Number of records
        /// </summary>
        [DataMember]
        public int Count { get; set; }


        /// <summary>
        /// Last modified date
        /// </summary>
        [DataMember]
        public string LastModifiedOn { get; set; }

        /// <summary>
        /// Class name
        /// </summary>
        [DataMember]
        public string ClassName { get; set; }
    }
}

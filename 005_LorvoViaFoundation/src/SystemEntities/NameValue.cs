using System.Runtime.Serialization;

namespace LorvoVia.Foundation.SystemEntities
{
    /// <summary>
    /// Name value pair
    /// </summary>
    [DataContract]
    public class NameValue<T>
    {
        /// <summary>
        /// Name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        [DataMember]
        public T Value { get; set; }
    }


   
}

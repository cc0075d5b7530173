using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Extensions;

namespace LorvoVia.Foundation.SystemEntities
{
    /// <summary>
    /// Name value with GUID key
    /// </summary>
    [DataContract]
    public class GuidNameValue
    {
        /// <summary>
        /// Guid
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }
        /// <summary>
        /// Name 
        /// </summary>
        [DataMember]
        public String Name { get; set; }
    }


    /// <summary>
    /// Guid name value collection
    /// </summary>
    [CollectionDataContract]
    public class GuidNameValueCollection : List<GuidNameValue>
    {
        public GuidNameValueCollection()
        {
        }
    }
    /// <summary>
    /// Container for name
    /// </summary>
    [CollectionDataContract]
    public class GuidTextDictionary : Dictionary<Guid, string>
    {
        /// <summary>
        /// Retrieve text from value, otherwise return blank
        /// </summary>
        /// <param name="id">Guid identifier</param>
        /// <returns>Name</returns>
        public string GetText(Guid? id, string defaultText)
        {
            return GetText(id).GetValueOrDefault(defaultText);
        }
        /// <summary>
        /// Retrieve text from value, otherwise return blank
        /// </summary>
        /// <param name="id">Guid identifier</param>
        /// <returns>Name</returns>
        public string GetText(Guid? id)
        {
            // A null id gives an empty string, while an id not in the dictionary gives null.
            if (!id.HasValue)
            {
                return string.Empty;
            }
            string name;
            // TryGetValue leaves name null when the key is absent, so a missing entry never
            // throws.
            this.TryGetValue(id.Value, out name);
            return name;
        }
    }
}

using System.Collections.Generic;

namespace LorvoVia.Foundation.SystemEntities
{
    /// <summary>
    /// This class was created for two reasons. 1) Enable RebindableList to bind to WCF without error
    /// 2) to create a NameValue collection
    /// </summary>
    public class StringNameValueCollection
    {
        /// <summary>
        /// Intialize the reference type
        /// </summary>
        public StringNameValueCollection()
        {
            // The list starts empty rather than null, so callers can add items straight away.
            NameValueCollection = new List<NameValue<string>>();
        }
        /// <summary>
        /// Name value collection
        /// </summary>
        public List<NameValue<string>> NameValueCollection { get; set; }
    }
}

using System;
using System.Collections.Generic;
using LorvoVia.Foundation.Exceptions;

namespace LorvoVia.Foundation.SystemEntities
{ 
    /// <summary>
    /// A gui based dictionary container
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [Serializable]
    public class GuidValueDictionary<T> : Dictionary<Guid, T>
    {
        
        /// <summary>
        /// Default constructor
        /// </summary>
        public GuidValueDictionary()
        {
        }

        /// <summary>
        /// Constructor with initial capacity
        /// </summary>
        /// <param name="capacity"></param>
        public GuidValueDictionary(int capacity)
            : base(capacity)
        {

        }

        /// <summary>
        /// Exception
        /// </summary>
        public FaultException Exception { get; set; }

        
    }
}

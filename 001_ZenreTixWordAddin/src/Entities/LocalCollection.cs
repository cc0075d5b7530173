using LorvoVia.Foundation.SystemEntities;
using System;

namespace ZenreTix.WordAddin.Entities
{
    /// <summary>
    /// This class is designed to accompany references that need to load a lookup function, to get a list of reference values.
    /// 
    /// Instead of keeping references as a single object, create a call to this collection and retrieve the references using the reference parameters from the supporting objects
    /// 
    /// </summary>
    /// <typeparam name="T">
    /// The Entity Type of the concept
    /// 
    /// </typeparam>
    internal class LocalCollection<T>
    {
        /// <summary>
        /// The function that returns the entity
        /// 
        /// </summary>
        private readonly Func<Guid, T> _func;
        
        /// <summary>
        /// Form a lookup dictionary
        /// 
        /// </summary>
        private readonly GuidValueDictionary<T> _dict = new GuidValueDictionary<T>();

        /// <summary>
        /// Creates a new local collection
        /// 
        /// </summary>
        /// <param name="retrieveRecordsFunction">
        /// A function that receives as
        /// 
        /// Parameters:
        /// 
        ///     Key: A guid key value which needs to be converted into a value
        ///     Returns: T (The entity type required for this Collection)
        /// 
        /// </param>
        private LocalCollection(Func<Guid, T> retrieveRecordsFunction)
        {
            // The function is stored as given and only invoked on a cache miss from the indexer,
            // so a null function fails on first lookup, not here.
            _func = retrieveRecordsFunction;
        }

        /// <summary>
        /// Creates a new Local Collection with a retrieve records function
        /// 
        /// </summary>
        /// <param name="retrieveRecordsFunction">
        /// A function that receives as
        /// 
        /// Parameters:
        /// 
        ///     Key: A guid key value which needs to be converted into a value
        ///     Returns: T (The entity type required for this Collection)
        /// 
        /// </param>
        public static LocalCollection<T> WithRetrieveRecordsFunc(Func<Guid, T> retrieveRecordsFunction)
        {
            // The constructor is private, so this factory is the only way to build a collection
            // and every collection carries its retrieve function.
            return new LocalCollection<T>(retrieveRecordsFunction);
        }

        /// <summary>
        /// Retrieves a record from the parameter given
        /// 
        /// </summary>
        /// <param name="key">
        /// The GUID key used for this key item
        /// 
        /// </param>
        public T this[Guid key]
        {
            get
            {
                // Checking and then assigning is not atomic, so two threads missing the same key
                // may both invoke the function.
                if (!_dict.ContainsKey(key))
                {
                    // A miss calls the function once and stores whatever it returns, including
                    // null or default values, so later lookups of that key reuse the cached result
                    // instead of retrieving again. Exceptions from the function leave the key
                    // uncached.
                    _dict[key] = _func.Invoke(key);
                }

                // Every read goes through the dictionary, so repeated keys cost one retrieval for
                // the lifetime of this collection; entries are never refreshed or removed.
                return _dict[key];
            }
        }
    }
}

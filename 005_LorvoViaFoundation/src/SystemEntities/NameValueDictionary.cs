using System;
using System.Collections.Generic;
using System.Linq;
using LorvoVia.Foundation.Exceptions;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace LorvoVia.Foundation.SystemEntities
{

    /// <summary>
    /// A name based dictionary container
    /// </summary>
    [CollectionDataContract]
    [Serializable]
    public class NameValueDictionary<T> : IDictionary<string, T>
    {

         /// <summary>
        /// Container Items
        /// </summary>
        private readonly Dictionary<string, T> _items;

        /// <summary>
        /// Default constructor
        /// </summary>
        public NameValueDictionary()
        {
            // Keys compare with ordinal ignore case, so "Name" and "NAME" address the same entry.
            _items = new Dictionary<string, T>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Constructor with initial capacity
        /// </summary>
        /// <param name="capacity"></param>
        public NameValueDictionary(int capacity)
        {
            _items = new Dictionary<string, T>(capacity, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Constructor with initial items
        /// </summary>
        /// <param name="items">Items</param>
        public NameValueDictionary(IDictionary<string, T> items)
        {
            // The copy uses the ignore-case comparer, so a source holding keys that differ only in
            // case throws ArgumentException.
            _items = new Dictionary<string, T>(items, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Add a new name value
        /// </summary>
        /// <param name="key">Name</param>
        /// <param name="value">value</param>
        public void Add(string key, T value)
        {
            // An existing key is overwritten instead of throwing; the stored key keeps the
            // spelling it was first added with.
            if (!_items.ContainsKey(key))
            {
                _items.Add(key, value);
            }
            else
            {
                _items[key] = value;
            }
        }

        /// <summary>
        /// Check if container contains key
        /// </summary>
        /// <param name="key">NameValue key</param>
        /// <returns>True if contains, otherwise false</returns>
        public bool ContainsKey(string key)
        {
            return _items.ContainsKey(key);
        }

        /// <summary>
        /// Check if container contains value
        /// </summary>
        /// <param name="value">NameValue value</param>
        /// <returns>True if contains, otherwise false</returns>
        public bool ContainsValue(T value)
        {
            return _items.ContainsValue(value);
        }

        /// <summary>
        /// Get keys
        /// </summary>
        public ICollection<string> Keys
        {
            get { return _items.Keys; }
        }

        /// <summary>
        /// Remove container item
        /// </summary>
        /// <param name="key">Name key</param>
        /// <returns>True if success, otherwise false</returns>
        public bool Remove(string key)
        {
            return _items.Remove(key);
        }


        /// <summary>
        /// Remove items not in passed list
        /// </summary>
        /// <param name="list">List</param>
        public void RemoveNotInList(List<string> list)
        {
            // A key stays only if the list holds it ignoring case; keys to remove are collected
            // into a list first because removing while enumerating the dictionary would throw. The
            // list is lower-cased again for every entry, so cost grows with entries times list
            // length.
            foreach (string key in _items.Where(kvp => !list.ConvertAll(d => d.ToLower()).Contains(kvp.Key.ToLower())).Select(x => x.Key).ToList())
            {
                _items.Remove(key);
            }

        }
        ///<summary>
        ///Attempt to retrieve a key value from the container
        ///</summary>
        ///<returns>True if value found, otherwise false</returns>
        ///<param name="key">NameValue key to find</param>
        ///<param name="value">Value if found, otherwise null</param>
        public bool TryGetValue(string key, out T value)
        {
            return _items.TryGetValue(key, out value);
        }

        /// <summary>
        /// Retrieve container values
        /// </summary>
        public ICollection<T> Values
        {
            get { return _items.Values; }
        }

        /// <summary>
        /// Retrieve indexed values
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public T this[string key]
        {
            get
            {
                // A missing key returns default(T), such as null or 0, instead of throwing
                // KeyNotFoundException.
                T t = default(T);
                _items.TryGetValue(key, out t);
                return t;
            }
            set
            {
                // Setting through the indexer goes through Add, so it inserts or overwrites.
                Add(key, value);
            }
        }

        #region ICollection<KeyValuePair<string,T>> Members

        /// <summary>
        /// ICollection member to add container item
        /// </summary>
        /// <param name="item">NameValue pair</param>
        public void Add(KeyValuePair<string, T> item)
        {
            Add(item.Key, item.Value);
        }

        /// <summary>
        /// ICollection member clear container
        /// </summary>
        public void Clear()
        {
            _items.Clear();
        }

        /// <summary>
        /// ICollection member contain check
        /// </summary>
        /// <param name="item">KeyValue item</param>
        /// <returns>True if contains else false</returns>
        public bool Contains(KeyValuePair<string, T> item)
        {
            // Only the key is checked; the value in the pair is ignored.
            return ContainsKey(item.Key);
        }

        /// <summary>
        /// Copy container items to collection
        /// </summary>
        /// <param name="array">Collection</param>
        /// <param name="arrayIndex">Index to copy from</param>
        public void CopyTo(KeyValuePair<string, T>[] array, int arrayIndex)
        {
            // Items are copied to a snapshot array first; the target must have room from
            // arrayIndex onward or the copy throws.
            _items.ToArray().CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Count of container items
        /// </summary>
        public int Count
        {
            get { return _items.Count; }
        }

        /// <summary>
        /// Indicate collection is read only
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Remove specificed item
        /// </summary>
        /// <param name="item">Named value item</param>
        /// <returns>True if item found and removed otherwise false</returns>
        public bool Remove(KeyValuePair<string, T> item)
        {
            // Removes by key alone, whatever value the pair carries.
            return Remove(item.Key);
        }

        #endregion

        #region IEnumerable<KeyValuePair<string,T>> Members

        /// <summary>
        /// Container enumerator
        /// </summary>
        /// <returns>IEnumerator of NameValue Pair</returns>
        public IEnumerator<KeyValuePair<string, T>> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        ///<summary>
        ///Container enumerator
        ///</summary>
        ///<returns>IEnumerator</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        #endregion


        /// <summary>
        /// Exceptions
        /// </summary>
        public FaultException Exception { get; set; }
    }

    

}

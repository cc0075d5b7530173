/*
 * Collects lists of changed field names in a lookup keyed first by component type and then by
 * component id. ComponentChangeSet input arrives as comma-separated text, which is split,
 * lowercased and merged with what is already stored. ChangeSet input brings a ready list that is
 * stored as is. TryGet reads one entry back, and ToList and ToChangeSetDictionary convert between
 * this lookup and a flat list of ChangeSet.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Extensions;

#endregion

namespace TorroVo.Sdk.SystemEntities
{
    public class ChangeSetDictionary
    {
        /// <summary>
        /// The outer key is the component type, the inner key is the component id, and the value is
        /// the list of changed field names.
        /// </summary>
        private readonly Dictionary<ProductComponentType, Dictionary<Guid, List<string>>> _dictionary;

        public ChangeSetDictionary()
        {
            _dictionary = new Dictionary<ProductComponentType, Dictionary<Guid, List<string>>>();
        }

        public void Add( ComponentChangeSet x )
        {
            // A change set without changed-field text adds nothing, not even an empty entry for
            // its type or id.
            if ( x.ChangedFields.IsEmpty() )
            {
                return;
            }

            Dictionary<Guid, List<string>> idDictionary;
            if ( !_dictionary.TryGetValue( (ProductComponentType)x.ComponentType.Value, out idDictionary ) )
            {
                idDictionary = new Dictionary<Guid, List<string>>();
                _dictionary.Add( (ProductComponentType)x.ComponentType.Value, idDictionary );
            }

            List<string> changedFields;
            if ( !idDictionary.TryGetValue( x.ComponentId.Value, out changedFields ) )
            {
                changedFields = new List<string>();
                idDictionary.Add( x.ComponentId.Value, changedFields );
            }
            
            // Empty pieces are dropped, and names are lowercased but not trimmed. For example,
            // "Name,,Status,name" added to an empty list yields "name" and "status".
            foreach ( var changedField in x.ChangedFields.Split( new[] { "," }, StringSplitOptions.RemoveEmptyEntries ) )
            {
                if ( !changedFields.Contains( changedField.ToLower() ) )
                {
                    changedFields.Add( changedField.ToLower() );
                }
            }
        }

        /// <summary>
        /// The list is stored as given, not copied or lowercased. A second ChangeSet for an id
        /// already present makes Dictionary.Add throw ArgumentException instead of merging.
        /// </summary>
        public void Add( ChangeSet x )
        {
            Dictionary<Guid, List<string>> idDictionary;
            if ( !_dictionary.TryGetValue( x.ComponentType, out idDictionary ) )
            {
                idDictionary = new Dictionary<Guid, List<string>>();
                _dictionary.Add( x.ComponentType, idDictionary );
            }

            idDictionary.Add( x.ComponentId, x.ChangedFields );
        }

        /// <summary>
        /// Returns null when the type or id has no entry; otherwise returns the stored list itself,
        /// so changes made to it show up in this dictionary.
        /// </summary>
        public List<string> TryGet( ProductComponentType componentType, Guid id )
        {
            if ( !_dictionary.Any() )
            {
                return null;
            }

            Dictionary<Guid, List<string>> idDictionary;
            if ( !_dictionary.TryGetValue( componentType, out idDictionary ) )
            {
                return null;
            }

            List<string> fields;
            return idDictionary.TryGetValue( id, out fields )
                       ? fields
                       : null;
        }

        /// <summary>
        /// Each ChangeSet receives the stored list, not a copy.
        /// </summary>
        public List<ChangeSet> ToList()
        {
            var collection = new List<ChangeSet>();
            foreach ( KeyValuePair<ProductComponentType, Dictionary<Guid, List<string>>> type in _dictionary )
            {
                foreach ( KeyValuePair<Guid, List<string>> idKvp in type.Value )
                {
                    collection.Add( new ChangeSet
                    {
                        ComponentId = idKvp.Key,
                        ComponentType = type.Key,
                        ChangedFields = idKvp.Value
                    } );
                }
            }

            return collection;
        }

        public static ChangeSetDictionary ToChangeSetDictionary( List<ChangeSet> collection )
        {
            var dictionary = new ChangeSetDictionary();
            collection.ForEach( x =>
            {
                dictionary.Add( x );
            } );

            return dictionary;
        }
    }
}

/*
 * Caches product components for import, grouped by component type and then by component id. The
 * first lookup for a type loads all of that type's components from the product component manager
 * and keeps them. Later lookups for that type read only the cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;

namespace TorroVo.Sdk.SystemEntities
{
    public class ComponentDictionary
    {
        private readonly Dictionary<ProductComponentType, Dictionary<Guid, List<ProductComponent>>> _dictionary;
        private readonly IProductComponentManager _productComponentManager;
        
        public ComponentDictionary(IProductComponentManager productComponentManager)
        {
            _dictionary = new Dictionary<ProductComponentType, Dictionary<Guid, List<ProductComponent>>>();
            _productComponentManager = productComponentManager;
        }

        /// <summary>
        /// When the id has no components, returns a new empty list that is not stored.
        /// </summary>
        public List<ProductComponent> TryGet(ProductComponentType componentType, Guid id)
        {
            Dictionary<Guid, List<ProductComponent>> dict;
            TryGetValue(componentType, out dict);

            List<ProductComponent> components;
            if (dict.TryGetValue(id, out components))
            {
                return components;
            }

            return new List<ProductComponent>();
        }

        public bool Contains(ProductComponentType componentType, Guid id)
        {
            return TryGet(componentType, id).Any();
        }

        /// <summary>
        /// Loads and stores each type only on first use, so components added to the source
        /// afterwards are not seen. Several components with the same ComponentId share one list.
        /// </summary>
        public void TryGetValue(ProductComponentType componentType, out Dictionary<Guid, List<ProductComponent>> dictionary)
        {
            if (_dictionary.TryGetValue(componentType, out dictionary))
            {
                return;
            }

            dictionary = new Dictionary<Guid, List<ProductComponent>>();
            
            foreach (ProductComponent component in _productComponentManager.GetForProductImport(componentType))
            {
                List<ProductComponent> components;
               
                if (!dictionary.TryGetValue(component.ComponentId.Value, out components))
                {
                    components = new List<ProductComponent>();
                    dictionary.Add(component.ComponentId.Value, components);
                }

                components.Add(component);
            }

            _dictionary.Add(componentType, dictionary);
        }
    }
}

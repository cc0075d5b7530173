/*
 * Abstract base for cached metadata records used in configuration import. It records which product
 * a record came from. Subclasses report the components they depend on and the child component
 * types they reference, and the two protected helpers append to those lists.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [Serializable]
    [DataContract]
    public abstract class MetadataBase : CachedInstance
    {

        /// <summary>
        /// Used for importing configurations. Records the product Id the record originated from.
        /// </summary>
        [DataMember]
        public Guid? OriginatingProductId { get; set; }

        /// <summary>
        /// Each subclass must supply the query used for multi-record retrieval; importMode is
        /// passed through for the subclass to interpret.
        /// </summary>
        internal abstract DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request, bool importMode);

        protected MetadataBase(string businessObjectName, string primaryKeyName) : base(businessObjectName, primaryKeyName)
        { }

        /// <summary>
        /// A null list is ignored, so callers may pass null when they do not collect child types.
        /// </summary>
        protected void AppendChildComponentType(List<KeyValuePair<ProductComponentType, string>> childComponentTypes, ProductComponentType componentType, string referenceFieldName)
        {
            if (childComponentTypes == null)
                return;
            childComponentTypes.Add(new KeyValuePair<ProductComponentType, string>(componentType, referenceFieldName));
        }

        /// <summary>
        /// The list itself is not null-checked; only a missing id is skipped. For example, a null
        /// id adds nothing, while a set id adds one Component carrying that value.
        /// </summary>
        protected void AppendDependency(List<Component> dependencies, Guid? id, ProductComponentType componentType)
        {
            if (!id.HasValue)
                return;
            dependencies.Add(new Component { ComponentId = id.Value, ComponentType = componentType });
        }

        /// <summary>
        /// Each call returns a fresh empty list, so callers may add to the result.
        /// </summary>
        internal virtual List<Component> GetDependencies()
        {
            return new List<Component>();
        }

        internal virtual List<KeyValuePair<ProductComponentType, string>> GetChildComponentTypes()
        {
            return new List<KeyValuePair<ProductComponentType, string>>();
        }

        /// <summary>
        /// Returns null unless overridden, so callers must handle types that do not implement
        /// retrieval.
        /// </summary>
        internal virtual MetadataBase RetrieveById(Guid id, IPlatformManager platformManager)
        {
            return null;
        }

        internal virtual List<MetadataBase> RetrieveAll(IPlatformManager platformManager)
        {
            return null;
        }

        /// <summary>
        /// Follows the ShouldSerialize naming pattern that serializers such as XmlSerializer and
        /// Json.NET use to omit the property when it has no value.
        /// </summary>
        public bool ShouldSerializeOriginatingProductId()
        {
            return OriginatingProductId.HasValue;
        }

    }
}

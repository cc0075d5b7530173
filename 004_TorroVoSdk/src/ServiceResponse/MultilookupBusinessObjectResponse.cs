/*
 * Builds the list of business objects for a multilookup, one MultilookupBusinessObject for each
 * Add call.
 */
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.SystemEntities;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class MultilookupBusinessObjectResponse : BaseServiceResponse
    {
        public MultilookupBusinessObjectResponse()
        {
            BusinessObjects = new List<MultilookupBusinessObject>();
        }

        [DataMember]
        public List<MultilookupBusinessObject> BusinessObjects { get; set; }

        /// <summary>
        /// Appends in call order with no duplicate check, so the same id added twice appears twice;
        /// DisplayOrder is stored but not used to sort, and BusinessObjects must be non-null.
        /// </summary>
        public void Add(Guid id, string name, string pluralName, bool defaultObject, string icon, int displayOrder)
        {
            BusinessObjects.Add(new MultilookupBusinessObject
            {
                Id = id,
                Name = name,
                PluralName = pluralName,
                Default = defaultObject,
                Icon = icon,
                DisplayOrder = displayOrder
            });
        }
    }
}

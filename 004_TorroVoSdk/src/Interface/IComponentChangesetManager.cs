/*
 * Declares change-set creation for a component, typed by a MetadataBase subtype, and dictionary
 * lookup per product or overall.
 */
using TorroVo.Sdk.SystemEntities;
using Ionic.Zip;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IComponentChangesetManager
    {
        void Create<T>(BusinessData component) where T : MetadataBase, new();

        ChangeSetDictionary GetDictionary(Guid productId);
        ChangeSetDictionary GetDictionary();
        bool ImportMode { get; set; }
    }
}

/*
 * Declares a single read of a ProtectiveMarkingScheme by its Guid id.
 */
using System;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IProtectiveMarkingSchemeManager
    {
        ProtectiveMarkingScheme Get(Guid id);
    }
}

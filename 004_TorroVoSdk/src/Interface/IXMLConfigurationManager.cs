/*
 * Reads an XML configuration string by type and name, or several entries by id as a
 * GuidValueDictionary.
 */
using LorvoVia.Foundation.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IXMLConfigurationManager
    {
        string GetByTypeAndName(string type, string name);
        GuidValueDictionary<string> GetDictionary(List<Guid> ids);
    }
}

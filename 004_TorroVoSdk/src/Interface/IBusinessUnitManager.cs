/*
 * Reads business units by id or name, returns the hierarchy for a unit and a single-sign-on
 * organisation name for a unit.
 */
using TorroVo.Sdk.SystemEntities;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IBusinessUnitManager
    {
        BusinessUnit GetById(Guid businessUnitId);
        BusinessUnit GetByName(string businessUnitName);
        System.Collections.Generic.List<BusinessUnitHierarchy> GetHierarchy(Guid businessUnitId); 
        string GetAdvancedSsoOrgName(Guid businessUnitId);
    }
}

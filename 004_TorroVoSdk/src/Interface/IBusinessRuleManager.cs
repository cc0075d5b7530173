/*
 * Stores business rules under data forms. It creates and updates them from a BusinessRule and
 * reads them back either as a DataFormRule or as the BusinessRule itself. It also lists a form's
 * rules and deletes a parent's rules.
 */
using TorroVo.Sdk.SystemEntities;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IBusinessRuleManager : IMetadataManager
    {
        /// <summary>
        /// Returns a nullable Guid, so callers must handle a null result instead of assuming an id
        /// was produced.
        /// </summary>
        Guid? Create(BusinessRule businessRule);
        void Update(BusinessRule businessRule);
        /// <summary>
        /// GetById gives the DataFormRule shape, while GetBusinessRule below returns the
        /// BusinessRule type that Create and Update accept.
        /// </summary>
        DataFormRule GetById(Guid id);
        BusinessRule GetBusinessRule(Guid id);
        List<DataFormRule> GetByParentId(Guid dataFormId);
        void DeleteByParentId(Guid parentId);
    }
}

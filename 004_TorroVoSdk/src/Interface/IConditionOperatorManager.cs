/*
 * Declares listing all condition operator metadata and mapping one operator id to its operator
 * type.
 */
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IConditionOperatorManager
    {

        List<ConditionOperatorMetadata> GetAll();

        ConditionOperatorType GetOperatorType(Guid conditionOperatorId);
    }
}

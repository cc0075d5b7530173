/*
 * Declares a handler run over a batch of records with a special-field context.
 */
using System.Collections.Generic;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IDataExtractSpecialFieldHandler
    {
        void Execute(List<BusinessData> records, IDataExtractSpecialFieldHandlerContext context);
    }
}

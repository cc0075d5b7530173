/*
 * Declares extract generation by an optional extract info id or by the extract object.
 */
using System;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IDataExtractManager
    {
        void Generate(Guid? extractInfoId);
        void Generate(StatutoryDataReturn extractInfo);
    }
}

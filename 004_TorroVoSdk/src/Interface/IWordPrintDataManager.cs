/*
 * Supplies print data: refreshes it for a language, and reads a protective marking scheme by id
 * and a print file type setting by name.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IWordPrintDataManager
    {
        void RefreshLanguage(Guid? languageId);
        ProtectiveMarkingScheme GetProtectiveMarking(Guid? protectiveMarkingId);
        PrintFileType GetPrintFileTypeSetting(string settingName);
    }
}

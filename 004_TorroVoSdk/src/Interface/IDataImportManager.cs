/*
 * Declares a data import run with a settable file parser and map managers. Read-only members
 * expose the process, target business object and fields, data map, action and process id. Execute
 * runs with or without a bucket and file name. Errors are recorded one message at a time, with an
 * optional field and row, or the whole process is set to failed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IDataImportManager
    {
        IDataFileParser FileParser { get; set; }

        IPlatformManager PlatformManager { get; }
        DataImportProcess Process { get; }
        IDataMigrationMapManager DataMigrationMapManager { get; set; }
        IDataMigrationFieldMapManager DataMigrationFieldMapManager { get; set; }
        BusinessObject BusinessObject { get; }
        List<BusinessObjectField> BusinessObjectFields { get; }
        DataMigrationMap DataMap { get; }
        DataImportProcessAction ImportAction { get;  }
        Guid ProcessId { get; }

        void Execute();
        void Execute(string bucketName, string fileName);
        void SetToFailed(string message);
        void AddProcessError(string message, string field = null, int? rowIndex = null);
        Encoding GetEncoding();
        void SetCurrentExecutingProcess(string status);

    }
}

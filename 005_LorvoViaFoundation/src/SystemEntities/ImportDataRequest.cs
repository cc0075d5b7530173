/*
 * Holds a single import request: the entity it targets, the name of that entity's primary key, a
 * sequence number, the operation type and the record data.
 */
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;

namespace LorvoVia.Foundation.SystemEntities
{
    /// <summary>
    /// Data request
    /// </summary>
    public class ImportDataRequest
    {

        public string EntityName { get; set; }

        public string PrimaryKeyName { get; set; }

        public int ImportSequence { get; set; }

        public ImportOperationType OperationType { get; set; }

        public EntityData Data { get; set; }
    }
}

/*
 * Describes a business object field for queries: a settable data id and a read-only name, field
 * type and option set. It also holds linked fields, lookup target details, and nullable
 * AvailableForFLS and primary-key flags.
 */
using LorvoVia.Foundation.Enums;
using System;

namespace TorroVo.Sdk.Interface
{
    public interface IDataQueryBusinessObjectField
    {
        Guid DataId { get; set; }
        string Name { get; }
        BusinessObjectFieldType BusinessObjectFieldType { get; }
        Guid? OptionSetId { get; }
        string LinkedField { get; }
        string LinkedDisplayNameField { get; }
        string LookupBusinessObjectName { get; }
        string LookupPrimaryKeyField { get; }
        string LookupTitleField { get; }
        bool? AvailableForFLS { get; }
        string ReferenceChecklistBusinessObjectName { get; }
        bool? IsPrimaryKey { get; }
    }
}

/*
 * Read-only description of a field: its type plus nullable precision and maximum length.
 */
using LorvoVia.Foundation.Enums;

namespace TorroVo.Sdk.Interface
{
    public interface IBusinessObjectField
    {
        BusinessObjectFieldType BusinessObjectFieldType { get; }
        int? Precision { get; }
        int? MaxLength { get; }
    }
}

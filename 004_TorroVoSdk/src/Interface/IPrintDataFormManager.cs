using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    /// <summary>
    /// Fills a document template with record data and returns the bytes.
    /// </summary>
    public interface IPrintDataFormManager
    {
        /// <summary>
        /// With excludeEmptyFields set, empty fields are left out of the output.
        /// </summary>
        byte[] Print(BusinessData data, byte[] template, bool excludeEmptyFields = false);

        /// <summary>
        /// Prints all the records of the hierarchy into the template.
        /// </summary>
        byte[] PrintHierarchy(RecordHierarchyRoot recordHierarchy, byte[] template, bool excludeEmptyFields = false);
    }
}

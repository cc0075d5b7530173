/*
 * Explicit values 0 to 5, with Unknown 0 as the default.
 */
namespace TorroVo.Sdk.Enums
{  
    public enum DataImportProcessStatus
    {
        Unknown = 0,
        NotStarted = 1,
        InProgress = 2,
        Finished = 3,
        FinishedWithErrors = 4,
        Failed = 5
    }
}

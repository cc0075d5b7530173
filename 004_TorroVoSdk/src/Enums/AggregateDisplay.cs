/*
 * Plain enum, not a data contract, running from Unknown 0 to TrueFalse 3.
 */
namespace TorroVo.Sdk.Enums
{
    public enum AggregateDisplay
    {
        Unknown,
        Count,
        YesNo,
        TrueFalse
    }
}

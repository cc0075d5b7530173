/*
 * Holds two plain enums, each starting at 1 with no zero member.
 */
namespace TorroVo.Sdk.Enums
{
    public enum DistanceMatrixProvider
    {
        Google = 1,
        Bing = 2
    }

    public enum DistanceMeasurementType
    {
        Kilometres = 1,
        Miles = 2
    }
}

/*
 * Explicit values 1 to 5 with no zero member, so the default value has no name.
 */
namespace TorroVo.Sdk.Enums
{
    public enum DataRestrictionOperationType
    {
        CreatingUserOverlappingInUse = 1,
        CreatingUserOwnerConnection = 2,
        EndingUser = 3,
        CreatingTeam = 4,
        EndingTeam = 5,
    }
}

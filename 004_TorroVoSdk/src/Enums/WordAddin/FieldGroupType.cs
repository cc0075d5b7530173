/*
 * Classifies a field group as primary-entity or related-entity, with Unknown as zero.
 */
namespace TorroVo.Sdk.Enums.WordAddin
{
    public enum FieldGroupType
    {
        Unknown = 0,
        PrimaryEntity = 1,
        RelatedEntity = 2
    }
}

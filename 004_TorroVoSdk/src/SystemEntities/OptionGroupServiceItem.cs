/*
 * Holds child and parent name/value string pairs and an integer item type.
 */
namespace TorroVo.Sdk.SystemEntities
{
    public class OptionGroupServiceItem
    {
        public string ChildName { get; set; }
        public string ChildValue { get; set; }
        public string ParentName { get; set; }
        public string ParentValue { get; set; }
        public int ItemType { get; set; }
    }
}

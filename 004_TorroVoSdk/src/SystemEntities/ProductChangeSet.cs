/*
 * An empty class with only a parameterless constructor and no members.
 */
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    public class ProductChangeSet
    {
        public ProductChangeSet()
        {

        }
    }
}

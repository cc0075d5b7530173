/*
 * Holds one advanced-filter entry, made of a field name, a comparison operator and a raw filter
 * value, and is serializable as a data contract. The value may pack several items separated by
 * '~', and the two helpers split it into an int array or a Guid array.
 */
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class AdvancedFilterItem
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string FieldName { get; set; }

        [DataMember]
        public ConditionOperatorType Operator { get; set; }

        [DataMember]
        public string FilterValue { get; set; }


        public int[] GetIntArray()
        {
            // An empty filter value gives an empty array rather than null.
            if (FilterValue.IsEmpty())
                return Array.Empty<int>();

            // Example: "3~~7" gives [3, 7] because the split drops the empty piece. Any piece for
            // which ToNullableInt yields no value is skipped rather than failing the call.
            return FilterValue.Split(new[] { "~" }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.ToNullableInt())
                .Where(x => x.HasValue)
                .Select(x => x.Value)
                .ToArray();
        }

        public Guid[] GetGuidArray()
        {
            if (FilterValue.IsEmpty())
                return Array.Empty<Guid>();

            // Pieces for which ToGuid yields no value are dropped, so a partly bad list still
            // returns its good Guids.
            return FilterValue.Split(new[] { "~" }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.ToGuid())
                .Where(x => x.HasValue)
                .Select(x => x.Value)
                .ToArray();
        }
    }
}

/*
 * Pairs a display name with a Guid identifier.
 */
using System;

namespace TorroVo.Sdk.SystemEntities
{
    public class FormulaItem
    {
        public string Name { get; set; }
        public Guid Id { get; set; }
    }
}

/*
 * Plain property bag holding an integer ThreadId plus Command, Time, State and Info as strings,
 * with no logic.
 */
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
    public class DatabaseProcessItem
    {
        public int ThreadId { get; set; }
        public string Command { get; set; }
        public string Time { get; set; }
        public string State { get; set; }
        public string Info { get; set; }
    }
}

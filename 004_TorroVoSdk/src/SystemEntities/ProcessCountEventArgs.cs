/*
 * Event arguments reporting progress as a Current count out of a Total.
 */
using System;

namespace TorroVo.Sdk.SystemEntities
{
    public class ProcessCountEventArgs : EventArgs
    {
        public int Total { get; set; }
        public int Current { get; set; }
    }
}

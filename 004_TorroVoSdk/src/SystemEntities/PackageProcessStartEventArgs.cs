/*
 * Event arguments carrying a single package string to handlers.
 */
using System;

namespace TorroVo.Sdk.SystemEntities
{
    public class PackageProcessStartEventArgs : EventArgs
    {
        public string Package { get; set; }
    }
}

/*
 * Declares reading and setting a last-changed time per name; a read may yield null.
 */
using System;

namespace TorroVo.Sdk.Interface
{
    public interface ICachedItemManager
    {
        void SetLastChangedDateTime(string name);
        DateTime? GetLastChangedDateTime(string name);
    }
}

/*
 * Gets an auth token and scans a named file stream, and both calls return their results directly.
 */
using System.IO;

namespace TorroVo.Sdk.Interface
{
    public interface IPlatformServiceApiManager
    {
        string GetAuthTokenAsync();
        bool ScanFileAsync(Stream stream, string fileName);
    }
}

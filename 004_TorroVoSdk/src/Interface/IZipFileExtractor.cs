/*
 * Turns archive bytes into a name-keyed dictionary of byte arrays.
 */
using LorvoVia.Foundation.SystemEntities;

namespace TorroVo.Sdk.Interface
{
    public interface IZipFileExtractor
    {
        NameValueDictionary<byte[]> Extract(byte[] data);
    }
}

/*
 * Implements IFileReader by reading a whole file into memory with File.ReadAllBytes.
 */
using TorroVo.Sdk.Interface;
using System.IO;

namespace TorroVo.Sdk.SystemEntities
{
    public class FileReader : IFileReader
    {
        public byte[] ReadAllBytes(string filePath) => File.ReadAllBytes(filePath);
    }
}

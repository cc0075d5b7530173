/*
 * Plain holder for raw bytes, with no data-contract attributes applied.
 */
namespace TorroVo.Sdk.ServiceRequest
{
    public class ImportTranslationRequest
    {
        public byte[] Data { get; set; }
    }
}

using DocumentFormat.OpenXml;

namespace TorroVo.Sdk.WordOpenXml.Extensions
{
    public static class OpenXmlCompositeElementExtension
    {
        /// <summary>
        /// Appends the child, so collection initializers can list an element's children.
        /// </summary>
        public static void Add(this OpenXmlCompositeElement parent, OpenXmlElement child)
        {
            parent.AppendChild(child);
        }
    }
}

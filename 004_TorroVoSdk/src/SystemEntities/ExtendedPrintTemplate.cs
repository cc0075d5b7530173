/*
 * Pairs a print template with its template file, and works out the file name to use for printed
 * output.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.SystemEntities.Json;
using LorvoVia.Foundation;
using LorvoVia.Foundation.Helpers;
using System.IO;

namespace TorroVo.Sdk.SystemEntities
{
    public class ExtendedPrintTemplate
    {
        const string PDFExtension = ".pdf";

        public PrintTemplate Template { get; set; }
        public TemplateFile File { get; set; }

        /// <summary>
        /// Word output keeps the file name unchanged. Any other type swaps the extension for .pdf,
        /// so "report.docx" becomes "report.pdf". File must not be null.
        /// </summary>
        public string GetFileName(PrintFileType printFileType) => 
            printFileType == PrintFileType.Word ? File.Name : Path.GetFileNameWithoutExtension(File.Name) + PDFExtension;
    }
}

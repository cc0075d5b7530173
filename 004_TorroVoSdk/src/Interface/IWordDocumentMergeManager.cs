/*
 * Merges several document byte arrays into one, optionally split by section breaks.
 */
using System.Collections.Generic;

namespace TorroVo.Sdk.Interface
{
    public interface IWordDocumentMergeManager
    {
        byte[] MergeDocuments(List<byte[]> files, bool useSectionBreak = false);
    }
}

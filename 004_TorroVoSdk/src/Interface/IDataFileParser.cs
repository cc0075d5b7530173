/*
 * Declares parsing from a file path or a stream with a chosen encoding; the header, row count and
 * row errors are read as properties.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TorroVo.Sdk.Interface
{
    public interface IDataFileParser
    {
        List<string> Header { get; }
        int RowsCount { get; }
        List<Tuple<int, string>> RowParserErrors { get; }
        void Parse(string filePath,Encoding encoding);
        void Parse(System.IO.Stream stream, System.Text.Encoding encoding);
    }
}

/*
 * Gathers the results of a multi-document print: combined bytes, documents keyed by Guid, and any
 * errors collected.
 */
using System;
using System.Collections.Generic;

namespace TorroVo.Sdk.SystemEntities
{
    public class PrintMultipleResponse
    {
        public PrintMultipleResponse()
        {
            // Both collections start empty, so callers can add entries without null checks; Data
            // is left null, and HasErrors is set separately rather than derived from Errors.
            Errors = new List<Exception>();
            DocumentsById = new Dictionary<Guid, byte[]>();
        }

        public byte[] Data { get; set; }

        public Dictionary<Guid, byte[]> DocumentsById { get; set; }

        public bool HasErrors { get; set; }

        public List<Exception> Errors { get; set; }
    }
}

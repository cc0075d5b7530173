/*
 * A mail merge template: its id, its name and the id of its business object.
 */
using System;

namespace TorroVo.Sdk.SystemEntities.WordAddIn
{
    public class MailMergeTemplate
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public Guid BusinessObjectId { get; set; }
    }
}

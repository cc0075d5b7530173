/*
 * Plain record naming one email recipient by id, type, name and two addresses.
 */
using System;

namespace TorroVo.Sdk.SystemEntities
{
    public class EmailRecipient
    {
        public Guid Id { get; set; }

        public string Type { get; set; }

        public string Name { get; set; }

        public string PrimaryEmailAddress { get; set; }

        public string BillingEmailAddress { get; set; }
    }
}

/*
 * Data contract giving view permission on one page, identified by its id and display label, with
 * no create, edit or delete flags.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class PageAccess
    {
        [DataMember]
        public Guid PageId
        {
            get;
            set;
        }
        [DataMember]
        public string Label
        {
            get;
            set;
        }
        [DataMember]
        public bool View
        {
            get;
            set;
        }
    }
}

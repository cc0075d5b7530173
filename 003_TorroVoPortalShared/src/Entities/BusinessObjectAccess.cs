/*
 * Data contract describing permissions on one business object, identified by its id and a display
 * label, with a separate flag for each of view, create, edit and delete.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class BusinessObjectAccess
    {
        [DataMember]
        public Guid BusinessObjectId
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
        [DataMember]
        public bool Create
        {
            get;
            set;
        }
        [DataMember]
        public bool Edit
        {
            get;
            set;
        }
        [DataMember]
        public bool Delete
        {
            get;
            set;
        }
    }
}

/*
 * Data contract naming a data form by business object and form name, with an embedded mode flag
 * and the message and action to apply when the form is saved.
 */
using TorroVo.Portal.Shared.Enums;
using System.Runtime.Serialization;

namespace TorroVo.Portal.Shared.Entities
{
    [DataContract]
    public class GetDataFormRequest
    {
        [DataMember]
        public string BusinessObjectName
        {
            get;
            set;
        }
        [DataMember]
        public string FormName
        {
            get;
            set;
        }
        [DataMember]
        public bool IsEmbeddedMode
        {
            get;
            set;
        } 

        [DataMember]
        public string SaveMessage
        {
            get;
            set;
        }

        [DataMember]
        public DataFormSaveAction SaveAction
        {
            get;
            set;
        }
    }
}

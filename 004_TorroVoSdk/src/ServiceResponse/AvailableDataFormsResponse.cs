/*
 * Lists DataFormForOptionSet entries together with a label text and a header text, on top of the
 * base service response state.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using TorroVo.Sdk.SystemEntities;

namespace TorroVo.Sdk.ServiceResponse
{
    [DataContract]
    public class AvailableDataFormsResponse : BaseServiceResponse
    {
        [DataMember]
        public List<DataFormForOptionSet> Forms { get; set; }

        [DataMember]
        public string LabelText { get; set; }

        [DataMember]
        public string HeaderText { get; set; }
    }
}

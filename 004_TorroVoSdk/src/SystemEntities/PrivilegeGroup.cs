/*
 * Names a privilege group whose PrivilegeType is a typed view over Code: reading casts Code to the
 * enum, writing stores the enum's integer.
 */
using TorroVo.Sdk.Enums;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    public class PrivilegeGroup
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public int Code { get; set;}

        [DataMember]
        public PrivilegeType PrivilegeType { get { return (PrivilegeType)this.Code; } set { this.Code = (int)value; } } 
    }
}

using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.ServiceRequest;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	/// <summary>
	/// Update Security Profile Request
	/// </summary>
	[DataContract]
	public class UpdateSecurityProfileRequest
	{
		/// <summary>
		/// Security Profile
		/// </summary>
		[DataMember]
		public SecurityProfileRecord Profile { get; set; }

		/// <summary>
		/// SecurityProfilePrivileges to Create
		/// </summary>
		[DataMember]
		public List<SecurityProfilePrivilegeRecord> SecurityProfilePrivilegesToCreate { get; set; }

		/// <summary>
		/// SecurityProfilePrivileges to Delete
		/// </summary>
		[DataMember]
		public List<Guid> SecurityProfilePrivilegesToDelete { get; set; }

		/// <summary>
		/// BusinessObjectPrivileges to Create
		/// </summary>
		[DataMember]
		public List<BusinessObjectPrivilegeRecord> BusinessObjectPrivilegesToCreate { get; set; }

		/// <summary>
		/// BusinessObjectPrivileges to Update
		/// </summary>
		[DataMember]
		public List<BusinessObjectPrivilegeRecord> BusinessObjectPrivilegesToUpdate { get; set; }
	}

	/// <summary>
	/// Create Security Profile Request
	/// </summary>
	[DataContract]
	public class CreateSecurityProfileRequest
	{
		/// <summary>
		/// Security Profile
		/// </summary>
		[DataMember]
		public SecurityProfileRecord Profile { get; set; }

		/// <summary>
		/// SecurityProfilePrivileges
		/// </summary>
		[DataMember]
		public List<SecurityProfilePrivilegeRecord> SecurityProfilePrivileges { get; set; }

		/// <summary>
		/// BusinessObjectPrivileges
		/// </summary>
		[DataMember]
		public List<BusinessObjectPrivilegeRecord> BusinessObjectPrivileges { get; set; }
	}
}

using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	/// <summary>
	/// Request to export a security profile's permissions to a spreadsheet.
	/// </summary>
	[DataContract]
	public class ExportSecurityProfileRequest
	{
	}
}

/*
 * Exposes a single request-reply Authenticate operation with the same signature as
 * ISecurityService.Authenticate, under its own contract name.
 */
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.ServiceResponse;
using System.ServiceModel;

namespace TorroVo.Sdk.Contracts
{
	[ServiceContract(Namespace = "http://schemas.lorvovia.ie/", ConfigurationName = "IUserTokenService")]
	public interface IUserTokenService
	{
		[OperationContract(IsOneWay = false)]
		AuthenticateResponse Authenticate(AuthenticateRequest request);
	}
}

namespace TorroVo.Portal.Shared.Interfaces
{
	/// <summary>
	/// Used to validate a form submit.
	/// </summary>
	public interface IRobotValidation
	{
		/// <summary>
		/// reCAPTCHA_V2.
		/// </summary>
		string reCAPTCHA_V2 { get; set; }
		/// <summary>
		/// CWEmailAux.
		/// </summary>
		string CWEmailAux { get; set; }
	}
}

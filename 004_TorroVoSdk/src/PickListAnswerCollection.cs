namespace TorroVo.Sdk
{
	using System.Collections.Generic;
	
	/// <summary>
    /// PickListAnswerCollection class.
    /// </summary>
	public class PickListAnswerCollection : List<PickListAnswer>
    {
    }
}

namespace TorroVo.Sdk
{
    using Newtonsoft.Json;
    using System;

	/// <summary>
    /// PickListAnswer class.
    /// </summary>
	public class PickListAnswer
    {
        /// <summary>
        /// Gets or sets DocumentAnswerPickListId.
        /// </summary>
		[JsonProperty("a")]
		public Guid? DocumentAnswerPickListId { get; set; }

        /// <summary>
        /// Gets or sets DocumentAnswerId.
        /// </summary>
		[JsonProperty("b")]
		public Guid? DocumentAnswerId { get; set; }

        /// <summary>
        /// Gets or sets PickListAnswerId.
        /// </summary>
		[JsonProperty("c")]
		public Guid? PickListAnswerId { get; set; }

        /// <summary>
        /// Gets or sets PickListValueId.
        /// </summary>
		[JsonProperty("d")]
		public Guid? PickListValueId { get; set; }

        /// <summary>
        /// Gets or sets PickListAnswerText.
        /// </summary>
		[JsonProperty("e")]
		public string PickListAnswerText { get; set; }

        /// <summary>
        /// Gets or sets PickListValueText.
        /// </summary>
		[JsonProperty("f")]
		public string PickListValueText { get; set; }
    }
}

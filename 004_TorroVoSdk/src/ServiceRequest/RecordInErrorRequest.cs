/*
 * Serializable request whose IsValid collects one message per missing required value into
 * ErrorMessage, which itself is not a data member and is only filled by IsValid.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.ServiceRequest
{
	[DataContract]
	public class RecordInErrorRequest
	{
		[DataMember]
		public Guid RecordId { get; set; }
		[DataMember]
		public string Comments { get; set; }
		[DataMember]
		public Guid ErrorManagementReasonId { get; set; }
		[DataMember]
		public string BusinessObjectName { get; set; }
		public string ErrorMessage { get; set; }

		/// <summary>
		/// Runs all three checks rather than stopping at the first, so an empty RecordId plus a
		/// missing BusinessObjectName gives false with two lines in ErrorMessage; a valid request
		/// sets ErrorMessage to an empty string.
		/// </summary>
		public bool IsValid()
		{
			var sb = new StringBuilder();
			var isValid = true;

			if (this.RecordId == Guid.Empty)
			{
				isValid = false;
				sb.AppendLine("Record Id not provided");
			}

			if (this.ErrorManagementReasonId == Guid.Empty)
			{
				isValid = false;
				sb.AppendLine("Error management reason not provided");
			}

			if (this.BusinessObjectName.IsEmpty())
			{
				isValid = false;
				sb.AppendLine("Business Object name not provided");
			}

			this.ErrorMessage = sb.ToString();

			return isValid;
		}
	}
}

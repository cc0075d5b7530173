/*
 * Holds one value of a published option set: display text, a string code, a numeric code and its
 * display order. LocalizedTextId carries no DataMember and stays out of the data contract.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
	[DataContract]
	public class PublishedOptionSetValue
	{
        [DataMember]
        public Guid? Id { get; set; }

		[DataMember]
        public Guid? OptionSetId { get; set; }

		[DataMember]
		public string Text { get; set; }

		[DataMember]
		public string Code { get; set; }

        [DataMember]
        public int NumericCode { get; set; }
        
        [DataMember]
		public int DisplayOrder { get; set; }

		internal Guid? LocalizedTextId { get; set; }
    }
}

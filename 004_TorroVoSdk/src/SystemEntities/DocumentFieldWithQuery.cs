/*
 * Pairs a document field's properties with its field query.
 */
namespace TorroVo.Sdk.SystemEntities {

	public class DocumentFieldWithQuery {
		public DocumentField Properties { get; set; }
		public DocumentFieldQuery FieldQuery { get; set; }
	}
}

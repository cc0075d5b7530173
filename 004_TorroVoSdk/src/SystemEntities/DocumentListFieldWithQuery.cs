/*
 * Pairs a document list field's properties with its field query.
 */
namespace TorroVo.Sdk.SystemEntities {

	public class DocumentListFieldWithQuery {
		public DocumentListField Properties { get; set; }
		public DocumentFieldQuery FieldQuery { get; set; }
	}
}

/*
 * Describes how one column of a document list field is shown: header, visibility, position, width,
 * font and pick-list display.
 */
using System;

namespace TorroVo.Sdk.SystemEntities
{
    public class DocumentListFieldColumnDisplay  
    {
        public DocumentListFieldColumnDisplay()
        {
        }

        public Guid Id { get; set; }

        public string HeaderText { get; set; }

        public string SubHeading { get; set; }

        public Guid? ListFieldId { get; set; }

        public bool Visible { get; set; }

        public int DisplayPosition { get; set; }

        public int PickListDisplayId { get; set; }

        public string FieldName { get; set; }

        public decimal Width { get; set; }

        public Guid? DocumentFieldQueryId { get; set; }

        /// <summary>
        /// Casts PickListDisplayId straight to the enum with no range check, so an integer with no
        /// named member comes back as that raw value.
        /// </summary>
        public Enums.PickListDisplay PickListDisplay { get { return (Enums.PickListDisplay)PickListDisplayId; } }

        public string AlternativeFieldName { get; set; }

        public int? FontColorId { get; set; }

        public int? FontSizeId { get; set; }

        public bool? Bold { get; set; }

        public bool? HideHeader { get; set; }
    }
}

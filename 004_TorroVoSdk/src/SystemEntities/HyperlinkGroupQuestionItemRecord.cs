/*
 * Gives a typed view of a hyperlinkgroupquestionitem row held in BusinessData's string-keyed field
 * store, with properties for the display position and the two question references. Current
 * properties read through GetFieldValue or GetGuidValue and write through the indexer. The Name,
 * Previous and HasChanged properties reach the base class's display-name, previous-value and
 * change tracking under the same column keys.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    #region Record Class

    [DataContract]
    public class HyperlinkGroupQuestionItemRecord : BusinessData
    {
        #region Database Attributes

        /// <summary>
        /// No PrimaryFieldName constant is declared, since the field list has no name column.
        /// </summary>
        public const string DatabaseTableName = "hyperlinkgroupquestionitem";
        public const string DatabasePrimaryKeyName = "hyperlinkgroupquestionitemid";

        #endregion Database Attributes

        #region Constructors

        public HyperlinkGroupQuestionItemRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        /// <summary>
        /// new hides the base GetFieldNames. HyperlinkGroupQuestionItem's queries use these four
        /// names as their select columns, with the key included and inactive left out.
        /// </summary>
        public static new string[] GetFieldNames()
        {
            return new string[] { "displayposition", "hyperlinkgroupquestionitemid", "parentquestionid", "questionid" };
        }

        #endregion Constructors

        #region Public Instance Properites

        #region Current Field Properties

        /// <summary>
        /// IgnoreDataMember keeps the wrapper out of data contract serialization. displayposition
        /// is the one integer column and has no Name property.
        /// </summary>
        [IgnoreDataMember]
        public int? DisplayPosition
        {
            get { return this.GetFieldValue<int?>("displayposition"); }
            set { this["displayposition"] = value; }
        }

        [IgnoreDataMember]
        public Guid? ParentQuestionId
        {
            get { return this.GetGuidValue("parentquestionid"); }
            set { this["parentquestionid"] = value; }
        }

        [IgnoreDataMember]
        public Guid? QuestionId
        {
            get { return this.GetGuidValue("questionid"); }
            set { this["questionid"] = value; }
        }

        #endregion Current Field Properties

        #region Current Reference Field Value Name Properties

        /// <summary>
        /// Display names exist only for the two Guid references, parentquestionid and questionid,
        /// and use the same keys as the ids.
        /// </summary>
        [IgnoreDataMember]
        public string ParentQuestionIdName
        {
            get { return this.GetReferenceFieldValueName("parentquestionid"); }
            set { this.SetReferenceFieldValueName("parentquestionid", value); }
        }

        [IgnoreDataMember]
        public string QuestionIdName
        {
            get { return this.GetReferenceFieldValueName("questionid"); }
            set { this.SetReferenceFieldValueName("questionid", value); }
        }

        #endregion Current Reference Field Value Name Properties

        #region Previous Field Properties

        /// <summary>
        /// Previous values are read-only, one per current field, through the base class's
        /// previous-value getters.
        /// </summary>
        public int? PreviousDisplayPosition
        {
            get { return this.GetPreviousFieldValue<int?>("displayposition"); }
        }

        public Guid? PreviousParentQuestionId
        {
            get { return this.GetPreviousGuidValue("parentquestionid"); }
        }

        public Guid? PreviousQuestionId
        {
            get { return this.GetPreviousGuidValue("questionid"); }
        }

        #endregion Previous Field Properties

        #region Previous Reference Field Value Name Properties

        public string PreviousParentQuestionIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("parentquestionid"); }
        }

        public string PreviousQuestionIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("questionid"); }
        }

        #endregion Previous Reference Field Value Name Properties

        #region Has Field Changed Properties

        /// <summary>
        /// Each flag passes its column key to HasChanged, the same key the matching current
        /// property uses.
        /// </summary>
        public bool DisplayPositionHasChanged
        {
            get { return this.HasChanged("displayposition"); }
        }

        public bool ParentQuestionIdHasChanged
        {
            get { return this.HasChanged("parentquestionid"); }
        }

        public bool QuestionIdHasChanged
        {
            get { return this.HasChanged("questionid"); }
        }

        #endregion Has Field Changed Properties

        #endregion Public Instance Properites

        #region Class Metadata

        /// <summary>
        /// Holds the column name strings. It includes inactive, which appears here but not in
        /// GetFieldNames and has no property.
        /// </summary>
        public static class Fields
        {
            public static readonly string DisplayPosition = "displayposition";
            public static readonly string Inactive = "inactive";
            public static readonly string ParentQuestionId = "parentquestionid";
            public static readonly string QuestionId = "questionid";
        }

        #endregion Class Metadata
    }

    #endregion Record Class
}

/*
 * Gives a typed view of a formuladependency row held in BusinessData's string-keyed field store.
 * Each current property reads through GetGuidValue or GetFieldValue and writes through the
 * indexer, so the property and record["formulaid"] share one value. The Previous and HasChanged
 * properties expose the base class's previous-value and change tracking for the same column keys.
 * The Name properties carry display names for the two formula references.
 */
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    #region Record Class

    [DataContract]
    public class FormulaDependencyRecord : BusinessData
    {
        #region Database Attributes

        public const string DatabaseTableName = "formuladependency";
        public const string DatabasePrimaryKeyName = "formuladependencyid";

        public const string PrimaryFieldName = "name";

        #endregion Database Attributes

        #region Constructors

        public FormulaDependencyRecord()
            : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        /// <summary>
        /// new hides the base GetFieldNames. FormulaDependency's queries use this list as their
        /// select columns. It includes the primary key but not inactive, which those queries use
        /// only as a filter.
        /// </summary>
        public static new string[] GetFieldNames()
        {
            return new string[] { "dependentformulaid", "formuladependencyid", "formulaid", "name" };
        }

        #endregion Constructors

        #region Public Instance Properites

        #region Current Field Properties

        /// <summary>
        /// IgnoreDataMember keeps these wrappers out of data contract serialization; their getters
        /// read from the field store under the column key.
        /// </summary>
        [IgnoreDataMember]
        public Guid? dependentformulaid
        {
            get { return this.GetGuidValue("dependentformulaid"); }
            set { this["dependentformulaid"] = value; }
        }

        [IgnoreDataMember]
        public Guid? formulaid
        {
            get { return this.GetGuidValue("formulaid"); }
            set { this["formulaid"] = value; }
        }

        [IgnoreDataMember]
        public string name
        {
            get { return this.GetFieldValue<string>(PrimaryFieldName); }
            set { this[PrimaryFieldName] = value; }
        }

        #endregion Current Field Properties

        #region Current Reference Field Value Name Properties

        /// <summary>
        /// Display names for the two formula references go through GetReferenceFieldValueName and
        /// SetReferenceFieldValueName, under the same column keys the Guids use.
        /// </summary>
        [IgnoreDataMember]
        public string dependentformulaidName
        {
            get { return this.GetReferenceFieldValueName("dependentformulaid"); }
            set { this.SetReferenceFieldValueName("dependentformulaid", value); }
        }

        [IgnoreDataMember]
        public string formulaidName
        {
            get { return this.GetReferenceFieldValueName("formulaid"); }
            set { this.SetReferenceFieldValueName("formulaid", value); }
        }

        #endregion Current Reference Field Value Name Properties

        #region Previous Field Properties

        /// <summary>
        /// Previous properties have getters only and read through GetPreviousGuidValue or
        /// GetPreviousFieldValue with the same keys as the current properties.
        /// </summary>
        public Guid? Previousdependentformulaid
        {
            get { return this.GetPreviousGuidValue("dependentformulaid"); }
        }

        public Guid? Previousformulaid
        {
            get { return this.GetPreviousGuidValue("formulaid"); }
        }

        public string Previousname
        {
            get { return this.GetPreviousFieldValue<string>(PrimaryFieldName); }
        }

        #endregion Previous Field Properties

        #region Previous Reference Field Value Name Properties

        public string PreviousdependentformulaidName
        {
            get { return this.GetPreviousReferenceFieldValueName("dependentformulaid"); }
        }

        public string PreviousformulaidName
        {
            get { return this.GetPreviousReferenceFieldValueName("formulaid"); }
        }

        #endregion Previous Reference Field Value Name Properties

        #region Has Field Changed Properties

        /// <summary>
        /// Each flag passes the column key of its matching property to HasChanged; nameHasChanged
        /// uses PrimaryFieldName, which is the name column.
        /// </summary>
        public bool dependentformulaidHasChanged
        {
            get { return this.HasChanged("dependentformulaid"); }
        }

        public bool formulaidHasChanged
        {
            get { return this.HasChanged("formulaid"); }
        }

        public bool nameHasChanged
        {
            get { return this.HasChanged(PrimaryFieldName); }
        }

        #endregion Has Field Changed Properties

        #endregion Public Instance Properites

        #region Class Metadata

        /// <summary>
        /// Holds the column name strings. It includes inactive, which has no property here and is
        /// absent from GetFieldNames.
        /// </summary>
        public static class Fields
        {
            public static readonly string dependentformulaid = "dependentformulaid";
            public static readonly string formulaid = "formulaid";
            public static readonly string Inactive = "inactive";
            public static readonly string name = "name";
        }

        #endregion Class Metadata
    }

    #endregion Record Class
}

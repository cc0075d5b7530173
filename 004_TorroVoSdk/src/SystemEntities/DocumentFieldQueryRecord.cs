/*
 * Defines the data record for the documentfieldquery table as typed views over the BusinessData
 * field store, keyed by lower-case column names. Each data column has a getter and setter, a
 * previous-value accessor, and a changed flag. The reference and pick-list columns also carry a
 * display name, and aggregatedisplayid has a pick-list code. queryname is the primary field, and
 * its accessors go through PrimaryFieldName instead of a literal. GetFieldNames supplies the
 * column list for queries built elsewhere.
 */
using System;
using System.Xml.Serialization;
using System.Data;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace TorroVo.Sdk.SystemEntities
{
    #region Record

    /// <summary>
    /// DocumentFieldQueryRecord
    /// </summary>
    [DataContract]
    public class DocumentFieldQueryRecord : BusinessData
    {

        #region Constants

        public const string DatabaseTableName = "documentfieldquery";
        public const string DatabasePrimaryKeyName = "documentfieldqueryid";
        /// <summary>
        /// The column that names a row, used by QueryName and its Previous and HasChanged
        /// accessors. Changing this constant renames all three at once.
        /// </summary>
        public const string PrimaryFieldName = "queryname";

        #endregion

        #region Static methods

        /// <summary>
        /// Static readonly column names; the primary key is not among them.
        /// </summary>
        public static class Fields
        {
            public static readonly string Aggregate = "aggregate";
            public static readonly string AggregateDisplayId = "aggregatedisplayid";
            public static readonly string BusinessObjectTypeId = "businessobjecttypeid";
            public static readonly string Inactive = "inactive";
            public static readonly string plugintypeid = "plugintypeid";
            public static readonly string QueryName = "queryname";
            public static readonly string QueryXml = "queryxml";
            public static readonly string SnapshotDocumentFieldQueryId = "snapshotdocumentfieldqueryid";
        }

        /// <summary>
        /// Returns a fresh array of nine names. The primary key sits in fourth place and queryname
        /// is added through PrimaryFieldName.
        /// </summary>
        public static string[] GetFieldNames()
        {
            return new string[]{
                "aggregate",
                "aggregatedisplayid",
                "businessobjecttypeid",
                DatabasePrimaryKeyName,
                "plugintypeid",
                PrimaryFieldName,
                "queryxml",
                "snapshotdocumentfieldqueryid",
                "validforexport"};
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Binds the base field store to this table and key, so indexer writes use these names.
        /// </summary>
        public DocumentFieldQueryRecord() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        #endregion

        #region Properties

        [IgnoreDataMember]
        public Boolean? Aggregate
        {
            // Nullable Boolean, so an unset column reads as null and not as false.
            get { return this.GetFieldValue<Boolean?>("aggregate"); }
            set { this["aggregate"] = value; }
        }

        [IgnoreDataMember]
        public Int32? AggregateDisplayId
        {
            // An integer pick-list value, with a matching display name and code accessor below.
            get { return this.GetFieldValue<Int32?>("aggregatedisplayid"); }
            set { this["aggregatedisplayid"] = value; }
        }

        [IgnoreDataMember]
        public Guid? BusinessObjectTypeId
        {
            get { return this.GetGuidValue("businessobjecttypeid"); }
            set { this["businessobjecttypeid"] = value; }
        }

        /// <summary>
        /// A Guid reference column, with a Name accessor but no Code accessor.
        /// </summary>
        [IgnoreDataMember]
        public Guid? plugintypeid
        {
            get { return this.GetGuidValue("plugintypeid"); }
            set { this["plugintypeid"] = value; }
        }

        [IgnoreDataMember]
        public string QueryName
        {
            // Reads a string column, so an unset value comes back as null. The key is
            // PrimaryFieldName rather than a literal.
            get { return this.GetFieldValue<string>(PrimaryFieldName); }
            set { this[PrimaryFieldName] = value; }
        }

        [IgnoreDataMember]
        public string QueryXml
        {
            // The query definition is held as one unparsed string; this record neither checks nor
            // reads the XML.
            get { return this.GetFieldValue<string>("queryxml"); }
            set { this["queryxml"] = value; }
        }

        [IgnoreDataMember]
        public Guid? SnapshotDocumentFieldQueryId
        {
            get { return this.GetGuidValue("snapshotdocumentfieldqueryid"); }
            set { this["snapshotdocumentfieldqueryid"] = value; }
        }

        [IgnoreDataMember]
        public string AggregateDisplayIdName
        {
            get { return this.GetReferenceFieldValueName("aggregatedisplayid"); }
            // Setting the display name does not change the aggregatedisplayid number held in the
            // record.
            set { this.SetReferenceFieldValueName("aggregatedisplayid", value); }
        }

        [IgnoreDataMember]
        public string AggregateDisplayIdCode
        {
            // Read-only code resolved by the base class from the aggregatedisplayid pick-list
            // value.
            get { return this.GetPickListCode("aggregatedisplayid"); }
        }

        [IgnoreDataMember]
        public string BusinessObjectTypeIdName
        {
            get { return this.GetReferenceFieldValueName("businessobjecttypeid"); }
            set { this.SetReferenceFieldValueName("businessobjecttypeid", value); }
        }

        [IgnoreDataMember]
        public string plugintypeidName
        {
            get { return this.GetReferenceFieldValueName("plugintypeid"); }
            set { this.SetReferenceFieldValueName("plugintypeid", value); }
        }

        /// <summary>
        /// The Previous* accessors return the value from before the latest change, using the
        /// base-class getter that matches each column's type.
        /// </summary>
        public Boolean? PreviousAggregate
        {
            get { return this.GetPreviousFieldValue<Boolean?>("aggregate"); }
        }

        public Int32? PreviousAggregateDisplayId
        {
            get { return this.GetPreviousFieldValue<Int32?>("aggregatedisplayid"); }
        }

        public string PreviousAggregateDisplayIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("aggregatedisplayid"); }
        }

        public Guid? PreviousBusinessObjectTypeId
        {
            get { return this.GetPreviousGuidValue("businessobjecttypeid"); }
        }

        public string PreviousBusinessObjectTypeIdName
        {
            get { return this.GetPreviousReferenceFieldValueName("businessobjecttypeid"); }
        }

        public Guid? Previousplugintypeid
        {
            get { return this.GetPreviousGuidValue("plugintypeid"); }
        }

        public string PreviousplugintypeidName
        {
            get { return this.GetPreviousReferenceFieldValueName("plugintypeid"); }
        }

        public string PreviousQueryName
        {
            get { return this.GetPreviousFieldValue<string>(PrimaryFieldName); }
        }

        public string PreviousQueryXml
        {
            get { return this.GetPreviousFieldValue<string>("queryxml"); }
        }

        /// <summary>
        /// Previous values are kept for all seven typed data columns here, including the snapshot
        /// reference.
        /// </summary>
        public Guid? PreviousSnapshotDocumentFieldQueryId
        {
            get { return this.GetPreviousGuidValue("snapshotdocumentfieldqueryid"); }
        }

        /// <summary>
        /// Each *HasChanged flag asks the base class whether its column differs from the previous
        /// value.
        /// </summary>
        public Boolean AggregateHasChanged
        {
            get { return this.HasChanged("aggregate"); }
        }

        public Boolean AggregateDisplayIdHasChanged
        {
            get { return this.HasChanged("aggregatedisplayid"); }
        }

        public Boolean BusinessObjectTypeIdHasChanged
        {
            get { return this.HasChanged("businessobjecttypeid"); }
        }

        public Boolean plugintypeidHasChanged
        {
            get { return this.HasChanged("plugintypeid"); }
        }

        /// <summary>
        /// Goes through PrimaryFieldName, so it tracks the same column as QueryName and
        /// PreviousQueryName.
        /// </summary>
        public Boolean QueryNameHasChanged
        {
            get { return this.HasChanged(PrimaryFieldName); }
        }

        public Boolean QueryXmlHasChanged
        {
            get { return this.HasChanged("queryxml"); }
        }

        public Boolean SnapshotDocumentFieldQueryIdHasChanged
        {
            get { return this.HasChanged("snapshotdocumentfieldqueryid"); }
        }

        #endregion

    }
    #endregion
}

/*
 * Maps the datapackage table onto a typed object whose properties each read or write one lowercase
 * column key through the BusinessData base. Reads go through GetFieldValue or GetGuidValue and
 * writes go through the base indexer. The Previous and HasChanged properties ask the base for the
 * earlier value and a change flag under the same key. The query builders combine the table name,
 * primary key and field list into DataQuery objects that fetch one row by id or many rows. The
 * string keys used by the properties, GetFieldNames and the Fields class must therefore stay
 * identical.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract()]
    [Serializable()]
    public class DataPackageMetadata : BusinessData
    {
        /// <summary>
        /// This table name is handed to the base constructor and to every DataQuery built here. The
        /// primary key constant below is the column the by-id query compares against the requested
        /// Guid.
        /// </summary>
        public const String DatabaseTableName = "datapackage";
        public const String DatabasePrimaryKeyName = "datapackageid";
        public const String PrimaryFieldName = "name";
        /// <summary>
        /// Builds a new array on each call, so a caller that edits the result cannot change what
        /// later queries receive. This is the column list both query builders pass to DataQuery, so
        /// a key left out here is not passed to them even when a property reads it.
        /// </summary>
        public static String[] GetFieldNames()
        {
            return new String[] {
					"code",
					DatabasePrimaryKeyName,
					"description",
					"filebased",
					"groupname",
					"idbased",
					PrimaryFieldName,
					"postimporthandlerid",
					"processorder",
					"validforexport"};
        }

        public DataPackageMetadata() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        /// <summary>
        /// Like every typed property here, this one is marked IgnoreDataMember, so the data
        /// contract serializer does not write it as a member of its own. The getter and setter both
        /// use the "code" key in the base.
        /// </summary>
        [IgnoreDataMember]
        public String Code
        {
            get { return GetFieldValue<String>("code"); }
            set { this["code"] = value; }
        }
        [IgnoreDataMember]
        public String Description
        {
            get { return GetFieldValue<String>("description"); }
            set { this["description"] = value; }
        }
        [IgnoreDataMember]
        public Boolean? FileBased
        {
            get { return GetFieldValue<Boolean?>("filebased"); }
            set { this["filebased"] = value; }
        }
        [IgnoreDataMember]
        public String GroupName
        {
            get { return GetFieldValue<String>("groupname"); }
            set { this["groupname"] = value; }
        }
        [IgnoreDataMember]
        public Boolean? IdBased
        {
            get { return GetFieldValue<Boolean?>("idbased"); }
            set { this["idbased"] = value; }
        }
        [IgnoreDataMember]
        public String Name
        {
            get { return GetFieldValue<String>("name"); }
            set { this["name"] = value; }
        }
        [IgnoreDataMember]
        public Guid? PostImportHandlerId
        {
            // Guid columns are read with GetGuidValue rather than GetFieldValue. The setter still
            // writes the Guid? through the indexer, and a null is stored as given.
            get { return GetGuidValue("postimporthandlerid"); }
            set { this["postimporthandlerid"] = value; }
        }
        [IgnoreDataMember]
        public Int32? ProcessOrder
        {
            get { return GetFieldValue<Int32?>("processorder"); }
            set { this["processorder"] = value; }
        }

        /// <summary>
        /// Display name of the postimporthandlerid reference. It is read and written through the
        /// reference-name helpers under the id column's key, not under a name column of its own,
        /// and GetFieldNames lists no such column.
        /// </summary>
        [IgnoreDataMember]
        public String PostImportHandlerIdName
        {
            get { return GetReferenceFieldValueName("postimporthandlerid"); }
            set { SetReferenceFieldValueName("postimporthandlerid", value); }
        }

        /// <summary>
        /// Previous properties are read-only and return whatever the base reports as the earlier
        /// value for the same key. Comparing PreviousCode with Code therefore shows an edit made on
        /// this object.
        /// </summary>
        public String PreviousCode
        {
            get { return GetPreviousFieldValue<String>("code"); }
        }
        public String PreviousDescription
        {
            get { return GetPreviousFieldValue<String>("description"); }
        }
        public Boolean? PreviousFileBased
        {
            get { return GetPreviousFieldValue<Boolean?>("filebased"); }
        }
        public String PreviousGroupName
        {
            get { return GetPreviousFieldValue<String>("groupname"); }
        }
        public Boolean? PreviousIdBased
        {
            get { return GetPreviousFieldValue<Boolean?>("idbased"); }
        }
        public String PreviousName
        {
            get { return GetPreviousFieldValue<String>("name"); }
        }
        public Guid? PreviousPostImportHandlerId
        {
            get { return GetPreviousGuidValue("postimporthandlerid"); }
        }
        public Int32? PreviousProcessOrder
        {
            get { return GetPreviousFieldValue<Int32?>("processorder"); }
        }
        public String PreviousPostImportHandlerIdName
        {
            get { return GetPreviousReferenceFieldValueName("postimporthandlerid"); }
        }


        /// <summary>
        /// Each change flag calls HasChanged with the same key its property uses. Renaming a column
        /// means changing the getter, the setter, the Previous member and this flag together.
        /// </summary>
        public Boolean CodeHasChanged
        {
            get { return HasChanged("code"); }
        }
        public Boolean DescriptionHasChanged
        {
            get { return HasChanged("description"); }
        }
        public Boolean FileBasedHasChanged
        {
            get { return HasChanged("filebased"); }
        }
        public Boolean GroupNameHasChanged
        {
            get { return HasChanged("groupname"); }
        }
        public Boolean IdBasedHasChanged
        {
            get { return HasChanged("idbased"); }
        }
        public Boolean NameHasChanged
        {
            get { return HasChanged("name"); }
        }
        public Boolean PostImportHandlerIdHasChanged
        {
            get { return HasChanged("postimporthandlerid"); }
        }
        public Boolean ProcessOrderHasChanged
        {
            get { return HasChanged("processorder"); }
        }

        /// <summary>
        /// Builds a by-id query from the given fields, an AND filter, and one equality condition on
        /// datapackageid. For example, RetriveByIdQuery(id, true, "name") passes only "name" to
        /// DataQuery and asks for display-name data. With no fields, the params array is empty
        /// rather than null.
        /// </summary>
        public static DataQuery RetriveByIdQuery(Guid id, bool includeDisplayNameData, params string[] fields)
        {
            DataQuery query = new DataQuery(DatabaseTableName, fields)
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And),
                IncludeDisplayNameData = includeDisplayNameData
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>
        /// This is the override used through the base type. It forwards includeFormattedData as the
        /// display-name flag and passes the full GetFieldNames list.
        /// </summary>
        public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
        {
            return RetriveByIdQuery(id, includeFormattedData, GetFieldNames());
        }

        /// <summary>
        /// Unlike the by-id query, this one sets no filter and no condition, and it leaves
        /// IncludeDisplayNameData at whatever DataQuery starts with.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery(DatabaseTableName, GetFieldNames()) { PrimaryKeyName = DatabasePrimaryKeyName };
        }

        /// <summary>
        /// Key constants for callers that build conditions or look up values by name. Each entry
        /// that has a typed property uses the same text as that property's key.
        /// </summary>
        public static class Fields
        {
            public static readonly String Code = "code";
            public static readonly String Description = "description";
            public static readonly String FileBased = "filebased";
            public static readonly String GroupName = "groupname";
            public static readonly String IdBased = "idbased";
            public static readonly String Inactive = "inactive";
            public static readonly String Name = "name";
            public static readonly String PostImportHandlerId = "postimporthandlerid";
            public static readonly String ProcessOrder = "processorder";
        }

    }
}

/*
 * Typed view of the homescreen table. Its properties read and write lowercase column keys through
 * the BusinessData base, GetFieldNames lists the columns a query selects, and Fields holds the key
 * constants.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract()]
    [Serializable()]
    public class HomeScreen : BusinessData
    {
        public const String DatabaseTableName = "homescreen";
        public const String DatabasePrimaryKeyName = "homescreenid";
        public const String PrimaryFieldName = "name";
        /// <summary>
        /// Returns a new array per call. It also lists createdby, createdon, modifiedby, modifiedon
        /// and validforexport, which have no typed property here.
        /// </summary>
        public static String[] GetFieldNames()
        {
            return new String[] {
					"businessmoduleid",
					"createdby",
					"createdon",
					DatabasePrimaryKeyName,
					"inactive",
					"modifiedby",
					"modifiedon",
					PrimaryFieldName,
					"tabsjson",
					"validforexport"};
        }

        public HomeScreen() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        [IgnoreDataMember]
        public Guid? BusinessModuleId
        {
            get { return GetGuidValue("businessmoduleid"); }
            set { this["businessmoduleid"] = value; }
        }
        [IgnoreDataMember]
        public Boolean? Inactive
        {
            get { return GetFieldValue<Boolean?>("inactive"); }
            set { this["inactive"] = value; }
        }
        [IgnoreDataMember]
        public String Name
        {
            get { return GetFieldValue<String>("name"); }
            set { this["name"] = value; }
        }
        /// <summary>
        /// The JSON is kept as a plain string: nothing here parses or checks it, so the setter
        /// accepts any text.
        /// </summary>
        [IgnoreDataMember]
        public String TabsJson
        {
            get { return GetFieldValue<String>("tabsjson"); }
            set { this["tabsjson"] = value; }
        }

        /// <summary>
        /// Display name of the businessmoduleid reference, read and written under the id column's
        /// key through the reference-name helpers rather than the indexer.
        /// </summary>
        [IgnoreDataMember]
        public String BusinessModuleIdName
        {
            get { return GetReferenceFieldValueName("businessmoduleid"); }
            set { SetReferenceFieldValueName("businessmoduleid", value); }
        }

        public static class Fields
        {
            public static readonly String BusinessModuleId = "businessmoduleid";
            public static readonly String Inactive = "inactive";
            public static readonly String Name = "name";
            public static readonly String TabsJson = "tabsjson";
        }

    }
}

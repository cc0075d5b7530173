using System;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    [DataContract]
    /// <summary>
    /// Website resource file data
    /// </summary>
    public class WebsiteResourceFile : CachedInstance, ICacheData
    {
        #region Consts
        public const string DatabaseTableName = "websiteresourcefile";
        public const string DatabasePrimaryKeyName = "websiteresourcefileid";

        public const string PrimaryFieldName = "name";
        #endregion

        #region ICachedData required properties
        /// <summary>
        /// cache group id (primary)
        /// </summary>
        public Guid CacheGroupId1
        {
            get
            {
                // Throws when WebsiteId is null, so the website must be set before grouped
                // caching.
                return this.WebsiteId.Value;
            }
        }

        /// <summary>
        /// store by name?
        /// </summary>
        public bool StoreByName
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// store by group id (primary)?
        /// </summary>
        public bool StoreByGroupId1
        {
            get { return true; }
        }

        /// <summary>
        /// store by group id (secondary)?
        /// </summary>
        public bool StoreByGroupId2
        {
            get { return false; }
        }

        /// <summary>
        /// cache group id (secondary)
        /// </summary>
        public Guid CacheGroupId2
        {
            get
            {
                return Guid.Empty;
            }
        }

        /// <summary>
        /// group id (primary) field name
        /// </summary>
        public string GroupId1Field
        {
            get
            {
                // Lower-case column name, unlike the "WebsiteId" casing used by the other
                // website-grouped types.
                return "websiteid";
            }
        }

        /// <summary>
        /// grousp id (secondary) field name
        /// </summary>
        public string GroupId2Field
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// cache name field name
        /// </summary>
        public string CacheNameField
        {
            get
            {
                return "";
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initialise
        /// </summary>
        public WebsiteResourceFile() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        #endregion

        #region Overrides
        /// <summary>Retrieve single query
        /// </summary>
        /// <param name="id"></param>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(DatabaseTableName, WebsiteResourceFileRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
            return query;
        }

        /// <summary>Retrieve multiple query
        /// </summary>
        /// <param name="includeInactive"></param>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // includeInactive is ignored; every row comes back unfiltered.
            return new DataQuery(DatabaseTableName, WebsiteResourceFileRecord.GetFieldNames())
            {
                PrimaryKeyName = DatabasePrimaryKeyName
            };
        }

        /// <summary>Set value by field name
        /// </summary>
        /// <param name="field"></param>
        /// <param name="value"></param>
        internal override void SetValue(string field, object value)
        {
            // Null values are skipped, so the property keeps whatever it held before.
            if (value == null) { return; }
            // Case labels are lower-case to match the lowered field name.
            switch (field.ToLower())
            {
                case "description":
                    this.Description = (string)value; break;
                case "file":
                    this.File = ToGuid(value); break;
                case "filetypeid":
                    // Direct unboxing: the value must already be a boxed int, and a long or a
                    // short throws InvalidCastException.
                    this.FileTypeId = (Int32?)value; break;
                case PrimaryFieldName:
                    this.Name = (string)value; break;
                case "relativedirectorypath":
                    this.RelativeDirectoryPath = (string)value; break;
                case "userelativepath":
                    // Must be a boxed bool; any other type throws on unboxing.
                    this.UseRelativePath = (Boolean?)value; break;
                case "websiteid":
                    this.WebsiteId = ToGuid(value); break;
                case DatabasePrimaryKeyName:
                    // Throws if ToGuid returns null for the key value.
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>To business data record
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var data = new WebsiteResourceFileRecord();
            data["description"] = this.Description;
            data["file"] = this.File;
            data["filetypeid"] = this.FileTypeId;
            data[PrimaryFieldName] = this.Name;
            data["relativedirectorypath"] = this.RelativeDirectoryPath;
            data["userelativepath"] = this.UseRelativePath;
            data["websiteid"] = this.WebsiteId;
            // The key is only written for an existing record; an empty DataId means a new one.
            if (this.DataId != Guid.Empty)
            {
                data[DatabasePrimaryKeyName] = this.DataId;
            }
            return data as T;
        }
        #endregion

        #region DataContract Properties
        /// <summary>Description
        /// </summary>
        /// <remarks>Data type: Multi Line Text (max length = 4000)</remarks>
        [DataMember]
        public String Description { get; set; }

        /// <summary>File
        /// </summary>
        /// <remarks>Data type: Entity Reference (File)</remarks>
        [DataMember]
        public Guid? File { get; set; }

        /// <summary>File Type
        /// </summary>
        [DataMember]
        public Int32? FileTypeId { get; set; }

        /// <summary>Name
        /// </summary>
        /// <remarks>Data type: Single Line Text (max length = 100)</remarks>
        [DataMember]
        public String Name { get; set; }

        /// <summary>Relative Directory Path
        /// </summary>
        /// <remarks>Data type: Single Line Text (max length = 520)</remarks>
        [DataMember]
        public String RelativeDirectoryPath { get; set; }

        /// <summary>Use Relative Path?
        /// </summary>
        [DataMember]
        public Boolean? UseRelativePath { get; set; }

        /// <summary>Website
        /// </summary>
        [DataMember]
        public Guid? WebsiteId { get; set; }
        #endregion
    }
}

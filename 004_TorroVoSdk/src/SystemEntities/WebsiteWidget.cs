using System;
using System.Runtime.Serialization;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Interface;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// Website widget - information about widget available to the portal
    /// </summary>
    [DataContract]
    public class WebsiteWidget : CachedInstance, ICacheData
    {
        #region Consts
        public const string DatabaseTableName = "websitewidget";
        public const string DatabasePrimaryKeyName = "websitewidgetid";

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
                // Widgets are not tied to a website, so there is no group id and every grouping
                // flag is false.
                return Guid.Empty;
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
            get { return false; }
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
                return "";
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
        public WebsiteWidget() : base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }
        #endregion

        #region Overrides
        /// <summary>Retrieve single query
        /// </summary>
        /// <param name="id"></param>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            var query = new DataQuery(DatabaseTableName, WebsiteWidgetRecord.GetFieldNames())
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
            // includeInactive is ignored; every widget is returned.
            return new DataQuery(DatabaseTableName, WebsiteWidgetRecord.GetFieldNames())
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
            // Null values keep the current property value.
            if (value == null) { return; }
            // Case labels must stay lower-case to match the lowered field name.
            switch (field.ToLower())
            {
                case "componentname":
                    this.ComponentName = (string)value; break;
                case "issecure":
                    // Must be a boxed bool or unboxing throws.
                    this.IsSecure = (Boolean?)value; break;
                case PrimaryFieldName:
                    this.Name = (string)value; break;
                case "scriptfiles":
                    this.ScriptFiles = (string)value; break;
                case "stylesheets":
                    this.StyleSheets = (string)value; break;
                case DatabasePrimaryKeyName:
                    // Throws when the key value converts to null.
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>To business data record
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var data = new WebsiteWidgetRecord();
            data["componentname"] = this.ComponentName;
            data["issecure"] = this.IsSecure;
            data[PrimaryFieldName] = this.Name;
            data["scriptfiles"] = this.ScriptFiles;
            data["stylesheets"] = this.StyleSheets;
            // The key is omitted for a record with an empty DataId.
            if (this.DataId != Guid.Empty)
            {
                data[DatabasePrimaryKeyName] = this.DataId;
            }
            return data as T;
        }
        #endregion

        #region DataContract Properties
        /// <summary>Component / Widget Name
        /// </summary>
        /// <remarks>Data type: Single Line Text (max length = 300)</remarks>
        [DataMember]
        public String ComponentName { get; set; }

        /// <summary>Require Sign-in?
        /// </summary>
        [DataMember]
        public Boolean? IsSecure { get; set; }

        /// <summary>Name
        /// </summary>
        /// <remarks>Data type: Single Line Text (max length = 100)</remarks>
        [DataMember]
        public String Name { get; set; }

        /// <summary>Scripts
        /// </summary>
        /// <remarks>Data type: Multi Line Text (max length = 4000)</remarks>
        [DataMember]
        public String ScriptFiles { get; set; }

        /// <summary>Stylesheets
        /// </summary>
        /// <remarks>Data type: Multi Line Text (max length = 4000)</remarks>
        [DataMember]
        public String StyleSheets { get; set; }
        #endregion
    }
}

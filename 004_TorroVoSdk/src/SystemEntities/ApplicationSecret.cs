/*
 * Holds an applicationsecret row as a CachedInstance with DataMember auto-properties, so unlike
 * the record class its values serialize directly. SetValue fills the properties one column at a
 * time. The two query builders borrow ApplicationSecretRecord's column list, and ToBusinessData
 * copies the properties into a new ApplicationSecretRecord. DecryptedSecret decrypts the stored
 * Secret on first read and keeps the result in a private field. ToBusinessData copies Secret as
 * stored, never the decrypted text.
 */
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using LorvoVia.Foundation.Encryption;
using LorvoVia.Foundation.Extensions;
using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    /// <summary>
    /// ApplicationSecret Instance
    /// </summary>
    [DataContract]
    public class ApplicationSecret : CachedInstance
    {
        public const string DatabaseTableName = "applicationsecret";
        public const string DatabasePrimaryKeyName = "applicationsecretid";

        /// <summary>
        /// Cache for DecryptedSecret; null until the first read or an explicit set.
        /// </summary>
        private string _Secret = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ApplicationSecret() : base("applicationsecret", "applicationsecretid") { }

        ///  <summary>
        /// Gets or sets ApplicationId
        /// </summary>
        [DataMember]
        public Guid? ApplicationId { get; set; }
        ///  <summary>
        /// Gets or sets ExpirationDateTime
        /// </summary>
        [DataMember]
        public DateTime? ExpirationDateTime { get; set; }
        ///  <summary>
        /// Gets or sets Inactive
        /// </summary>
        [DataMember]
        public bool? Inactive { get; set; }
        ///  <summary>
        /// Gets or sets Secret
        /// </summary>
        [DataMember]
        public string Secret { get; set; }

        /// <summary>
        /// Create query to retrieve by identifier. 
        /// </summary>
        /// <param name="id"></param>
        internal override DataQuery RetrieveByIdQuery(Guid id)
        {
            // Fetches every column named by ApplicationSecretRecord, including audit columns this
            // class has no property for; those fall through SetValue's switch unused.
            var query = new DataQuery(ApplicationSecret.DatabaseTableName, ApplicationSecretRecord.GetFieldNames())
            {
                PrimaryKeyName = ApplicationSecret.DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };
            query.AddThisTableCondition(ApplicationSecret.DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equals, id);
            return query;
        }

        /// <summary>
        /// Create query to retrive multiple
        /// </summary>
        /// <param name="includeInactive"></param>
        internal override DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
            // No filter is attached, so all rows come back with the same column list.
            return new DataQuery(ApplicationSecret.DatabaseTableName, ApplicationSecretRecord.GetFieldNames())
            {
                PrimaryKeyName = ApplicationSecret.DatabasePrimaryKeyName,
            };
        }

        /// <summary>
        /// Set field value to data object.
        /// </summary>
        /// <param name="field"></param>
        /// <param name="value"></param>
        internal override void SetValue(string field, object value)
        {
            // A null value returns before the switch, so a null column never clears a property
            // that already holds a value.
            if (value == null)
            {
                return;
            }

            // The field name is lowercased before matching, so "ApplicationId" and "applicationid"
            // reach the same case; names with no case are ignored.
            switch (field.ToLower())
            {
                case "applicationid":
                    this.ApplicationId = ToGuid(value);
                    break;
                case "expirationdatetime":
                    // Unboxing to DateTime? needs a boxed DateTime; a value of any other type
                    // throws InvalidCastException.
                    this.ExpirationDateTime = (DateTime?)value;
                    break;
                case "inactive":
                    this.Inactive = (bool?)value;
                    break;
                case "secret":
                    this.Secret = (string)value;
                    break;
                // A const can serve as a case label; the key is stored in both DataId and Id so
                // they agree.
                case ApplicationSecret.DatabasePrimaryKeyName:
                    // .Value unwraps ToGuid's result, so this column must convert to a Guid; a
                    // null result throws InvalidOperationException.
                    this.DataId = ToGuid(value).Value;
                    this.Id = this.DataId;
                    break;
            }
        }

        /// <summary>
        /// Copies each property, nulls included, under its column name; `as T` yields null rather
        /// than throwing when T does not fit ApplicationSecretRecord.
        /// </summary>
        public override T ToBusinessData<T>()
        {
            var result = new ApplicationSecretRecord();
            result["applicationid"] = this.ApplicationId;
            result["expirationdatetime"] = this.ExpirationDateTime;
            result["inactive"] = this.Inactive;
            result["secret"] = this.Secret;
            // The key is copied only when DataId is not Guid.Empty, as after SetValue has seen the
            // primary key column; otherwise the record carries no key entry.
            if (this.DataId != Guid.Empty)
            {
                result[DatabasePrimaryKeyName] = this.DataId;
            }
            return result as T;
        }
        public string DecryptedSecret
        {
            get
            {
                // Decrypts only while the cache is empty by IsEmpty, then keeps the result; later
                // reads return the cached text even if Secret has since been reassigned.
                if (_Secret.IsEmpty())
                {
                    _Secret = Encryptor.Decrypt(this.Secret);
                }
                return _Secret;
            }
            set
            {
                // Stores the given text in the cache without touching Secret, so ToBusinessData
                // still writes the existing Secret.
                _Secret = value;
            }
        }
    }
}

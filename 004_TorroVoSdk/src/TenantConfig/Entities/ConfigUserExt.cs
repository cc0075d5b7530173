using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TorroVo.Sdk.TenantConfig.Entities
{
	public partial class ConfigUser
	{
		#region Internal Methods

		/// <summary>
		/// Validate data if its about to create record.
		/// </summary>
		internal override void ValidateForCreate()
		{
			// The user-specific checks run before the base checks, so a missing name or email
			// fails first with a message naming the User entity.
			this.ValidateRecord(true);

			// The base validation runs only after this entity's own required-field and length
			// checks have passed.
			base.ValidateForCreate();
		}

		/// <summary>
		/// Validate data if its about to update record.
		/// </summary>
		internal override void ValidateForUpdate()
		{
			// Passing false means required fields are checked only when they were changed. An
			// update that leaves FullName, UserName or WorkEmail alone is not rejected for them.
			this.ValidateRecord(false);

			base.ValidateForUpdate();
		}

		#endregion Internal Methods

		#region Public Methods

		/// <summary>
		/// Validate a record data
		/// </summary>
		/// <param name="createMode">Indicate an operation is createMode</param>
		public void ValidateRecord(bool createMode)
		{
			// Full Name must not empty.
			if (createMode || this.HasChanged("fullname"))
			{
				// On create the check always runs. On update it runs only when the field was
				// changed, so an untouched empty value already stored is left alone.
				ParameterHandler.ThrowIfEmpty(this.FullName, "FullName", "User");
			}

			// User Name must not empty.
			if (createMode || this.HasChanged("username"))
			{
				// The same create-or-changed rule as FullName applies to the login name.
				ParameterHandler.ThrowIfEmpty(this.UserName, "UserName", "User");
			}

			// Work E-mail must not empty.
			if (createMode || this.HasChanged("workemail"))
			{
				// The same create-or-changed rule applies to the work email.
				ParameterHandler.ThrowIfEmpty(this.WorkEmail, "WorkEmail", "User");
			}

			// Validate the character limits
			this.ValidateMaxLength();
		}

		#endregion Public Methods

		#region Private Methods

		/// <summary>
		/// Get fields for retrieve and update purpose
		/// </summary>
		/// <returns>A list of field</returns>
		private string[] GetFields()
		{
			//NOTE: This field extraction is to cater the Edit and Update Purpose. This method
			// SHOULD BE UPDATED to make sure the availability of fields.
			return new[] { DatabasePrimaryKeyName, "accountlockedoutdate", "failedpasswordattemptcount", "failedpinattemptcount", "fullname", "inactive", "isaccountlocked", "lastfailedpasswordattemptdate", "lastlogindate", "lastpasswordchangeddate", "notifyfailedupgrades", "notifyfinishedupgrades", "password", "pin", "pinexpiry", "pinid", "resetpasswordid", "resetpasswordidexpiry", "securityroleid", "username", "workemail" };
		}

		/// <summary>
		/// Get all fields for retrieval purpose
		/// </summary>
		/// <returns>A list of field</returns>
		private string[] GetAllFields()
		{
			//NOTE: This field extraction is to cater the table join. This method SHOULD BE UPDATED to make
			//sure the availability of fields.
			return new[] { "accountlockedoutdate", DatabasePrimaryKeyName, "createdby", "createdon", "failedpasswordattemptcount", "failedpinattemptcount", "fullname", "inactive", "isaccountlocked", "lastfailedpasswordattemptdate", "lastlogindate", "lastpasswordchangeddate", "modifiedby", "modifiedon", "notifyfailedupgrades", "notifyfinishedupgrades", "password", "pin", "pinexpiry", "pinid", "resetpasswordid", "resetpasswordidexpiry", "securityroleid", "username", "workemail" };
		}

		#endregion Private Methods

		#region Validate Method
		/// <summary>
		/// Validate the character limit.
		/// </summary>
		private void ValidateMaxLength()
		{
			// Unlike the required checks, every length limit is applied on both create and update,
			// whether or not the field changed. The limits are 450, 450, 200, 254 and 100
			// characters.
			ParameterHandler.ThrowIfMaxLengthExceed(this.UserName, "UserName", "Validation", 450);
			// Password is capped at 450 characters, the same as UserName.
			ParameterHandler.ThrowIfMaxLengthExceed(this.Password, "Password", "Validation", 450);
			ParameterHandler.ThrowIfMaxLengthExceed(this.FullName, "FullName", "Validation", 200);
			// WorkEmail is limited to 254 characters.
			ParameterHandler.ThrowIfMaxLengthExceed(this.WorkEmail, "WorkEmail", "Validation", 254);
			// Pin is limited to 100 characters, although it is stored as a string like the
			// password.
			ParameterHandler.ThrowIfMaxLengthExceed(this.Pin, "Pin", "Validation", 100);
		}
		#endregion

		#region  Serializtion Methods
		/// <summary>
		/// Set the TableName value upon deserialize.
		/// </summary>
		/// <param name="c"></param>
		[OnDeserializing]
		private void OnDeserializing(StreamingContext c)
		{
			// DataContract deserialization does not run the constructor, so the table and key
			// names that the constructor passes to the base must be set here. Without this, a
			// deserialized instance would not know its business object or key name.
			this.BusinessObjectName = DatabaseTableName;
			this.PrimaryKeyName = DatabasePrimaryKeyName;
		}
		#endregion  Serializtion Methods
	}
}

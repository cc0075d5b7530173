using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.ServiceRequest
{
	/// <summary>
	/// Service request to trigger the mail merge process
	/// </summary>
	[DataContract]
	public class MailMergeRequest : DataViewRequest
	{
		/// <summary>
		/// Id of the template to use for mail merge
		/// </summary>
		[DataMember]
		public Guid TemplateId { get; set; }

		/// <summary>
		/// Name of the table on which the template is created
		/// </summary>
		[DataMember]
		public string BusinessObject { get; set; }

		/// <summary>
		/// List of record ids for which mail merge is to be run
		/// </summary>
		[DataMember]
		public List<Guid> RecordIds { get; set; }

		/// <summary>
		/// Specifies whether to create an Activity or not
		/// </summary>
		[DataMember]
		public bool CreateActivity { get; set; }

		/// <summary>
		/// Determines the Activity Type
		/// </summary>
		[DataMember]
		public int CreateActivityType { get; set; }

		/// <summary>
		/// Determines the type of generated file
		/// </summary>
		[DataMember]
		public int FileType { get; set; }

		/// <summary>
		/// Extra parameters for the mail merge request
		/// </summary>
		[DataMember]
		public Dictionary<string, string>ExtraParams { get; set; }

		/// <summary>
		/// Activities subjects for legacy mail merge
		/// </summary>
		[DataMember]
		public Dictionary<Guid, string> Subjects { get; set; }

		/// <summary>
		/// List of records for which an activity is to be created
		/// </summary>
		[IgnoreDataMember]
		public Dictionary<Guid, MultiSelectBusinessObjectData> ActivityRegardingRecords { get; set; }

		/// <summary>
		/// List of users to whom the activity is to be assigned
		/// </summary>
		[IgnoreDataMember]
		public Dictionary<Guid, MultiSelectBusinessObjectData> ActivityRecipients { get; set; }

		/// <summary>
		/// Enum version of the required file type
		/// </summary>
		[IgnoreDataMember]
		public PrintFileType PrintFileType
		{
			get
			{
				// FileType is a raw int on the wire; values outside PrintFileType map to Unknown
				// instead of an undefined enum value.
				return Enum.IsDefined(typeof(PrintFileType), FileType)
					? (PrintFileType)FileType
					: PrintFileType.Unknown;
			}
		}

		/// <summary>
		/// Enum version of the required activity type
		/// </summary>
		[IgnoreDataMember]
		public ActivityType ActivityType
		{
			get
			{
				// CreateActivityType values outside ActivityType map to Unknown.
				return Enum.IsDefined(typeof(ActivityType), CreateActivityType)
					? (ActivityType)CreateActivityType
					: ActivityType.Unknown;
			}
		}

		/// <summary>
		/// Flag to indicate if the document needs to be locked after the mail merge is complete
		/// </summary>
		[IgnoreDataMember]
		public bool ProtectDocument
		{
			get
			{
				// A missing key or a null ExtraParams reads as false; the stored value is the
				// string form of a bool.
				return ExtraParams?.ContainsKey("ProtectDocument") == true &&
					   ExtraParams["ProtectDocument"].ToBool();
			}
			set
			{
				if (ExtraParams == null)
				{
					ExtraParams = new Dictionary<string, string>();
				}

				// Stored as the string form of a bool, so a false value is written too, not
				// removed.
				ExtraParams["ProtectDocument"] = value.ToString();
			}
		}

		/// <summary>
		/// Optional team value to be used while creating activity
		/// </summary>
		[IgnoreDataMember]
		public Guid? ResponsibleTeamId
		{
			get
			{
				// A missing key or a null ExtraParams returns null rather than an empty Guid.
				return ExtraParams?.ContainsKey("ResponsibleTeamId") != true
					? null
					: ExtraParams?["ResponsibleTeamId"].ToGuid();
			} 
			set
			{
				// Assigning null leaves any existing entry in place; it never clears the stored
				// team.
				if (value != null)
				{
					if (ExtraParams == null)
					{
						ExtraParams = new Dictionary<string, string>();
					}

					ExtraParams["ResponsibleTeamId"] = value.Value.ToString();
				}
			}
		}

		/// <summary>
		/// Value for the activity subject
		/// </summary>
		[IgnoreDataMember]
		public string ActivitySubject
		{
			get
			{
				// A missing key reads as an empty string, never null.
				return ExtraParams?.ContainsKey("ActivitySubject") != true
					? string.Empty
					: ExtraParams?["ActivitySubject"];
			}
			set
			{
				// An empty value is ignored, so a subject once set cannot be cleared through this
				// setter.
				if (value.IsNotEmpty())
				{
					if (ExtraParams == null)
					{
						ExtraParams = new Dictionary<string, string>();
					}

					ExtraParams["ActivitySubject"] = value;
				}
			}
		}

		/// <summary>
		/// Flag to indicate if the mail merge needed to mark as complete
		/// </summary>
		[IgnoreDataMember]
		public bool ActivityCompleted
		{
			get
			{
				// A missing key or a null ExtraParams reads as false.
				return ExtraParams?.ContainsKey("ActivityCompleted") == true &&
					   ExtraParams["ActivityCompleted"].ToBool();
			}
			set
			{
				if (ExtraParams == null)
				{
					ExtraParams = new Dictionary<string, string>();
				}

				// Always writes the key, so false is sent explicitly.
				ExtraParams["ActivityCompleted"] = value.ToString();
			}
		}
	}
}

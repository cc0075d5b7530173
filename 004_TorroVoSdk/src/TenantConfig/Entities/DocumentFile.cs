/*
 * Maps one row of the "documentfile" table onto an entity whose values live in the BusinessData
 * field store, keyed by lowercase column names. Typed properties read and write that store, while
 * change flags and old-value properties read the base's change tracking for the same columns.
 * Query builders assemble DataQuery objects for fetching one record by key or a list of records,
 * optionally joining the system user table to fetch creator and modifier names. A small request
 * type that carries an ApiSecret is declared alongside.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;


namespace TorroVo.Sdk.TenantConfig.Entities
{
	/// <summary>
	/// 'DocumentFile'. This entity is used to store Document File data<br />
	/// Information about physical files.
	/// </summary>
	[Serializable]
	[DataContract]
	public class DocumentFile : BusinessData
	{
		/// <summary>
		/// Table name and key column passed to the base constructor, restored in OnDeserializing
		/// and used by every query builder below.
		/// </summary>
		public const string DatabaseTableName = "documentfile";
		public const string DatabasePrimaryKeyName = "documentfileid";

		/// <summary>
		/// Lean column list of the key plus the nine business columns, without audit or import
		/// columns; RetriveByIdQuery and the parameterless RetriveMultipleQuery start from it.
		/// </summary>
		private String[] GetFields()
		{
			return new string[]
			{
				DatabasePrimaryKeyName,
				"businessobjectfieldname",
				"businessobjectrecordid",
				"businessobjecttablename",
				"data",
				"extension",
				"externalsystemid",
				"filelink",
				"filesize",
				"name"
			};
		}

		/// <summary>
		/// Full column list that adds the created/modified audit columns, the two import sequences
		/// and legacyid; the request-based list query selects it, and the by-id query adds it when
		/// formatted data is asked for.
		/// </summary>
		private String[] GetAllFields()
		{
			return new string[]
			{
				"businessobjectfieldname",
				"businessobjectrecordid",
				"businessobjecttablename",
				"createdby",
				"createdon",
				"data",
				DatabasePrimaryKeyName,
				"extension",
				"externalsystemid",
				"filelink",
				"filesize",
				"importcreatesequence",
				"importupdatesequence",
				"legacyid",
				"modifiedby",
				"modifiedon",
				"name"
			};

		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public DocumentFile() : base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		#region Attributes

		/// <summary>
		/// Every attribute property reads through GetFieldValue and writes through the base indexer
		/// using the same lowercase column string, so a column renamed here must also be renamed in
		/// GetFields and GetAllFields.
		/// </summary>
		[IgnoreDataMember]
		public string Name
		{
			get
			{
				return GetFieldValue<string>("name");
			}
			set
			{
				this["name"] = value;
			}
		}

		[IgnoreDataMember]
		public string Extension
		{
			get
			{
				return GetFieldValue<string>("extension");
			}
			set
			{
				this["extension"] = value;
			}
		}

		[IgnoreDataMember]
		public int? FileSize
		{
			get
			{
				return GetFieldValue<int?>("filesize");
			}
			set
			{
				this["filesize"] = value;
			}
		}

		/// <summary>
		/// The Guid column goes through GetGuidValue rather than the generic getter, and its old
		/// value goes through GetPreviousGuidValue to match.
		/// </summary>
		[IgnoreDataMember]
		public Guid? BusinessObjectRecordId
		{
			get
			{
				return GetGuidValue("businessobjectrecordid");
			}
			set
			{
				this["businessobjectrecordid"] = value;
			}
		}

		[IgnoreDataMember]
		public string BusinessObjectTableName
		{
			get
			{
				return GetFieldValue<string>("businessobjecttablename");
			}
			set
			{
				this["businessobjecttablename"] = value;
			}
		}

		[IgnoreDataMember]
		public string BusinessObjectFieldName
		{
			get
			{
				return GetFieldValue<string>("businessobjectfieldname");
			}
			set
			{
				this["businessobjectfieldname"] = value;
			}
		}

		/// <summary>
		/// Data also carries XmlIgnore, so XML serialization leaves the file bytes out, unlike the
		/// other attributes.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public byte[] Data
		{
			get
			{
				return GetFieldValue<byte[]>("data");
			}
			set
			{
				this["data"] = value;
			}
		}

		[IgnoreDataMember]
		public string FileLink
		{
			get
			{
				return GetFieldValue<string>("filelink");
			}
			set
			{
				this["filelink"] = value;
			}
		}

		[IgnoreDataMember]
		public string ExternalSystemId
		{
			get
			{
				return GetFieldValue<string>("externalsystemid");
			}
			set
			{
				this["externalsystemid"] = value;
			}
		}

		#endregion

		#region Has Datachanged Properties

		/// <summary>
		/// Each flag passes its column name to the base HasChanged and pairs with the matching
		/// OldValue property below; XmlIgnore keeps the flags out of XML output.
		/// </summary>
		[XmlIgnore]
		public Boolean NameHasChanged
		{
			get
			{
				return HasChanged("name");
			}
		}

		[XmlIgnore]
		public Boolean ExtensionHasChanged
		{
			get
			{
				return HasChanged("extension");
			}
		}

		[XmlIgnore]
		public Boolean FileSizeHasChanged
		{
			get
			{
				return HasChanged("filesize");
			}
		}

		[XmlIgnore]
		public Boolean BusinessObjectRecordIdHasChanged
		{
			get
			{
				return HasChanged("businessobjectrecordid");
			}
		}

		[XmlIgnore]
		public Boolean BusinessObjectTableNameHasChanged
		{
			get
			{
				return HasChanged("businessobjecttablename");
			}
		}

		[XmlIgnore]
		public Boolean BusinessObjectFieldNameHasChanged
		{
			get
			{
				return HasChanged("businessobjectfieldname");
			}
		}

		[XmlIgnore]
		public Boolean DataHasChanged
		{
			get
			{
				return HasChanged("data");
			}
		}

		[XmlIgnore]
		public Boolean FileLinkHasChanged
		{
			get
			{
				return HasChanged("filelink");
			}
		}

		[XmlIgnore]
		public Boolean ExternalSystemIdHasChanged
		{
			get
			{
				return HasChanged("externalsystemid");
			}
		}

		#endregion

		#region Old Value Properties

		/// <summary>
		/// Previous values are read from the base by the same column strings the setters write, so
		/// the two must stay in step.
		/// </summary>
		[XmlIgnore]
		public string NameOldValue
		{
			get
			{
				return GetPreviousFieldValue<string>("name");
			}
		}


		[XmlIgnore]
		public string ExtensionOldValue
		{
			get
			{
				return GetPreviousFieldValue<string>("extension");
			}
		}


		[XmlIgnore]
		public int? FileSizeOldValue
		{
			get
			{
				return GetPreviousFieldValue<int?>("filesize");
			}
		}


		[XmlIgnore]
		public Guid? BusinessObjectRecordIdOldValue
		{
			get
			{
				return GetPreviousGuidValue("businessobjectrecordid");
			}
		}


		[XmlIgnore]
		public string BusinessObjectTableNameOldValue
		{
			get
			{
				return GetPreviousFieldValue<string>("businessobjecttablename");
			}
		}


		[XmlIgnore]
		public string BusinessObjectFieldNameOldValue
		{
			get
			{
				return GetPreviousFieldValue<string>("businessobjectfieldname");
			}
		}


		[XmlIgnore]
		public byte[] DataOldValue
		{
			get
			{
				return GetPreviousFieldValue<byte[]>("data");
			}
		}


		[XmlIgnore]
		public string FileLinkOldValue
		{
			get
			{
				return GetPreviousFieldValue<string>("filelink");
			}
		}


		[XmlIgnore]
		public string ExternalSystemIdOldValue
		{
			get
			{
				return GetPreviousFieldValue<string>("externalsystemid");
			}
		}


		#endregion

		#region Should Serialize

		/// <summary>
		/// These methods follow the ShouldSerialize{Property} naming pattern that serializers
		/// check, so FileSize and BusinessObjectRecordId are left out when null; the string and
		/// byte-array properties have no such method.
		/// </summary>
		public Boolean ShouldSerializeFileSize()
		{
			return FileSize.HasValue;
		}


		public Boolean ShouldSerializeBusinessObjectRecordId()
		{
			return BusinessObjectRecordId.HasValue;
		}

		#endregion

		#region Query builders

		/// <summary>
		/// When includeFormattedData is false, the query holds only the lean columns plus the key
		/// condition; when true, it adds the full column list and the creator and modifier user
		/// names.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			DataQuery qry = new DataQuery(DatabaseTableName, GetFields());
			qry.PrimaryKeyName = DatabasePrimaryKeyName;
			qry.Filter = new DataFilter(LogicalOperator.And);
			if (includeFormattedData)
			{
				qry.AddThisTableFields(GetAllFields());
				// The alias in each DataField, for example "systemusercreatedby", must equal the
				// alias given to the relationship two lines below, or the username column cannot
				// be resolved.
				qry.Fields.Add(new DataField("username", "systemusercreatedby", "createdby_cwname"));
				qry.Fields.Add(new DataField("username", "systemusermodifiedby", "modifiedby_cwname"));
				// Left joins keep the file row even when createdby or modifiedby matches no
				// systemuser, in which case the *_cwname value comes back empty.
				qry.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
				qry.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
			}
			qry.AddThisTableCondition(DocumentFile.DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return qry;
		}

		/// <summary>
		/// Unlike the by-id query, this list query always joins the user names and adds no
		/// condition, sort or paging.
		/// </summary>
		public override DataQuery RetriveMultipleQuery()
		{
			DataQuery qry = new DataQuery(DatabaseTableName, GetFields());
			qry.PrimaryKeyName = DatabasePrimaryKeyName;
			qry.Filter = new DataFilter(LogicalOperator.And);
			qry.Fields.Add(new DataField("username", "systemusercreatedby", "createdby_cwname"));
			qry.Fields.Add(new DataField("username", "systemusermodifiedby", "modifiedby_cwname"));
			qry.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
			qry.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
			return qry;
		}

		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
			DataQuery qry = new DataQuery(DatabaseTableName, GetAllFields());
			qry.PrimaryKeyName = DatabasePrimaryKeyName;
			qry.Filter = new DataFilter(LogicalOperator.And);
			// Comparing with true means a null IncludeFormattedData is handled like false.
			if (request.IncludeFormattedData == true)
			{
				qry.Fields.Add(new DataField("username", "systemusercreatedby", "createdby_cwname"));
				qry.Fields.Add(new DataField("username", "systemusermodifiedby", "modifiedby_cwname"));
				qry.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby");
				qry.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby");
			}
			// Both PageNumber and RecordsPerPage are read through .Value, so a request with
			// UsePaging set must supply both.
			if (request.UsePaging)
			{
				qry.PageNumber = request.PageNumber.Value;
				qry.RecordsPerPage = request.RecordsPerPage.Value;
			}
			// Caller sort options replace any orders already on the query.
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				qry.Orders.Clear();
				qry.Orders.AddRange(request.SortOptions);
			}
			// The key is always appended last as a tiebreaker: with sort options [name ascending]
			// the order becomes name, then documentfileid; with none it is documentfileid alone.
			qry.AddThisTableOrder(qry.PrimaryKeyName, SortOrder.Ascending);
			return qry;
		}

		/// <summary>
		/// Length limits per column: Name 560, Extension 100, the two business object names 256
		/// each, FileLink 2000, ExternalSystemId 8000.
		/// </summary>
		private void ValidateMaxLength()
		{
			ParameterHandler.ThrowIfMaxLengthExceed(Name, "Name", "Validation", 560);
			ParameterHandler.ThrowIfMaxLengthExceed(Extension, "Extension", "Validation", 100);
			ParameterHandler.ThrowIfMaxLengthExceed(BusinessObjectTableName, "BusinessObjectTableName", "Validation", 256);
			ParameterHandler.ThrowIfMaxLengthExceed(BusinessObjectFieldName, "BusinessObjectFieldName", "Validation", 256);
			ParameterHandler.ThrowIfMaxLengthExceed(FileLink, "FileLink", "Validation", 2000);
			ParameterHandler.ThrowIfMaxLengthExceed(ExternalSystemId, "ExternalSystemId", "Validation", 8000);
		}

		#endregion

		#region Events

		/// <summary>
		/// Data contract deserialization does not run the constructor, so this restores the table
		/// and key names the constructor would otherwise have passed to the base.
		/// </summary>
		[OnDeserializing]
		void OnDeserializing(StreamingContext c)
		{
			this.BusinessObjectName = DatabaseTableName;
			base.PrimaryKeyName = DatabasePrimaryKeyName;
		}

		#endregion
	}


	/// <summary>
	/// Extends CreateTenantRequest with an ApiSecret property.
	/// </summary>
	public class CreateTenantRequestWithSecret:CreateTenantRequest
	{
		public ApiSecret Secret { get; set; }
	}
}

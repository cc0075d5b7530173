/*
 * Maps rows of the businessobjectprivilege table to an object with nullable typed properties: a
 * security profile, a business object, five privilege levels and an inactive flag. SetValue fills
 * the object from column/value pairs, and ToBusinessData copies it back into a
 * BusinessObjectPrivilegeRecord keyed by column name. The Retrieve*Query methods build DataQuery
 * objects, which RetrieveById and RetrieveAll pass to platformManager.DbContext. Enum-typed
 * wrapper properties turn the stored integer ids into BusinessObjectPrivilegeType values and back,
 * and the Has* members test those levels. BusinessObjectPrivilegeProperties holds the column names
 * and display-name aliases that the queries, records and data view share.
 */
namespace TorroVo.Sdk.SystemEntities
{
	[System.Serializable]
	[System.Runtime.Serialization.DataContract]
	public class BusinessObjectPrivilege : TorroVo.Sdk.SystemEntities.MetadataBase
	{
		public const string DatabaseTableName = "businessobjectprivilege";
		/// <summary>
		/// Declared const so that SetValue can use it as a switch case label; the static readonly
		/// copy in BusinessObjectPrivilegeProperties could not serve there.
		/// </summary>
		public const string DatabasePrimaryKeyName = "businessobjectprivilegeid";

		#region Fields

		/// <summary>
		/// Column list for RetrieveByIdQuery and the includeInactive overload of
		/// RetrieveMultipleQuery. It leaves out the audit, import-sequence and legacyid columns,
		/// which only GetAllFields lists.
		/// </summary>
		private string[] GetFields()
		{
			return new string[]
			{
				DatabasePrimaryKeyName,
				"businessobjectid",
				"createprivilegeid",
				"deleteprivilegeid",
				"editprivilegeid",
				"inactive",
				"originatingproductid",
				"securityprofileid",
				"shareprivilegeid",
				"viewprivilegeid",
			};
		}

		/// <summary>
		/// Full column list for the request-driven query. It includes createdby and modifiedby,
		/// which the formatted-data joins to systemuser depend on.
		/// </summary>
		private string[] GetAllFields()
		{
			return new string[]
			{
				"businessobjectid",
				DatabasePrimaryKeyName,
				"createdby",
				"createdon",
				"createprivilegeid",
				"deleteprivilegeid",
				"editprivilegeid",
				"importcreatesequence",
				"importupdatesequence",
				"inactive",
				"legacyid",
				"modifiedby",
				"modifiedon",
				"originatingproductid",
				"securityprofileid",
				"shareprivilegeid",
				"viewprivilegeid",
			};
		}

		#endregion Fields

		#region Constructor

		/// <summary>
		/// Hands the table and key names to the base so that every instance is bound to this table
		/// from construction.
		/// </summary>
		public BusinessObjectPrivilege()
			: base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		#endregion Constructor

		#region Properties

		/// <summary>
		/// A null value means the column was not loaded or set; the matching ShouldSerialize method
		/// then leaves the property out.
		/// </summary>
		[System.Runtime.Serialization.DataMember]
		public System.Guid? SecurityProfileId { get; set; }

		[System.Runtime.Serialization.DataMember]
		public System.Guid? BusinessObjectId { get; set; }

		[System.Runtime.Serialization.DataMember]
		public int? ViewPrivilegeId { get; set; }

		[System.Runtime.Serialization.DataMember]
		public int? CreatePrivilegeId { get; set; }

		[System.Runtime.Serialization.DataMember]
		public int? EditPrivilegeId { get; set; }

		[System.Runtime.Serialization.DataMember]
		public int? DeletePrivilegeId { get; set; }

		[System.Runtime.Serialization.DataMember]
		public int? SharePrivilegeId { get; set; }

		[System.Runtime.Serialization.DataMember]
		public bool? Inactive { get; set; }

		#endregion Properties

		#region Serialization

		/// <summary>
		/// Each ShouldSerialize method follows the ShouldSerializeX naming convention, so
		/// serializers that honour it skip any nullable property that has no value.
		/// </summary>
		public bool ShouldSerializeSecurityProfileId()
		{
			return this.SecurityProfileId.HasValue;
		}
		public bool ShouldSerializeBusinessObjectId()
		{
			return this.BusinessObjectId.HasValue;
		}
		public bool ShouldSerializeViewPrivilegeId()
		{
			return this.ViewPrivilegeId.HasValue;
		}
		public bool ShouldSerializeCreatePrivilegeId()
		{
			return this.CreatePrivilegeId.HasValue;
		}
		public bool ShouldSerializeEditPrivilegeId()
		{
			return this.EditPrivilegeId.HasValue;
		}
		public bool ShouldSerializeDeletePrivilegeId()
		{
			return this.DeletePrivilegeId.HasValue;
		}
		public bool ShouldSerializeSharePrivilegeId()
		{
			return this.SharePrivilegeId.HasValue;
		}
		public bool ShouldSerializeInactive()
		{
			return this.Inactive.HasValue;
		}

		#endregion Serialization

		#region CustomFunctions

		/// <summary>
		/// Fills one property from a column value. Field names are matched case-insensitively
		/// through ToLower, and a null value returns early, so the property keeps whatever it held
		/// before. Columns with no case here, such as createdby or modifiedon, are silently
		/// ignored.
		/// </summary>
		internal override void SetValue(string field, object value)
		{
			if (value == null)
				return;

			switch (field.ToLower())
			{
				case "securityprofileid":
				{
					this.SecurityProfileId = ToGuid(value);
					return;
				}
				case "businessobjectid":
				{
					this.BusinessObjectId = ToGuid(value);
					return;
				}
				case "viewprivilegeid":
				{
					// The (int?) cast unboxes, so the value must be a boxed int; a boxed long or
					// short throws InvalidCastException. The same holds for the other privilege
					// ids and for the bool cast on inactive.
					this.ViewPrivilegeId = (int?)value;
					return;
				}
				case "createprivilegeid":
				{
					this.CreatePrivilegeId = (int?)value;
					return;
				}
				case "editprivilegeid":
				{
					this.EditPrivilegeId = (int?)value;
					return;
				}
				case "deleteprivilegeid":
				{
					this.DeletePrivilegeId = (int?)value;
					return;
				}
				case "shareprivilegeid":
				{
					this.SharePrivilegeId = (int?)value;
					return;
				}
				case "originatingproductid":
				{
					this.OriginatingProductId = ToGuid(value);
					return;
				}
				case "inactive":
				{
					this.Inactive = (bool?)value;
					return;
				}
				// ToGuid(value).Value assumes the conversion yields a Guid. DataId and Id are set
				// to the same key, and ToBusinessData later reads DataId back.
				case DatabasePrimaryKeyName:
				{
					this.DataId = ToGuid(value).Value;
					this.Id = this.DataId;
					break;
				}
			}
		}

		/// <summary>
		/// Returns only the Guid reference columns (security profile, business object, originating
		/// product); every other field name yields null.
		/// </summary>
		internal override System.Guid? GetIdValue(string fieldName)
		{
			switch (fieldName.ToLower())
			{
				case "securityprofileid":
				{
					return this.SecurityProfileId;
				}
				case "businessobjectid":
				{
					return this.BusinessObjectId;
				}
				case "originatingproductid":
				{
					return this.OriginatingProductId;
				}
			}

			return null;
		}

		/// <summary>
		/// Builds a record keyed by column name. "inactive" is written as a literal because
		/// BusinessObjectPrivilegeProperties has no constant for it.
		/// </summary>
		public override T ToBusinessData<T>()
		{
			var record = new BusinessObjectPrivilegeRecord();

			record[BusinessObjectPrivilegeProperties.SecurityProfileId] = this.SecurityProfileId;
			record[BusinessObjectPrivilegeProperties.BusinessObjectId] = this.BusinessObjectId;
			record[BusinessObjectPrivilegeProperties.ViewPrivilegeId] = this.ViewPrivilegeId;
			record[BusinessObjectPrivilegeProperties.CreatePrivilegeId] = this.CreatePrivilegeId;
			record[BusinessObjectPrivilegeProperties.EditPrivilegeId] = this.EditPrivilegeId;
			record[BusinessObjectPrivilegeProperties.DeletePrivilegeId] = this.DeletePrivilegeId;
			record[BusinessObjectPrivilegeProperties.SharePrivilegeId] = this.SharePrivilegeId;
			record[BusinessObjectPrivilegeProperties.OriginatingProductId] = this.OriginatingProductId;
			record["inactive"] = this.Inactive;

			// The key is written only for a non-empty DataId, so a record built from an object
			// that was never loaded from a row has no primary-key entry.
			if (this.DataId != System.Guid.Empty)
				record[DatabasePrimaryKeyName] = this.DataId;

			// The as cast returns null when T is not compatible with
			// BusinessObjectPrivilegeRecord.
			return record as T;
		}

		#endregion CustomFunctions

        #region Query

        /// <summary>
        /// Selects one row through a single Equal condition on the primary key, inside an And
        /// filter.
        /// </summary>
        internal override TorroVo.Sdk.Query.DataQuery RetrieveByIdQuery(System.Guid id)
		{
			var dq = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
			};
			dq.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id, null);

			return dq;
		}

		internal override TorroVo.Sdk.Query.DataQuery RetrieveMultipleQuery(bool includeInactive)
		{
			var dq = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
			};

			// When inactive rows are excluded, the query adds inactive = false. RetrieveAll passes
			// true, so cached lists keep inactive rows.
			if (!includeInactive)
				dq.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false, null);

			return dq;
		}

		/// <summary>
		/// Builds the list query for a client request, covering formatted names, ordering, paging
		/// and an optional parent filter.
		/// </summary>
		internal override TorroVo.Sdk.Query.DataQuery RetrieveMultipleQuery(TorroVo.Sdk.ServiceRequest.RetrieveMultipleRequest request, bool importMode)
		{
			var dq = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, GetAllFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
			};

			// A null IncludeFormattedData counts as false. The display names come through left
			// joins, so rows whose reference column is null still return. importMode drops only
			// the created-by and modified-by user-name joins; the profile, business object and
			// product names are still joined.
			if (request.IncludeFormattedData.GetValueOrDefault())
			{
				if (!importMode) dq.Fields.Add(new TorroVo.Sdk.Query.DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				if (!importMode) dq.Fields.Add(new TorroVo.Sdk.Query.DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				dq.Fields.Add(new TorroVo.Sdk.Query.DataField("name", "securityprofilesecurityprofileid", BusinessObjectPrivilegeProperties.SecurityProfileIdName));
				dq.Fields.Add(new TorroVo.Sdk.Query.DataField("propercasename", "businessobjectbusinessobjectid", BusinessObjectPrivilegeProperties.BusinessObjectIdName));
				dq.Fields.Add(new TorroVo.Sdk.Query.DataField("name", "productoriginatingproductid", BusinessObjectPrivilegeProperties.OriginatingProductIdName));
				if (!importMode) dq.AddThisTableRelationship("systemuser", "systemuserid", "createdby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemusercreatedby", false);
				if (!importMode) dq.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "systemusermodifiedby", false);
				dq.AddThisTableRelationship("securityprofile", "securityprofileid", BusinessObjectPrivilegeProperties.SecurityProfileId, TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "securityprofilesecurityprofileid", false);
				dq.AddThisTableRelationship("businessobject", "businessobjectid", BusinessObjectPrivilegeProperties.BusinessObjectId, TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "businessobjectbusinessobjectid", false);
				dq.AddThisTableRelationship("product", "productid", BusinessObjectPrivilegeProperties.OriginatingProductId, TorroVo.Sdk.Enums.JoinOperator.LeftJoin, "productoriginatingproductid", false);
			}

			// Default ordering by security profile; caller sort options below replace it.
			dq.AddThisTableOrder(BusinessObjectPrivilegeProperties.SecurityProfileId);

			#region MultipleRecordsOptions

			// With UsePaging set, PageNumber and RecordsPerPage must have values, because .Value
			// throws InvalidOperationException on null.
			if (request.UsePaging)
			{
				dq.PageNumber = request.PageNumber.Value;
				dq.RecordsPerPage = request.RecordsPerPage.Value;
			}

			// A non-empty SortOptions list clears the default order completely, so it does not add
			// to it.
			if (request.SortOptions != null && request.SortOptions.Count > 0)
			{
				dq.Orders.Clear();
				dq.Orders.AddRange(request.SortOptions);
			}
			// The primary key is always appended last as a tiebreaker. For example, two rows with
			// the same security profile then come back in key order on every call, which keeps
			// pages stable.
			dq.AddThisTableOrder(dq.PrimaryKeyName);

			#endregion MultipleRecordsOptions

			// A caller-supplied parent column is checked as a valid database object name before it
			// is used as a column. If only ParentId is given, the filter falls back to
			// businessobjectid.
			if (LorvoVia.Foundation.Extensions.StringExtension.IsNotEmpty(request.ParentIdFieldName) && request.ParentId.HasValue)
			{
				LorvoVia.Foundation.Exceptions.ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");

				dq.AddThisTableCondition(request.ParentIdFieldName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value, null);
			}
			else if (request.ParentId.HasValue)
			{
				dq.AddThisTableCondition(BusinessObjectPrivilegeProperties.BusinessObjectId, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, request.ParentId.Value, null);
			}

			return dq;
		}

		/// <summary>
		/// Runs the single-row query through the DbContext cache retrieval, typed to this class.
		/// </summary>
		internal override MetadataBase RetrieveById(System.Guid id, TorroVo.Sdk.Interface.IPlatformManager platformManager)
		{
			return platformManager.DbContext.RetrieveFirstForCache<BusinessObjectPrivilege>(this.RetrieveByIdQuery(id));
		}

		/// <summary>
		/// Loads every row, inactive rows included, and widens the items to MetadataBase for
		/// callers that handle metadata generically.
		/// </summary>
		internal override System.Collections.Generic.List<MetadataBase> RetrieveAll(TorroVo.Sdk.Interface.IPlatformManager platformManager)
		{
			var list = new System.Collections.Generic.List<MetadataBase>();

			list.AddRange(platformManager.DbContext.RetrieveMultipleForCache<BusinessObjectPrivilege>(this.RetrieveMultipleQuery(true)));

			return list;
		}

		#endregion Query

		#region Dependencies

		/// <summary>
		/// Reports the security profile and business object this row refers to as product
		/// components.
		/// </summary>
		internal override System.Collections.Generic.List<TorroVo.Sdk.SystemEntities.Component> GetDependencies()
		{
			var list = new System.Collections.Generic.List<Component>();

			this.AppendDependency(list, this.SecurityProfileId, TorroVo.Sdk.Enums.ProductComponentType.SecurityProfile);
			this.AppendDependency(list, this.BusinessObjectId, TorroVo.Sdk.Enums.ProductComponentType.BusinessObject);

			return list;
		}

		#endregion Dependencies

		#region DeserializationConstructor

		/// <summary>
		/// DataContract deserialization does not run the constructor, so the table and key names
		/// that the constructor would pass to the base are set here instead.
		/// </summary>
		[System.Runtime.Serialization.OnDeserializing]
		private void OnDeserializing(System.Runtime.Serialization.StreamingContext c)
		{
			this.BusinessObjectName = DatabaseTableName;
			this.PrimaryKeyName = DatabasePrimaryKeyName;
		}

		#endregion DeserializationConstructor

		#region SelectVals

		/// <summary>
		/// These enum wrappers are ignored by serialization, so only the integer id is stored. The
		/// getter maps a missing id to Unknown. The setter ignores Unknown, so assigning Unknown
		/// never clears a value: with CreatePrivilegeId = 2, setting CreatePrivilege = Unknown
		/// leaves it at 2. Clear it by setting the id to null. The int-to-enum cast does not
		/// validate, so an undefined number passes through unchanged.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public TorroVo.Sdk.Enums.BusinessObjectPrivilegeType CreatePrivilege
		{
			get
			{
				if (this.CreatePrivilegeId.HasValue) return (TorroVo.Sdk.Enums.BusinessObjectPrivilegeType)this.CreatePrivilegeId.Value;
				return TorroVo.Sdk.Enums.BusinessObjectPrivilegeType.Unknown;
			}
			set
			{
				if (value != TorroVo.Sdk.Enums.BusinessObjectPrivilegeType.Unknown) this.CreatePrivilegeId = (int)value;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public TorroVo.Sdk.Enums.BusinessObjectPrivilegeType DeletePrivilege
		{
			get
			{
				if (this.DeletePrivilegeId.HasValue) return (TorroVo.Sdk.Enums.BusinessObjectPrivilegeType)this.DeletePrivilegeId.Value;
				return TorroVo.Sdk.Enums.BusinessObjectPrivilegeType.Unknown;
			}
			set
			{
				if (value != TorroVo.Sdk.Enums.BusinessObjectPrivilegeType.Unknown) this.DeletePrivilegeId = (int)value;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public TorroVo.Sdk.Enums.BusinessObjectPrivilegeType EditPrivilege
		{
			get
			{
				if (this.EditPrivilegeId.HasValue) return (TorroVo.Sdk.Enums.BusinessObjectPrivilegeType)this.EditPrivilegeId.Value;
				return TorroVo.Sdk.Enums.BusinessObjectPrivilegeType.Unknown;
			}
			set
			{
				if (value != TorroVo.Sdk.Enums.BusinessObjectPrivilegeType.Unknown) this.EditPrivilegeId = (int)value;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public TorroVo.Sdk.Enums.BusinessObjectPrivilegeType ViewPrivilege
		{
			get
			{
				if (this.ViewPrivilegeId.HasValue) return (TorroVo.Sdk.Enums.BusinessObjectPrivilegeType)this.ViewPrivilegeId.Value;
				return TorroVo.Sdk.Enums.BusinessObjectPrivilegeType.Unknown;
			}
			set
			{
				if (value != TorroVo.Sdk.Enums.BusinessObjectPrivilegeType.Unknown) this.ViewPrivilegeId = (int)value;
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public TorroVo.Sdk.Enums.BusinessObjectPrivilegeType SharePrivilege
		{
			get
			{
				if (this.SharePrivilegeId.HasValue) return (TorroVo.Sdk.Enums.BusinessObjectPrivilegeType)this.SharePrivilegeId.Value;
				return TorroVo.Sdk.Enums.BusinessObjectPrivilegeType.Unknown;
			}
			set
			{
				if (value != TorroVo.Sdk.Enums.BusinessObjectPrivilegeType.Unknown) this.SharePrivilegeId = (int)value;
			}
		}

		/// <summary>
		/// The HasBusinessUnit* properties are true only for AllRecords, OwnBusinessUnitRecords or
		/// OwnAndChildBusinessUnitRecords on the matching action.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public bool HasBusinessUnitViewPrivilege
		{
			get
			{
				return this.HasBusinessUnitPrivilege(this.ViewPrivilege);
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public bool HasBusinessUnitEditPrivilege
		{
			get
			{
				return this.HasBusinessUnitPrivilege(this.EditPrivilege);
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public bool HasBusinessUnitDeletePrivilege
		{
			get
			{
				return this.HasBusinessUnitPrivilege(this.DeletePrivilege);
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public bool HasBusinessUnitSharePrivilege
		{
			get
			{
				return this.HasBusinessUnitPrivilege(this.SharePrivilege);
			}
		}

		[System.Runtime.Serialization.IgnoreDataMember]
		public bool HasBusinessUnitCreatePrivilege
		{
			get
			{
				return this.HasBusinessUnitPrivilege(this.CreatePrivilege);
			}
		}

		/// <summary>
		/// True if at least one of the five actions is at AllRecords; a missing id reads as Unknown
		/// and counts as false.
		/// </summary>
		[System.Runtime.Serialization.IgnoreDataMember]
		public bool HasAnyAllRecordsPrivilege
		{
			get
			{
				return (
					this.ViewPrivilege == TorroVo.Sdk.Enums.BusinessObjectPrivilegeType.AllRecords ||
					this.EditPrivilege == TorroVo.Sdk.Enums.BusinessObjectPrivilegeType.AllRecords ||
					this.DeletePrivilege == TorroVo.Sdk.Enums.BusinessObjectPrivilegeType.AllRecords ||
					this.CreatePrivilege == TorroVo.Sdk.Enums.BusinessObjectPrivilegeType.AllRecords ||
					this.SharePrivilege == TorroVo.Sdk.Enums.BusinessObjectPrivilegeType.AllRecords
				);
			}
		}

		/// <summary>
		/// Any level other than the three listed, Unknown included, returns false.
		/// </summary>
		private bool HasBusinessUnitPrivilege(TorroVo.Sdk.Enums.BusinessObjectPrivilegeType prv)
		{
			return (
				prv == TorroVo.Sdk.Enums.BusinessObjectPrivilegeType.AllRecords ||
				prv == TorroVo.Sdk.Enums.BusinessObjectPrivilegeType.OwnBusinessUnitRecords ||
				prv == TorroVo.Sdk.Enums.BusinessObjectPrivilegeType.OwnAndChildBusinessUnitRecords
			);
		}

		/// <summary>
		/// View, edit, delete and create must all be AllRecords; share is checked only when
		/// sharingEnabled is true. For example, with every action at AllRecords except a null
		/// SharePrivilegeId, the result is true for false and false for true.
		/// </summary>
		public bool HasFullPrivilege(bool sharingEnabled)
		{
			if (this.ViewPrivilege != TorroVo.Sdk.Enums.BusinessObjectPrivilegeType.AllRecords ||
				this.EditPrivilege != TorroVo.Sdk.Enums.BusinessObjectPrivilegeType.AllRecords ||
				this.DeletePrivilege != TorroVo.Sdk.Enums.BusinessObjectPrivilegeType.AllRecords ||
				this.CreatePrivilege != TorroVo.Sdk.Enums.BusinessObjectPrivilegeType.AllRecords ||
				(sharingEnabled && this.SharePrivilege != TorroVo.Sdk.Enums.BusinessObjectPrivilegeType.AllRecords))
				return false;
			return true;
		}

		#endregion SelectVals

		#region DataView

		/// <summary>
		/// Builds a new view on every access, so changing one returned view does not affect the
		/// next. The name columns use the same _cwname aliases that the formatted-data query
		/// assigns to its joined names.
		/// </summary>
		public static PublishedDataView DataView
		{
			get
			{
				PublishedDataView dv = new PublishedDataView();
				dv.DefaultView = true;
				dv.AddColumn(BusinessObjectPrivilegeProperties.SecurityProfileIdName, "Profile", 300, 1, true, TorroVo.Sdk.Enums.DataType.Unknown);
				dv.AddColumn(BusinessObjectPrivilegeProperties.BusinessObjectIdName, "Business Object", 300, 1, false, TorroVo.Sdk.Enums.DataType.Unknown);
				dv.AddColumn(BusinessObjectPrivilegeProperties.SecurityProfileId, "Profile Id", 0, 1, false, TorroVo.Sdk.Enums.DataType.Unknown);
				dv.AddStandardColumns(); return dv;
			}
		}

		#endregion DataView
	}

	/// <summary>
	/// Column names as static readonly strings, used as record indexers, query columns and view
	/// column keys; they must match the literals in SetValue and GetFields.
	/// </summary>
	public static class BusinessObjectPrivilegeProperties
	{
		#region Fields

		public static readonly string DatabaseTableName = "businessobjectprivilege";
		public static readonly string DatabasePrimaryKeyName = "businessobjectprivilegeid";

		public static readonly string SecurityProfileId = "securityprofileid";
		public static readonly string BusinessObjectId = "businessobjectid";
		public static readonly string ViewPrivilegeId = "viewprivilegeid";
		public static readonly string CreatePrivilegeId = "createprivilegeid";
		public static readonly string EditPrivilegeId = "editprivilegeid";
		public static readonly string DeletePrivilegeId = "deleteprivilegeid";
		public static readonly string SharePrivilegeId = "shareprivilegeid";
		public static readonly string OriginatingProductId = "originatingproductid";

		#endregion Fields

		#region Associations

		/// <summary>
		/// Aliases the formatted-data query gives to the joined display names. ToBusinessData does
		/// not fill them.
		/// </summary>
		public static readonly string SecurityProfileIdName = "securityprofileid_cwname";
		public static readonly string BusinessObjectIdName = "businessobjectid_cwname";
		public static readonly string OriginatingProductIdName = "originatingproductid_cwname";

		#endregion Associations

		#region MaxLengths

		public static readonly int LegacyId_MaxLength = 100;
		public static readonly int BusinessObjectIdName_MaxLength = 128;
		public static readonly int OriginatingProductIdName_MaxLength = 200;
		public static readonly int SecurityProfileIdName_MaxLength = 200;

		#endregion MaxLengths
	}
}

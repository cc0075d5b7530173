/*
 * Maps one row of the localizedstringvalue table: a piece of plain text linked to a localized
 * string id and a product language id. Each property reads and writes the base record's field
 * store under its lower-case column name. The HasChanged, OldValue and Name members query the same
 * keys for change tracking and reference display names. The query builders produce DataQuery
 * objects for fetching one record or many, with optional left joins that add display names under
 * *_cwname aliases. Validation requires both ids on create, caps PlainText at 4000 characters, and
 * stops either id from being updated.
 */
using TorroVo.Sdk.Query;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LorvoVia.Foundation.Exceptions;
using TorroVo.Sdk.Enums;
using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.SystemEntities
{
	[Serializable]
	[DataContract]
	public class LocalizedStringValueRecord : BusinessData
	{
		/// <summary>
		/// These two constants go to the base constructor, are restored in OnDeserializing, and
		/// supply the key column that every query here filters or sorts on.
		/// </summary>
		public const string DatabaseTableName = "localizedstringvalue";
		public const string DatabasePrimaryKeyName = "localizedstringvalueid";

		/// <summary>
		/// Narrow column list used when formatted data is not requested. It has the key, both ids
		/// and the text, but no audit columns.
		/// </summary>
		private String[] GetFields()
		{
			return new String[] 
			{
                DatabasePrimaryKeyName, "localizedstringid", "plaintext", "productlanguageid"
			};
		}

		/// <summary>
		/// Full column list, including createdby and modifiedby. The formatted queries need these
		/// columns because they join systemuser on them.
		/// </summary>
		private String[] GetAllFields()
		{
			return new string[] 
			{
                "createdby", "createdon", "localizedstringid", DatabasePrimaryKeyName, "modifiedby", "modifiedon", "plaintext", "productlanguageid"
			};
		}

		public LocalizedStringValueRecord()
			: base(DatabaseTableName, DatabasePrimaryKeyName)
		{
		}

		/// <summary>
		/// Stored under the key "localizedstringid". LocalizedStringIdHasChanged,
		/// LocalizedStringIdOldValue and LocalizedStringIdName all look up that same key, so
		/// renaming it means changing every one of them.
		/// </summary>
		[IgnoreDataMember]
		public Guid? LocalizedStringId
		{
			get
			{
				return GetGuidValue("localizedstringid");
			}
			set
			{
				this["localizedstringid"] = value;
			}
		}

		[IgnoreDataMember]
		public Guid? ProductLanguageId
		{
			get
			{
				return GetGuidValue("productlanguageid");
			}
			set
			{
				this["productlanguageid"] = value;
			}
		}

		[IgnoreDataMember]
		public String PlainText
		{
			get
			{
				return GetFieldValue<System.String>("plaintext");
			}
			set
			{
				this["plaintext"] = value;
			}
		}

		/// <summary>
		/// Change flags and previous values come from the base record's tracking for each column.
		/// They are XmlIgnore because they are derived and should not be written out.
		/// </summary>
		[XmlIgnore]
		public Boolean LocalizedStringIdHasChanged
		{
			get
			{
				return HasChanged("localizedstringid");
			}
		}

		[XmlIgnore]
		public Boolean ProductLanguageIdHasChanged
		{
			get
			{
				return HasChanged("productlanguageid");
			}
		}

		[XmlIgnore]
		public Boolean PlainTextHasChanged
		{
			get
			{
				return HasChanged("plaintext");
			}
		}

		[XmlIgnore]
		public Guid? LocalizedStringIdOldValue
		{
			get
			{
				return GetPreviousGuidValue("localizedstringid");
			}
		}

		[XmlIgnore]
		public Guid? ProductLanguageIdOldValue
		{
			get
			{
				return GetPreviousGuidValue("productlanguageid");
			}
		}

		[XmlIgnore]
		public String PlainTextOldValue
		{
			get
			{
				return GetPreviousFieldValue<String>("plaintext");
			}
		}

		/// <summary>
		/// Follows the XmlSerializer ShouldSerialize pattern: the id element is emitted only when
		/// the nullable Guid has a value.
		/// </summary>
		public bool ShouldSerializeLocalizedStringId()
		{
			return LocalizedStringId.HasValue;
		}

		public bool ShouldSerializeProductLanguageId()
		{
			return ProductLanguageId.HasValue;
		}

		/// <summary>
		/// Display name for the referenced id, kept apart from the id itself. Setting it does not
		/// alter LocalizedStringId, and its changes are tracked by
		/// HasReferenceFieldValueNameChanged instead of HasChanged.
		/// </summary>
		[XmlIgnore]
		[IgnoreDataMember]
		public String LocalizedStringIdName
		{
			get
			{
				return GetReferenceFieldValueName("localizedstringid");
			}
			set
			{
				SetReferenceFieldValueName("localizedstringid", value);
			}
		}

		[XmlIgnore]
		[IgnoreDataMember]
		public String ProductLanguageIdName
		{
			get
			{
				return GetReferenceFieldValueName("productlanguageid");
			}
			set
			{
				SetReferenceFieldValueName("productlanguageid", value);
			}
		}

		[XmlIgnore]
		public Boolean LocalizedStringIdNameHasChanged
		{
			get
			{
				return HasReferenceFieldValueNameChanged("localizedstringid");
			}
		}

		[XmlIgnore]
		public Boolean ProductLanguageIdNameHasChanged
		{
			get
			{
				return HasReferenceFieldValueNameChanged("productlanguageid");
			}
		}

		[XmlIgnore]
		public string LocalizedStringIdNameOldValue
		{
			get
			{
				return GetPreviousReferenceFieldValueName("localizedstringid");
			}
		}

		[XmlIgnore]
		public string ProductLanguageIdNameOldValue
		{
			get
			{
				return GetPreviousReferenceFieldValueName("productlanguageid");
			}
		}

		/// <summary>
		/// Builds the query for a single record. Without formatted data it selects only GetFields.
		/// With formatted data it adds the full columns, four display-name fields and the joins
		/// they come from.
		/// </summary>
		public override DataQuery RetriveByIdQuery(Guid id, bool includeFormattedData)
		{
			var query = new DataQuery(DatabaseTableName, GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new DataFilter(LogicalOperator.And)
			};

			if (includeFormattedData)
			{
				query.AddThisTableFields(this.GetAllFields());

				// Each DataField names the source column, the join alias it is read from, and the
				// output alias. For example, "fullname" from alias "systemusercreatedby" comes
				// back as "createdby_cwname".
				query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
				query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
				query.Fields.Add(new DataField("simpletext", "localizedstringlocalizedstringid", "localizedstringid_cwname"));
				query.Fields.Add(new DataField("name", "productlanguageproductlanguageid", "productlanguageid_cwname"));

                // All joins are left joins, so a record whose createdby, modifiedby or reference
                // id has no matching row is still returned, just without that display name. Each
                // alias here must match the alias used in the DataField above.
                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "localizedstringid", JoinOperator.LeftJoin, "localizedstringlocalizedstringid", false);
                query.AddThisTableRelationship("productlanguage", "productlanguageid", "productlanguageid", JoinOperator.LeftJoin, "productlanguageproductlanguageid", false);
			}
			// The key condition is added on both branches, so the query can return at most the row
			// with this id.
			query.AddThisTableCondition(DatabasePrimaryKeyName, ConditionOperatorType.Equal, id);
			return query;
		}

		public override DataQuery RetriveMultipleQuery()
		{
			return new DataQuery(DatabaseTableName, GetFields())
			{
				PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
			};
		}

		/// <summary>
		/// Builds the list query from a request. It always selects all columns, and then applies
		/// formatted joins, ordering, paging, a keyword search and an optional parent filter.
		/// </summary>
		internal override DataQuery RetrieveMultipleQuery(RetrieveMultipleRequest request)
		{
            DataQuery query = new DataQuery(DatabaseTableName, this.GetAllFields())
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter(LogicalOperator.And)
            };

            // Add relationship if need to include formatted data
            if (request.IncludeFormattedData.GetValueOrDefault())
            {
                query.Fields.Add(new DataField("fullname", "systemusercreatedby", "createdby_cwname"));
                query.Fields.Add(new DataField("fullname", "systemusermodifiedby", "modifiedby_cwname"));
                query.Fields.Add(new DataField("simpletext", "localizedstringlocalizedstringid", "localizedstringid_cwname"));
                query.Fields.Add(new DataField("name", "productlanguageproductlanguageid", "productlanguageid_cwname"));

                query.AddThisTableRelationship("systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby", false);
                query.AddThisTableRelationship("systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby", false);
                query.AddThisTableRelationship("localizedstring", "localizedstringid", "localizedstringid", JoinOperator.LeftJoin, "localizedstringlocalizedstringid", false);
                query.AddThisTableRelationship("productlanguage", "productlanguageid", "productlanguageid", JoinOperator.LeftJoin, "productlanguageproductlanguageid", false);
            }

            query.AddThisTableOrder("plaintext", SortOrder.Ascending);

            // Apply paging if enabled
            if (request.UsePaging)
            {
                // When UsePaging is true, PageNumber and RecordsPerPage must both be set. Calling
                // .Value on a null nullable throws InvalidOperationException.
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Apply sorting if enabled
            if (request.SortOptions != null && request.SortOptions.Count > 0)
            {
                // Caller sort options replace the default plaintext order, and the key order is
                // then appended in every case. With no options the order is plaintext, then
                // localizedstringvalueid. With options [X] it is X, then localizedstringvalueid.
                query.Orders.Clear();
                query.Orders.AddRange(request.SortOptions);
            }
            // By default sort it by its primary key in ascending
            query.AddThisTableOrder(query.PrimaryKeyName, SortOrder.Ascending);


            // Return records that just plain text like search keyword
            if (request.SearchBy.IsNotEmpty())
            {
                // The keyword goes into a nested Or group holding a single Like condition on
                // PlainText.
                query.Filter
                    .AddFilter(LogicalOperator.Or)
                    .AddCondition(query.TableAlias, "PlainText", ConditionOperatorType.Like, request.SearchBy);

            }

            if (request.ParentIdFieldName.IsNotEmpty() && request.ParentId.HasValue)
            {
                // The caller-supplied field name is checked as a database object name before it is
                // used as a column in the condition.
                ParameterHandler.ThrowIfInvalidDatabaseObjectName(request.ParentIdFieldName, "Invalid Parent Field", "Data Query");
                query.AddThisTableCondition(request.ParentIdFieldName, ConditionOperatorType.Equal, request.ParentId.Value);
            }
            else if (request.ParentId.HasValue)
            {
                // When only ParentId is given, it is taken to be the owning localized string's id.
                query.AddThisTableCondition("LocalizedStringId", ConditionOperatorType.Equal, request.ParentId.Value);
            }

            return query;
		}
		void ValidateMaxLength()
        {
			ParameterHandler.ThrowIfMaxLengthExceed(this.PlainText, "PlainText", "Validation", 4000);
        }


    /// <summary>
    /// Serializers do not run the constructor, so the table and key names that the constructor
    /// passes to the base class have to be set again here.
    /// </summary>
    [System.Runtime.Serialization.OnDeserializing]
    private void OnDeserializing(System.Runtime.Serialization.StreamingContext c)
    {
		BusinessObjectName = DatabaseTableName;
		PrimaryKeyName = DatabasePrimaryKeyName;
	
    }

    /// <summary>
    /// Both reference ids are fixed once the record exists. Either name, compared
    /// case-insensitively, is refused. Every other field falls through to the base rule.
    /// </summary>
    internal override bool IsValidForUpdate(string field)
    {
            if (new string[] { "LocalizedStringId", "ProductLanguageId" }
                    .Any(x => x.Equals(field, StringComparison.OrdinalIgnoreCase)))
                return false;
            else
            return base.IsValidForUpdate(field);
        }
    internal override void ValidateForCreate()
    {
                base.ValidateForCreate();
                // On create, both ids must be present and non-empty, and the text must be 4000
                // characters or fewer.
                ParameterHandler.ThrowIfGuidEmpty(LocalizedStringId, "LocalizedStringId", "Validate");
                ParameterHandler.ThrowIfGuidEmpty(ProductLanguageId, "ProductLanguageId", "Validate");
                ParameterHandler.ThrowIfMaxLengthExceed(PlainText, "PlainText", "Validate", 4000);
        }

        internal override void ValidateForUpdate()
    {
                base.ValidateForUpdate();
                // Update checks only the text length, because IsValidForUpdate already refuses
                // changes to the ids.
                ParameterHandler.ThrowIfMaxLengthExceed(PlainText, "PlainText", "Validate", 4000);
        }
		}
}

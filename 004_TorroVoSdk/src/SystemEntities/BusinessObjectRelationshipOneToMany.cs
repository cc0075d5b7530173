/*
 * Builds the data queries that read rows of the businessobjectrelationship table: either one row
 * by its key, or a list that can be filtered, sorted and paged. Each builder starts from a fixed
 * column list. When formatted data is asked for, it adds display columns together with the left
 * joins that supply them. The list builder takes its flags, paging, sorting, search text and
 * parent id from a RetrieveMultipleRequest and applies them in a fixed order, so the primary key
 * always ends the sort.
 */
#region using

using System;
using TorroVo.Sdk.Query;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.ServiceRequest;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Extensions;
using System.Collections.Generic;

#endregion

namespace TorroVo.Sdk.SystemEntities
{
    public class BusinessObjectRelationshipOneToMany : BusinessData
    {
        public const string DatabaseTableName = "businessobjectrelationship";
        public const string DatabasePrimaryKeyName = "businessobjectrelationshipid";

        /// <summary>
        /// Returns a fresh array on each call, so two queries never share one array. It lacks the
        /// created and modified columns that the request-based list query selects.
        /// </summary>
        private string[] GetFields()
        {
            return new[]
            {
                "apiroute",
                "businessobjectfieldid",
                "businessobjectid",
                DatabasePrimaryKeyName,
                "canbecustomized",
                "cascadeassign",
                "cascadedatarestriction",
                "cascadedelete",
                "defaultapiroute",
                "displayname",
                "excludefromadvancesearch",
                "excludefromworkflow",
                "isdbconstraint",
                "ismultilookup",
                "isparental",
                "multilookupdefault",
                "originatingproductid",
                "processorder",
                "referencebusinessobjectid",
                "relationshipname",
                "restrictionapplyorder",
                "setemptyondelete",
                "systemcreated",
                "visible"
            };
        }

        /// <summary>
        /// Passes the table and key-column names to the BusinessData base class.
        /// </summary>
        public BusinessObjectRelationshipOneToMany() : base( DatabaseTableName, DatabasePrimaryKeyName )
        {
        }

        public override DataQuery RetriveByIdQuery( Guid id, bool includeFormattedData )
        {
            // The filter is created as an empty And group before the key condition is added to it.
            var query = new DataQuery( DatabaseTableName, GetFields() )
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter( LogicalOperator.And )
            };

            if ( includeFormattedData )
            {
                // Each display field reads a column through a join alias, and that alias must
                // match the last argument of one AddThisTableRelationship call below. For example,
                // createdby_cwname takes fullname from the systemuser row aliased
                // systemusercreatedby, which is joined where systemuserid equals createdby.
                query.Fields.Add( new DataField( "fullname", "systemusercreatedby", "createdby_cwname" ) );
                query.Fields.Add( new DataField( "fullname", "systemusermodifiedby", "modifiedby_cwname" ) );
                query.Fields.Add( new DataField( "name", "productoriginatingproductid", "originatingproductid_cwname" ) );
                query.Fields.Add( new DataField( "propercasename", "businessobjectreferencebusinessobjectid", "referencebusinessobjectid_cwname" ) );
                query.Fields.Add( new DataField( "propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname" ) );
                query.Fields.Add( new DataField( "propercasename", "businessobjectfieldbusinessobjectfieldid", "businessobjectfieldid_cwname" ) );
                // Left joins keep the relationship row even when the referenced user, product,
                // object or field is missing; the matching _cwname column then has no value.
                query.AddThisTableRelationship( "systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby" );
                query.AddThisTableRelationship( "systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby" );
                query.AddThisTableRelationship( "product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid" );
                // The businessobject table is joined twice, once for referencebusinessobjectid and
                // once for businessobjectid, so each join needs its own alias.
                query.AddThisTableRelationship( "businessobject", "businessobjectid", "referencebusinessobjectid", JoinOperator.LeftJoin, "businessobjectreferencebusinessobjectid" );
                query.AddThisTableRelationship( "businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid" );
                query.AddThisTableRelationship( "businessobjectfield", "businessobjectfieldid", "businessobjectfieldid", JoinOperator.LeftJoin, "businessobjectfieldbusinessobjectfieldid" );
            }

            // Restricts the result to the single row whose key equals id.
            query.AddThisTableCondition( DatabasePrimaryKeyName, ConditionOperatorType.Equal, id );
            return query;
        }

        /// <summary>
        /// Selects the same columns with no filter, order or paging, so the query describes every
        /// row in the table.
        /// </summary>
        public override DataQuery RetriveMultipleQuery()
        {
            return new DataQuery( DatabaseTableName, GetFields() )
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
            };
        }

        internal override DataQuery RetrieveMultipleQuery( RetrieveMultipleRequest request )
        {
            // Unlike GetFields, this list also carries createdby, createdon, modifiedby and
            // modifiedon.
            var fields = new[]
           {
                "apiroute",
                "businessobjectfieldid",
                "businessobjectid",
                "businessobjectrelationshipid",
                "canbecustomized",
                "cascadeassign",
                "cascadedatarestriction",
                "cascadedelete",
                "createdby",
                "createdon",
                "defaultapiroute",
                "displayname",
                "excludefromadvancesearch",
                "excludefromworkflow",
                "isdbconstraint",
                "ismultilookup",
                "isparental",
                "modifiedby",
                "modifiedon",
                "multilookupdefault",
                "originatingproductid",
                "processorder",
                "referencebusinessobjectid",
                "relationshipname",
                "restrictionapplyorder",
                "setemptyondelete",
                "systemcreated",
                "visible"
            };

            // Orders starts as an empty list because the sort steps below add to it and may clear
            // it.
            var query = new DataQuery( DatabaseTableName, fields )
            {
                PrimaryKeyName = DatabasePrimaryKeyName,
                Filter = new DataFilter( LogicalOperator.And ),
                Orders = new List<OrderBy>()
            };

            // A null IncludeFormattedData counts as false.
            if ( request.IncludeFormattedData.GetValueOrDefault() )
            {
                query.Fields.Add( new DataField( "fullname", "systemusercreatedby", "createdby_cwname" ) );
                query.Fields.Add( new DataField( "fullname", "systemusermodifiedby", "modifiedby_cwname" ) );
                query.Fields.Add( new DataField( "name", "productoriginatingproductid", "originatingproductid_cwname" ) );
                query.Fields.Add( new DataField( "propercasename", "businessobjectreferencebusinessobjectid", "referencebusinessobjectid_cwname" ) );
                query.Fields.Add( new DataField( "propercasename", "businessobjectbusinessobjectid", "businessobjectid_cwname" ) );
                query.Fields.Add( new DataField( "propercasename", "businessobjectfieldbusinessobjectfieldid", "businessobjectfieldid_cwname" ) );
                query.AddThisTableRelationship( "systemuser", "systemuserid", "createdby", JoinOperator.LeftJoin, "systemusercreatedby" );
                query.AddThisTableRelationship( "systemuser", "systemuserid", "modifiedby", JoinOperator.LeftJoin, "systemusermodifiedby" );
                query.AddThisTableRelationship( "product", "productid", "originatingproductid", JoinOperator.LeftJoin, "productoriginatingproductid" );
                query.AddThisTableRelationship( "businessobject", "businessobjectid", "referencebusinessobjectid", JoinOperator.LeftJoin, "businessobjectreferencebusinessobjectid" );
                query.AddThisTableRelationship( "businessobject", "businessobjectid", "businessobjectid", JoinOperator.LeftJoin, "businessobjectbusinessobjectid" );
                query.AddThisTableRelationship( "businessobjectfield", "businessobjectfieldid", "businessobjectfieldid", JoinOperator.LeftJoin, "businessobjectfieldbusinessobjectfieldid" );
            }

            // The default sort is by relationship name, ascending.
            query.AddThisTableOrder( "relationshipname", SortOrder.Ascending );

            // When UsePaging is set, PageNumber and RecordsPerPage must both have values, since
            // reading Value on an empty nullable throws InvalidOperationException.
            if( request.UsePaging )
            {
                query.PageNumber = request.PageNumber.Value;
                query.RecordsPerPage = request.RecordsPerPage.Value;
            }

            // Caller sort options replace the default name order rather than adding to it; a null
            // or empty list keeps the default.
            if ( request.SortOptions != null && request.SortOptions.Count > 0 )
            {
                query.Orders.Clear();
                query.Orders.AddRange( request.SortOptions );
            }

            // The primary key is appended after whichever order was chosen, so rows with equal
            // sort values still come back in a fixed order. With no sort options, the final order
            // is relationshipname, then businessobjectrelationshipid.
            query.AddThisTableOrder( query.PrimaryKeyName, SortOrder.Ascending );
            if ( request.SearchBy.IsNotEmpty() )
            {
                // The search adds a child Or group holding one Like condition on RelationshipName,
                // so it narrows the And filter. The search text is passed as given, with no
                // wildcards added here.
                query.Filter.AddFilter( LogicalOperator.Or ).AddCondition( query.TableAlias, "RelationshipName", ConditionOperatorType.Like, request.SearchBy );
            }

            if ( request.ParentId != null )
            {
                // Keeps only relationships whose referencebusinessobjectid equals the given parent
                // id.
                query.AddThisTableCondition( "referencebusinessobjectid", ConditionOperatorType.Equal, request.ParentId.Value );
            }

            return query;
        }
    }
}

/*
 * Holds a question parameter row as plain properties for caching. SetValue fills the properties
 * one column at a time from raw values, and ToBusinessData copies them back into a
 * CMSQuestionParameterRecord. Its queries take their column list from that record class. The
 * ICacheData members make the cache group entries by QuestionId, not by name.
 */
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.Interface;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
	///<summary>
	/// Source parameter HTTP query fields and values
	///</summary>
	[Serializable]
    [DataContract]
    public class CMSQuestionParameter 
        : CachedInstance, ICacheData
    {
   		#region Constructor
        public CMSQuestionParameter()
            : base("cmsquestionparameter", "cmsquestionparameterid")
        {            
        }
        #endregion

        public const string DatabaseTableName = "cmsquestionparameter";
        public const string DatabasePrimaryKeyName = "cmsquestionparameterid";
        public const string PrimaryFieldName = "fieldname";

        #region Entity Fields
                [DataMember]
        public string FieldName { get; set; }  

        [DataMember]
        public Guid? QuestionId { get; set; }  

                [DataMember]
        public string SourceValueOrFieldName { get; set; }  

        [DataMember]
        public int? SourceValueTypeId { get; set; }  

        [DataMember]
        public int? TargetValueTypeId { get; set; }  
        #endregion

                internal override TorroVo.Sdk.Query.DataQuery RetrieveByIdQuery(Guid id)
        {
        	// This reuses CMSQuestionParameterRecord's column list, so both classes select the
        	// same columns.
        	var query = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, CMSQuestionParameterRecord.GetFieldNames()) 
			{ 
				PrimaryKeyName = DatabasePrimaryKeyName,
				Filter = new TorroVo.Sdk.Query.DataFilter(TorroVo.Sdk.Enums.LogicalOperator.And),
			};
			query.AddThisTableCondition(DatabasePrimaryKeyName, LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, id);
			return query;
        }

        internal override TorroVo.Sdk.Query.DataQuery RetrieveMultipleQuery(bool includeInactive)
        {
        	var query = new TorroVo.Sdk.Query.DataQuery(DatabaseTableName, CMSQuestionParameterRecord.GetFieldNames()) 
			{ 
				PrimaryKeyName = DatabasePrimaryKeyName,
            };
			// When inactive rows are excluded, an inactive equals false condition is added;
			// passing true adds no condition.
			if (!includeInactive)
				query.AddThisTableCondition("inactive", LorvoVia.Foundation.Enums.ConditionOperatorType.Equal, false);
			return query;
        }
        internal override void SetValue(string field, object value)
        {
            // A null value returns early, so the property keeps its current value. For example, a
            // null questionid leaves QuestionId unchanged.
            if (value == null)
                return;
			
            // The field name is lower-cased before matching, so "QuestionId" and "questionid" hit
            // the same case. Names with no matching case are ignored.
            switch(field.ToLower())
            {
                case PrimaryFieldName:
                    FieldName = (string)value;
                    break;
                case "questionid":
                    QuestionId = ToGuid(value);
                    break;
                case "sourcevalueorfieldname":
                    SourceValueOrFieldName = (string)value;
                    break;
                case "sourcevaluetypeid":
                    SourceValueTypeId = (Int32?)value;
                    break;
                case "targetvaluetypeid":
                    TargetValueTypeId = (Int32?)value;
                    break;
                case DatabasePrimaryKeyName:
                    // The primary key sets both DataId and Id to the same Guid.
                    DataId = ToGuid(value).Value;
                    Id = DataId;
                    break;
            }
        }
		
		public override T ToBusinessData<T>()
        {
			CMSQuestionParameterRecord record = new CMSQuestionParameterRecord();
			
            record[PrimaryFieldName] = this.FieldName;
            record["questionid"] = this.QuestionId;
            record["sourcevalueorfieldname"] = this.SourceValueOrFieldName;
            record["sourcevaluetypeid"] = this.SourceValueTypeId;
            record["targetvaluetypeid"] = this.TargetValueTypeId;
			
			// The key is copied only when DataId is set, so an object never given a primary key
			// produces a record with no key value.
			if(this.DataId != Guid.Empty)
			{
				record[DatabasePrimaryKeyName] = this.DataId;
			}

			// The as cast yields null when T is not compatible with CMSQuestionParameterRecord.
			return record as T;
    	}
        #region ICacheData members

        public string Name
        {
            get { return this.FieldName; }
        }

        public bool StoreByName
        {
            get { return false; }
        }

        /// <summary>
        /// Entries are stored under QuestionId as group 1 and not by name, so all parameters of one
        /// question share a cache group.
        /// </summary>
        public bool StoreByGroupId1
        {
            get { return true; }
        }

        public Guid CacheGroupId1
        {
            // A null QuestionId becomes Guid.Empty here, which places such entries in a single
            // shared group.
            get { return this.QuestionId.GetValueOrDefault(); }
        }

        public bool StoreByGroupId2
        {
            get { return false; }
        }

        public Guid CacheGroupId2
        {
            get { return Guid.Empty; }
        }

        public string GroupId1Field
        {
            get { return ""; }
        }

        public string GroupId2Field
        {
            get { return ""; }
        }

        public string CacheNameField
        {
            get { return ""; }
        }

        #endregion

        #region Extended Methods

        public TorroVo.Sdk.Enums.CMSQuestionParameterValueType SourceValueType
        {
            // A null SourceValueTypeId becomes 0 and is cast to whatever enum member has value 0.
            // The same holds for TargetValueType below.
            get { return (CMSQuestionParameterValueType)SourceValueTypeId.GetValueOrDefault(); }
        }
        public TorroVo.Sdk.Enums.CMSQuestionParameterTargetValueType TargetValueType
        {
            get { return (CMSQuestionParameterTargetValueType)TargetValueTypeId.GetValueOrDefault(); }
        }

        #endregion
    }
}

using LorvoVia.Foundation.Enums;
using TorroVo.Sdk.Query;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using TorroVo.Sdk.Enums;

namespace TorroVo.Sdk.SystemEntities
{
    ///<summary>
    /// List of known actions to check for in business rules 
    ///</summary>
    [DataContract]
    public class RuleActionSetupRecord : BusinessData
    {



        /// <summary>
        /// Each row is a rule action, with flags for whether it applies to client rules, server
        /// rules or both.
        /// </summary>
        public RuleActionSetupRecord() : 
                base(DatabaseTableName, DatabasePrimaryKeyName)
        {
        }

        public static class Fields
        {
            public static readonly string ActionName = "actionname";      //Action Name
            public static readonly string ApplicableToClientRule = "applicabletoclientrule";      //Applicable to Client rule
            public static readonly string ApplicableToServerRule = "applicabletoserverrule";      //applicable to Server rule
            public static readonly string Code = "code";      //code
            /// <summary>
            /// Inactive is declared but not listed in GetFieldNames, so it is never loaded.
            /// </summary>
            public static readonly string Inactive = "inactive";      //inactive
        }



        public const string DatabaseTableName = "ruleactionsetup";
        public const string DatabasePrimaryKeyName = "ruleactionsetupid";

        /// <summary>
        /// Action Name
        /// </summary>
        public const string PrimaryFieldName = "actionname";


        /// <summary>
        /// field names for data retrieval
        /// </summary>
        public static string[] GetFieldNames()
        {
            // The literal validforexport is fetched but has no entry in Fields and no property, so
            // it can only be read through the indexer. RuleActionSetup builds its queries from
            // this same list.
            return new string[] {
                RuleActionSetupRecord.Fields.ActionName,
                RuleActionSetupRecord.Fields.ApplicableToClientRule,
                RuleActionSetupRecord.Fields.ApplicableToServerRule,
                RuleActionSetupRecord.Fields.Code,
                DatabasePrimaryKeyName,
                "validforexport"
            };
        }


        ///<summary>
        /// Gets or sets the ActionName field value.
        ///</summary>
        [IgnoreDataMember]
        public string ActionName
        {
            get
            {
                return this.GetFieldValue<string>(RuleActionSetupRecord.Fields.ActionName);
            }
            set
            {
                this[RuleActionSetupRecord.Fields.ActionName] = value;
            }
        }

        ///<summary>
        /// Gets or sets the ApplicableToClientRule field value.
        ///</summary>
        [IgnoreDataMember]
        public bool? ApplicableToClientRule
        {
            get
            {
                return this.GetFieldValue<bool?>(RuleActionSetupRecord.Fields.ApplicableToClientRule);
            }
            set
            {
                this[RuleActionSetupRecord.Fields.ApplicableToClientRule] = value;
            }
        }

        ///<summary>
        /// Gets or sets the ApplicableToServerRule field value.
        ///</summary>
        [IgnoreDataMember]
        public bool? ApplicableToServerRule
        {
            get
            {
                return this.GetFieldValue<bool?>(RuleActionSetupRecord.Fields.ApplicableToServerRule);
            }
            set
            {
                this[RuleActionSetupRecord.Fields.ApplicableToServerRule] = value;
            }
        }

        ///<summary>
        /// Gets or sets the Code field value.
        ///</summary>
        [IgnoreDataMember]
        public int? Code
        {
            get
            {
                // Code is read as int?, so a row without a code gives null rather than zero.
                return this.GetFieldValue<int?>(RuleActionSetupRecord.Fields.Code);
            }
            set
            {
                this[RuleActionSetupRecord.Fields.Code] = value;
            }
        }

        ///<summary>
        /// Gets the previous value of the ActionName field value.
        ///</summary>
        public string PreviousActionName
        {
            get
            {
                return this.GetPreviousFieldValue<string>(RuleActionSetupRecord.Fields.ActionName);
            }
        }

        ///<summary>
        /// Gets the previous value of the ApplicableToClientRule field value.
        ///</summary>
        public bool? PreviousApplicableToClientRule
        {
            get
            {
                return this.GetPreviousFieldValue<bool?>(RuleActionSetupRecord.Fields.ApplicableToClientRule);
            }
        }

        ///<summary>
        /// Gets the previous value of the ApplicableToServerRule field value.
        ///</summary>
        public bool? PreviousApplicableToServerRule
        {
            get
            {
                return this.GetPreviousFieldValue<bool?>(RuleActionSetupRecord.Fields.ApplicableToServerRule);
            }
        }

        ///<summary>
        /// Gets the previous value of the Code field value.
        ///</summary>
        public int? PreviousCode
        {
            get
            {
                return this.GetPreviousFieldValue<int?>(RuleActionSetupRecord.Fields.Code);
            }
        }

        ///<summary>
        /// Returns true if the ActionName field changed.
        ///</summary>
        public bool ActionNameHasChanged
        {
            get
            {
                return this.HasChanged(RuleActionSetupRecord.Fields.ActionName);
            }
        }

        ///<summary>
        /// Returns true if the ApplicableToClientRule field changed.
        ///</summary>
        public bool ApplicableToClientRuleHasChanged
        {
            get
            {
                return this.HasChanged(RuleActionSetupRecord.Fields.ApplicableToClientRule);
            }
        }

        ///<summary>
        /// Returns true if the ApplicableToServerRule field changed.
        ///</summary>
        public bool ApplicableToServerRuleHasChanged
        {
            get
            {
                return this.HasChanged(RuleActionSetupRecord.Fields.ApplicableToServerRule);
            }
        }

        ///<summary>
        /// Returns true if the Code field changed.
        ///</summary>
        public bool CodeHasChanged
        {
            get
            {
                return this.HasChanged(RuleActionSetupRecord.Fields.Code);
            }        
        }
    }
}

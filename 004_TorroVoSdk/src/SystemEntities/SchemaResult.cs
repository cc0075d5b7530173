using System;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.SystemEntities
{
    #region Common 
    /// <summary>
    /// The attributes are placed before the summary, so the documentation comment is not attached
    /// to the class for tooling.
    /// </summary>
    [DataContract]
    /// <summary>
    /// Retrieve Supported BusinessObject For Data Restriction result
    /// </summary>
    public class BusinessObjectRelationshipForDataRestriction
    {
        /// <summary>
        /// Proper case name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Field name must unique in each record
        /// </summary>
        [DataMember]
        public string FieldName { get; set; }
    }
    #endregion

    #region Specific
    /// <summary>
    /// Retrieve Supported BusinessObject For OptionSet result
    /// </summary>
    [DataContract]
    public class BusinessObjectForOptionSet
    {
        /// <summary>
        /// Only members marked DataMember cross the service boundary. The Guid defaults to
        /// Guid.Empty when it is not filled.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Proper case name
        /// </summary>
        [DataMember]
        public string ProperCaseName { get; set; }
    }


    /// <summary>
    /// Retrieve Supported BusinessObject For Field Security result
    /// </summary>
    [DataContract]
    public class BusinessObjectForFieldSecurity
    {
        /// <summary>
        /// The Id defaults to Guid.Empty if the retrieving code does not set it.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// The name of this BusinessObject
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// The singular of this BusinessObject
        /// </summary>
        [DataMember]
        public string SingularName { get; set; }
    }

    /// <summary>
    /// Retrieve Supported BusinessObject For Word Addin result
    /// </summary>
    [DataContract]
    public class BusinessObjectForWordAddin
    {
        /// <summary>
        /// PrimaryKeyFieldName is sent along with the names, so the client can address records of
        /// this business object by key.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// The name of this BusinessObject
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// The singular of this BusinessObject
        /// </summary>
        [DataMember]
        public string SingularName { get; set; }

        /// <summary>
        /// The name of Primary Key Field of this BusinessObject
        /// </summary>
        [DataMember]
        public string PrimaryKeyFieldName { get; set; }
    }

    /// <summary>
    /// Retrieve Supported BusinessObject For Website Page result
    /// </summary>
    [DataContract]
    public class BusinessObjectForWebsitePage
    {
        /// <summary>
        /// Icon holds a CSS class name, not image data.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Proper case name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Proper case plural
        /// </summary>
        [DataMember]
        public string PluralName { get; set; }

        /// <summary>
        /// Proper case singular
        /// </summary>
        [DataMember]
        public string SingularName { get; set; }

        /// <summary>
        /// BusinessObject Icon in css class
        /// </summary>
        [DataMember]
        public string Icon { get; set; }
    }

    /// <summary>
    /// Retrieve Supported BusinessObject For Advance search result
    /// </summary>
    [DataContract]
    public class BusinessObjectForAdvanceSearch
    {
        /// <summary>
        /// BusinessObject Id (businessobject)
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Proper case name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Proper case plural
        /// </summary>
        [DataMember]
        public string PluralName { get; set; }

        /// <summary>
        /// Proper case singular
        /// </summary>
        [DataMember]
        public string SingularName { get; set; }

        /// <summary>
        /// Icon class
        /// </summary>
        [DataMember]
        public string Icon { get; set; }
    }


    /// <summary>
    /// Retrieve Supported BusinessObject For Api Help result
    /// </summary>
    [DataContract]
    public class BusinessObjectForApiHelp
    {
        /// <summary>
        /// BusinessObject Id (businessobject)
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Proper case plural
        /// </summary>
        [DataMember]
        public string PluralName { get; set; }

        /// <summary>
        /// Icon
        /// </summary>
        [DataMember]
        public string Icon { get; set; }
    }

    /// <summary>
    /// Retrieve Supported BusinessObject For Activity result
    /// </summary>
    [DataContract]
    public class BusinessObjectForActivity
    {
        /// <summary>
        /// BusinessObject Id (businessobject)
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Proper case name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Proper case singular
        /// </summary>
        [DataMember]
        public string SingularName { get; set; }
    }
    /// <summary>
    /// Retrieve Supported BusinessObject For Data Restriction result
    /// </summary>
    [DataContract]
    public class BusinessObjectForDataRestriction
    {
        /// <summary>
        /// EnableResponsibleUser is a plain bool, so a result that was never filled reads as false
        /// rather than unknown.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// The singular of this BusinessObject
        /// </summary>
        [DataMember]
        public string SingularName { get; set; }

        /// <summary>
        /// The name of this BusinessObject
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Check Support for Responsible User
        /// </summary>
        [DataMember]
        public bool EnableResponsibleUser { get; set; }

        /// <summary>
        /// The name of Primary Key Field of this BusinessObject
        /// </summary>
        [DataMember]
        public string PrimaryKeyFieldName { get; set; }
    }

    /// <summary>
    /// Retrieve Supported BusinessObject For Workflow result
    /// </summary>
    [DataContract]
    public class BusinessObjectForWorkflow
    {
        /// <summary>
        /// Only the id and singular name are sent for workflow selection.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// The singular of this BusinessObject
        /// </summary>
        [DataMember]
        public string SingularName { get; set; }
    }
    #endregion

    /// <summary>
    /// These classes have no DataContract attribute, so DataContractSerializer treats them as plain
    /// types and serialises their public properties. The sizes are int, so each is limited to
    /// int.MaxValue in whatever unit the filling code uses.
    /// </summary>
    public class DatabaseDiscUsage
    {
        public int DataSize { get; set; }

        public int IndexSize { get; set; }

        public int TotalSize { get; set; }
    }

    /// <summary>
    /// Index information
    /// </summary>
    public class DatabaseIndex
    {
        /// <summary>
        /// Pairs an index name with its owning table, because index names alone may repeat across
        /// tables.
        /// </summary>
        public string Table { get; set; }

        public string IndexName { get; set; }
    }

    /// <summary>
    /// Field information
    /// </summary>
    public class DatabaseField
    {
        /// <summary>
        /// The field name is qualified by its table for the same reason.
        /// </summary>
        public string Table { get; set; }

        public string FieldName { get; set; }
    }

    /// <summary>
    /// Relationship information
    /// </summary>
    public class DatabaseRelationship
    {
        /// <summary>
        /// The relationship name is paired with its table.
        /// </summary>
        public string Table { get; set; }

        public string RelationshipName { get; set; }
    }

    #region DataForm

    /// <summary>
    /// Name is internal and has no DataMember, so it stays on the server side and clients receive
    /// only Id and Label.
    /// </summary>
    [DataContract]
    /// <summary>
    /// Data form result for OptionSet Selection
    /// </summary>
    public class DataFormForOptionSet
    {
        /// <summary>
        /// Data Form 's Id
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }
        /// <summary>
        /// Data Form 's Label in display language
        /// </summary>
        [DataMember]
        public string Label { get; set; }
        /// <summary>
        /// Data Form 's Name for System use
        /// </summary>
        internal string Name { get; set; }
    }
    #endregion

    #region DataFormSectionForRule

    /// <summary>
    /// Sections are identified by UniqueName rather than by a Guid. The label is only for display.
    /// </summary>
    [DataContract]
    /// <summary>
    /// Data form result for Rule Selection
    /// </summary>
    public class DataFormSectionForRule
    {
        /// <summary>
        /// DataFormSection UniqueName
        /// </summary>
        [DataMember]
        public string UniqueName { get; set; }
        /// <summary>
        /// DataFormSection Label in display language
        /// </summary>
        [DataMember]
        public string Label { get; set; }
    }
    #endregion
}

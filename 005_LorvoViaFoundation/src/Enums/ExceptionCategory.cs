namespace LorvoVia.Foundation.Enums
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>Date: 15 Nov 2019 The Exception Type.</summary>
    [DataContract]
    public enum ExceptionCategory
    {
        /// <summary>No Category.</summary>
        [EnumMember]
        None = 0,

        /// <summary>Warning.</summary>
        [EnumMember]
        Warning = 1,

        /// <summary>Error.</summary>
        [EnumMember]
        Error = 2,

        /// <summary>Just Information.</summary>
        [EnumMember]
        Information = 3,

        /// <summary>Input validation failed.</summary>
        [EnumMember]
        Validation = 4,

        /// <summary>Stored data failed validation.</summary>
        [EnumMember]
        DataValidation = 5,

        /// <summary>A business rule was broken.</summary>
        [EnumMember]
        BusinessRule = 6
    }
}

namespace LorvoVia.Foundation.Enums
{
    /// <summary>Date: 15 Nov 2019 the Exception Severity.</summary>
    /// <example>
    /// High
    /// </example>
    public enum ExceptionSeverity
    {
        /// <summary>Normal severity - No impact.</summary>
        Normal = 0,

        /// <summary>Low severity - Not important.</summary>
        Low = 1,

        /// <summary>High severity - It has impact, you need to fix it.</summary>
        High = 2,

        /// <summary>Very critical - execution must be stopped.</summary>
        Critical = 3,

        /// <summary>Warning - the user can correct it and carry on.</summary>
        Warning = 4,

        /// <summary>Incident - it needs to be looked into.</summary>
        Incident = 5
    }
}

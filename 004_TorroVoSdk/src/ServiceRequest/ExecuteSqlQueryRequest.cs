using System.Collections.Generic;

namespace TorroVo.Sdk.ServiceRequest
{
    /// <summary>
    /// Not a data contract, so it is built and used in-process rather than sent over the wire.
    /// Parameter values travel as objects keyed by name.
    /// </summary>
    public class ExecuteSqlQueryRequest
    {
        /// <summary>
        /// Sql Query to execute
        /// </summary>
        public string SqlQuery { get; set; }
        /// <summary>
        /// Dictionary containing parameter details
        /// </summary>
        public Dictionary<string, object> Parameters { get; set; }
        /// <summary>
        /// Number of Seconds the Query Execution should timeout after
        /// </summary>
        public int QueryExectionTimeout { get; set; }
        /// <summary>
        /// Whether the Query should be treated as one transaction by wrapping between Begin and Commit Transaction Statements
        /// </summary>
        public bool IsTransactional { get; set; }
        /// <summary>
        /// Creates the dictionary on first use. A name that is already present keeps its first
        /// value; a later call with the same name is silently ignored rather than overwriting or
        /// throwing.
        /// </summary>
        public void AddParameter(string name, object value)
        {
            if (Parameters == null)
                Parameters = new Dictionary<string, object>();
            if (!Parameters.ContainsKey(name))
                Parameters.Add(name, value);
        }
    }
}

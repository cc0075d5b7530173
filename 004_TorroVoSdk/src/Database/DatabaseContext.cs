using TorroVo.Sdk.Query;
using TorroVo.Sdk.SystemEntities;
using System.Collections.Generic;

namespace TorroVo.Sdk.Database
{
	/// <summary>
	/// The platform's database access, handed in through IPlatformManager.DbContext; the platform
	/// supplies the implementation.
	/// </summary>
	public abstract class DatabaseContext
	{
		/// <summary>
		/// When set, reads go to the writer node rather than a read replica.
		/// </summary>
		public bool ForceWriterNode { get; set; }

		/// <summary>
		/// Runs the query and returns the first row as metadata for the cache, or null when there is no row.
		/// </summary>
		public abstract T RetrieveFirstForCache<T>(DataQuery query) where T : MetadataBase;

		/// <summary>
		/// Runs the query and returns every row as metadata for the cache.
		/// </summary>
		public abstract List<T> RetrieveMultipleForCache<T>(DataQuery query) where T : MetadataBase;
	}
}

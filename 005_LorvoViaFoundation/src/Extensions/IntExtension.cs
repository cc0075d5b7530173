namespace LorvoVia.Foundation.Extensions
{
	/// <summary>
	/// Nullable int extension class.
	/// </summary>
	public static class IntExtension
	{
		/// <summary>
		/// Returns the number if value is greater than 0.
		/// </summary>
		/// <param name="val"></param>
		/// <returns></returns>
		public static int? GetValueIfGreaterThanZero(this int? val)
		{
			// Null, zero and negative values map to null.
			if (!val.HasValue || val.Value <= 0) return null;
			return val;
		}
	}
}

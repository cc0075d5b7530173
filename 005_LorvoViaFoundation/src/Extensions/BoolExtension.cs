namespace LorvoVia.Foundation.Extensions
{
	/// <summary>
	/// Nullable bool extension class.
	/// </summary>
	public static class BoolExtension
	{
		/// <summary>
		/// Gets the value if true.
		/// </summary>
		/// <param name="val">The val.</param>
		/// <returns></returns>
		public static bool? GetValueIfTrue(this bool? val)
		{
			// Only true is returned. Both false and null map to null.
			if (!val.HasValue || !val.Value)
				return null;
			return val;
		}
	}
}

namespace LorvoVia.Foundation.Extensions
{
	/// <summary>
	/// Array extension class.
	/// </summary>
	public static class ArrayExtension
	{
		/// <summary>
		/// Returns item at index or default.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="array"></param>
		/// <param name="index"></param>
		/// <returns></returns>
		public static T GetValueOrDefault<T>(this T[] array, int index)
		{
			// A null array or an out-of-range index gives default(T) instead of throwing.
			if (array != null && index >= 0 && index < array.Length)
			{
				return array[index];
			}
			return default(T);
		}

		/// <summary>
		/// adds a new item to existing array.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="target"></param>
		/// <param name="item"></param>
		/// <returns></returns>
		public static T[] Add<T>(this T[] target, T item)
		{
			// A null target gives null, not a one-element array.
			if (target == null)
				return null;

			// Always allocates a new array and leaves the original unchanged, so callers must use
			// the returned array.
			T[] result = new T[target.Length + 1];
			target.CopyTo(result, 0);
			result[target.Length] = item;

			return result;
		}
	}
}

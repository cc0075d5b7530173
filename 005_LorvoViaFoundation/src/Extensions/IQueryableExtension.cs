namespace LorvoVia.Foundation.Extensions
{
	using System;
	using System.Linq;
	using System.Linq.Expressions;

	/// <summary>
	/// Queryable extension class.
	/// </summary>
	public static class IQueryableExtension
	{
		/// <summary>
		/// Sorts elements of a sequence in an ascending order according to a key.
		/// </summary>
		/// <typeparam name="T">The type of the elements of source.</typeparam>
		/// <param name="source">A sequence of values to order.</param>
		/// <param name="property">The key selector.</param>
		/// <returns>An IOrderedEnumerable&lt;T&gt; whose elements are sorted according to a key.</returns>
		public static IOrderedQueryable<T> OrderBy<T>(this IQueryable<T> source, string property)
		{
			return ApplyOrder<T>(source, property, "OrderBy");
		}

		/// <summary>
		/// Sorts elements of a sequence in a descending order according to a key.
		/// </summary>
		/// <typeparam name="T">The type of the elements of source.</typeparam>
		/// <param name="source">A sequence of values to order.</param>
		/// <param name="property">The key selector.</param>
		/// <returns>An IOrderedEnumerable&lt;T&gt; whose elements are sorted in descending order according to a key.</returns>
		public static IOrderedQueryable<T> OrderByDescending<T>(this IQueryable<T> source, string property)
		{
			return ApplyOrder<T>(source, property, "OrderByDescending");
		}

		/// <summary>
		/// Performs a subsequent ordering of the elements in a sequence in an ascending order according to a key.
		/// </summary>
		/// <typeparam name="T">The type of the elements of source.</typeparam>
		/// <param name="source">A sequence of values to order.</param>
		/// <param name="property">The key selector.</param>
		/// <returns>An IOrderedEnumerable&lt;T&gt; whose elements are sorted according to a key.</returns>
		public static IOrderedQueryable<T> ThenBy<T>(this IOrderedQueryable<T> source, string property)
		{
			// Needs an already ordered source, so the earlier ordering stays primary.
			return ApplyOrder<T>(source, property, "ThenBy");
		}

		/// <summary>
		/// Performs a subsequent ordering of the elements in a sequence in a descending order according to a key.
		/// </summary>
		/// <typeparam name="T">The type of the elements of source.</typeparam>
		/// <param name="source">A sequence of values to order.</param>
		/// <param name="property">The key selector.</param>
		/// <returns>An IOrderedEnumerable&lt;T&gt; whose elements are sorted according to a key.</returns>
		public static IOrderedQueryable<T> ThenByDescending<T>(this IOrderedQueryable<T> source, string property)
		{
			return ApplyOrder<T>(source, property, "ThenByDescending");
		}

		/// <summary>
		/// property is a dotted path: "Client.Name" builds x =&gt; x.Client.Name. Each segment is
		/// resolved on the type of the previous one.
		/// </summary>
		private static IOrderedQueryable<T> ApplyOrder<T>(IQueryable<T> source, string property, string methodName)
		{
			string[] props = property.Split('.');
			Type type = typeof(T);
			ParameterExpression arg = Expression.Parameter(type, "x");
			Expression expr = arg;
			foreach (var prop in props)
			{
				// use reflection (not ComponentModel) to mirror LINQ
				var pi = type.GetProperty(prop);
				// GetProperty is case-sensitive and public only. An unknown segment leaves pi null
				// and makes Expression.Property throw.
				expr = Expression.Property(expr, pi);
				type = pi.PropertyType;
			}
			// The key type is the last segment's property type, so the ordering method is closed
			// over the real key type and value keys are not boxed to object.
			Type delegateType = typeof(Func<,>).MakeGenericType(typeof(T), type);
			LambdaExpression lambda = Expression.Lambda(delegateType, expr, arg);

			// Single selects the (source, keySelector) overload and skips the IComparer overloads.
			// methodName must exactly name one of the four Queryable ordering methods, or Single
			// throws.
			var result = typeof(Queryable).GetMethods().Single(
					method => method.Name == methodName
							&& method.IsGenericMethodDefinition
							&& method.GetGenericArguments().Length == 2
							&& method.GetParameters().Length == 2)
					.MakeGenericMethod(typeof(T), type)
					.Invoke(null, new object[] { source, lambda });
			return (IOrderedQueryable<T>)result;
		}
	}
}

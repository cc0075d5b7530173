using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Security.Cryptography;
using LorvoVia.Foundation.SystemEntities;

namespace LorvoVia.Foundation.Extensions {
	/// <summary>
	/// Implements equality comparison using a key extractor and a comparer for key equality
	/// </summary>
	/// <typeparam name="T">Type to test</typeparam>
	public class KeyEqualityComparer<T> : IEqualityComparer<T> {
		private readonly Func<T, T, bool> comparer;
		private readonly Func<T, object> keyExtractor;

		/// <summary>
		/// Initializes a new instance of the <see cref="KeyEqualityComparer{T}"/> class.
		/// </summary>
		/// <param name="keyExtractor">Converts a type into a tuple of properties, usually Linq.Tuple</param>
		public KeyEqualityComparer(Func<T, object> keyExtractor)
			: this(keyExtractor, null) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="KeyEqualityComparer{T}"/> class.
		/// </summary>
		/// <param name="comparer">Recieves two objects to compare</param>
		public KeyEqualityComparer(Func<T, T, bool> comparer)
			: this(null, comparer) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="KeyEqualityComparer{T}"/> class.
		/// </summary>
		/// <param name="comparer">Recieves two objects to compare</param>
		/// <param name="keyExtractor">Converts a type into a tuple of properties, usually Linq.Tuple</param>
		public KeyEqualityComparer(Func<T, object> keyExtractor, Func<T, T, bool> comparer) {
			this.keyExtractor = keyExtractor;
			this.comparer = comparer;
		}

		/// <summary>
		/// Compares objects provided
		/// </summary>
		/// <param name="x">First object to compare</param>
		/// <param name="y">Second object to compare</param>
		/// <returns>True if equal, false otherwise</returns>
		public bool Equals(T x, T y) {
			// A custom comparer takes priority, so any key extractor given with it is ignored
			// here, though GetHashCode still uses the extractor.
			if (comparer != null) {
				return comparer(x, y);
			}
			// With neither a comparer nor a key extractor this call throws, since keyExtractor is
			// null.
			var xx = keyExtractor(x);
			//If the type is an IEnumerable then test elements, otherwise use Equals
			if (xx is IEnumerable<Object>) {
				// Compares the two key sequences element by element, in order, using each
				// element's Equals. If y's key is not a sequence the cast yields null and
				// SequenceEqual throws.
				return (((IEnumerable<Object>)xx).SequenceEqual((((IEnumerable<Object>)keyExtractor(y)))));
			}
			//Nulls are not equal
			if (xx == null) { return false; }
			return xx.Equals(keyExtractor(y));
		}

		/// <summary>
		/// Generate the hash code
		/// </summary>
		/// <param name="obj">Object to calculate hashcode from or ToString of object</param>
		/// <returns>Hash code for the object</returns>
		public int GetHashCode(T obj) {
			//When a keyExtractor is not present, use ToString (suitable for primative types)
			if (keyExtractor == null) { return obj.ToString().ToLower().GetHashCode(); }
			// Hashes must agree with Equals: a comparer-only instance hashes the lowercased
			// ToString, so the comparer must treat objects with case-insensitively equal strings
			// as equal or hash lookups miss matches.
			var item = keyExtractor(obj);
			//return 0 when item is null
			if (item == null) { return 0; }
			//If a sequence, then aggregate
			if (item is IEnumerable<object>) {
				// XOR of element hashes is independent of order, so keys (1, 2) and (2, 1) hash
				// alike; Equals still tells them apart. Equal elements cancel: (5, 5) hashes to 0.
				return ((IEnumerable<object>)item).Aggregate(0, (hash, y) => hash ^ (y == null ? 0 : y.GetHashCode()));
			}
			//Otherwise, return the hash code
			return item.GetHashCode();
		}
	}

	/// <summary>
	/// Enumerable extension class.
	/// </summary>
	public static class EnumerableExtension {
		/// <summary>
		/// Runs the action on each item, in order.
		/// </summary>
		public static void ForEach<T>(this IEnumerable<T> source, Action<T> action) {
			foreach(var item in source)
				action(item);
		}

		/// <summary>
		/// Builds a name keyed dictionary (keys ignore case); a repeated name keeps the last value.
		/// </summary>
		public static NameValueDictionary<V> ToNameDictionary<TS, V>(this IEnumerable<TS> source, Func<TS, string> keySelector, Func<TS, V> valueSelector) {
			var result = new NameValueDictionary<V>();
			foreach(var item in source)
				result[keySelector(item)] = valueSelector(item);
			return result;
		}

		/// <summary>
		/// Builds a GUID keyed dictionary; a repeated GUID keeps the last value.
		/// </summary>
		public static GuidValueDictionary<V> ToGuidDictionary<TS, V>(this IEnumerable<TS> source, Func<TS, Guid> keySelector, Func<TS, V> valueSelector) {
			var result = new GuidValueDictionary<V>();
			foreach(var item in source)
				result[keySelector(item)] = valueSelector(item);
			return result;
		}
	}

	public static class NameValueCollectionExtension {
		/// <summary>
		/// Keeps the order of the keys; a key given several times yields one tuple whose value is
		/// all its values joined with commas.
		/// </summary>
		public static List<Tuple<string, string>> QueryStringParameters(this NameValueCollection query) {
			var qsParameters = new List<Tuple<string, string>>();
			foreach(string key in query.Keys)
				qsParameters.Add(new Tuple<string, string>(key, query[key]));
			return qsParameters;
		}

		public static Guid? GetRecordId(this NameValueCollection query) { return query["id"].ToGuid(); }

		public static Guid? GetDataFormId(this NameValueCollection query) { return query["dataformid"].ToGuid(); }

		public static string GetDialogName(this NameValueCollection query) { return query["dialogname"].HtmlEncode(); }

		public static Guid? GetProductId(this NameValueCollection query) { return query["productid"].ToGuid(); }

		public static string GetEditPage(this NameValueCollection query) { return query["editpage"].HtmlEncode(); }

		public static string GetTypeName(this NameValueCollection query) { return query["type"].HtmlEncode(); }

		public static Guid? GetParentRecordId(this NameValueCollection query) { return query["pid"].ToGuid(); }

		public static string GetParentTypeName(this NameValueCollection query) { return query["ptype"].HtmlEncode(); }

		public static Guid? GetRelationshipId(this NameValueCollection query) { return query["relid"].ToGuid(); }

		public static Guid? GetUserId(this NameValueCollection query) { return query["uid"].ToGuid(); }

		public static Guid? GetTokenId(this NameValueCollection query) { return query["tokenid"].ToGuid(); }

		public static string GetParentIdFieldName(this NameValueCollection query) { return query["pfieldidname"].HtmlEncode(); }

		/// <summary>
		/// The flag is parsed by ToBool, so any text it does not accept is read as false.
		/// </summary>
		public static bool GetIsParentInactive(this NameValueCollection query) { return query["parentinactive"].ToBool(); }

		public static T GetValue<T>(this NameValueCollection query, string key) {
			var valueString = query[key];
			// A missing or empty parameter returns default(T), e.g. 0 for int or null for a
			// reference type, rather than failing.
			if(valueString.IsEmpty()) { return default(T); }
			return valueString.FromString<T>();
		}
	}
}

using System;
using System.Runtime.Serialization;

namespace LorvoVia.Foundation.SystemEntities
{
	/// <summary>
	/// Adds no members of its own; every entry maps a string name to a string value through the
	/// base dictionary.
	/// </summary>
	[Serializable]
	[CollectionDataContract]
	public class StringTextDictionary : NameValueDictionary<string>
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <remarks>Creates an empty collection.</remarks>
		public StringTextDictionary()
		{ }
	}
}

namespace LorvoVia.Foundation.Extensions
{
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Enum extension class.
	/// </summary>
	public static class EnumExtension
	{
		/// <summary>
		/// Gets the description defined in the Description Attribute.
		/// </summary>
		/// <param name="en"></param>
		/// <returns></returns>
		public static string GetDescription(this Enum en)
		{
			// A flags combination or an undefined value yields text such as "A, B" or a number.
			// That text matches no member, so the ToString text is returned.
			var memInfo = en.GetType().GetMember(en.ToString());
			if (memInfo != null && memInfo.Length > 0)
			{
				var attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
				if (attrs != null && attrs.Length > 0)
					return ((DescriptionAttribute)attrs[0]).Description;
			}
			return en.ToString();
		}
	}
}

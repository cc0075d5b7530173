/*
 * Turns a form field into HTML by finding the renderer registered for its FieldType and returning
 * what that renderer builds. A static table maps each supported field type to a control's GetHtml
 * method, and MultilineTextbox and MultilineLargeDataTextbox share one renderer. Types with no
 * entry, such as Password or Unknown, give an empty string instead of an error.
 */
using System;
using System.Collections.Generic;
using TorroVo.Portal.Shared.Entities;
using TorroVo.Portal.Shared.Enums;

namespace TorroVo.Portal.Shared.DataFormField
{
	/// <summary>
	/// Resolver class to build a control field depending on it's configuration.
	/// </summary>
	public static class FieldResolver
	{
		/// <summary>
		/// Every control's GetHtml matches this signature, which lets its method group be stored in
		/// the table.
		/// </summary>
		private delegate string ResolverFunction(PortalDataFormField field, PortalDataFormSetting formSetting);
		/// <summary>
		/// Built once when the type is initialized and only read after that. A duplicate key here
		/// would throw during type initialization.
		/// </summary>
		private static readonly Dictionary<PortalBusinessObjectFieldType, ResolverFunction> Resolvers = new Dictionary<PortalBusinessObjectFieldType, ResolverFunction>
		{
			{ PortalBusinessObjectFieldType.SingleLineTextbox, SingleLineTextboxControl.GetHtml },
			{ PortalBusinessObjectFieldType.Phone, PhoneControl.GetHtml },
			{ PortalBusinessObjectFieldType.Email, EmailControl.GetHtml },
			{ PortalBusinessObjectFieldType.Date, DateControl.GetHtml },
			{ PortalBusinessObjectFieldType.PicklistNumeric, PicklistNumericControl.GetHtml },
			{ PortalBusinessObjectFieldType.BusinessObjectReference, BusinessObjectReferenceControl.GetHtml },
			{ PortalBusinessObjectFieldType.Identity, IdentityControl.GetHtml },
			{ PortalBusinessObjectFieldType.AutoNumber, AutoNumberControl.GetHtml },
			{ PortalBusinessObjectFieldType.Boolean, BooleanControl.GetHtml },
			{ PortalBusinessObjectFieldType.Numeric, NumericControl.GetHtml },
			{ PortalBusinessObjectFieldType.Decimal, DecimalControl.GetHtml },
			{ PortalBusinessObjectFieldType.Money, MoneyControl.GetHtml },
			{ PortalBusinessObjectFieldType.MultilineTextbox, MultilineTextboxControl.GetHtml },
			{ PortalBusinessObjectFieldType.MultilineLargeDataTextbox, MultilineTextboxControl.GetHtml },
			{ PortalBusinessObjectFieldType.Time, TimeControl.GetHtml },
			{ PortalBusinessObjectFieldType.DateAndTime, DateTimeControl.GetHtml },

		};

		/// <summary>
		/// Method that generate the html of a control from a PortalDataFormField.
		/// </summary>
		/// <param name="field">The <see cref="PortalDataFormField"/> .</param>
		/// <param name="formSetting">The <see cref="PortalDataFormSetting"/>.</param>
		/// <returns>A string of HTML.</returns>
		public static string GetHtml(PortalDataFormField field, PortalDataFormSetting formSetting)
		{
			// Checked first because the indexer throws KeyNotFoundException for a missing key.
			if (!Resolvers.ContainsKey(field.FieldType))
			{
				// A type with no entry renders nothing, so the field is left out of the form
				// without any error.
				return string.Empty;
			}
			// formSetting is passed on unchanged, and each control decides whether to use it, for
			// example for the date format or the currency symbol.
			return Resolvers[field.FieldType].Invoke(field, formSetting);
		}
	}
}

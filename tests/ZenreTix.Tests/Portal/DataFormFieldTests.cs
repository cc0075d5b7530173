/*
 * Checks the HTML that portal data form fields render for each business object field type, under
 * one shared setting with currency, date and time formats. Each test builds a fresh field named f1
 * with an empty picklist, sets values or flags, calls GetHtml and asserts on fragments of the
 * markup. The tests cover the control chosen for each type and where the required, readonly and
 * hidden attributes go. They also cover HTML encoding of values and labels, and how picklists
 * select a stored value that may be missing from the options.
 */
using System;
using System.Collections.Generic;
using TorroVo.Portal.Shared.Entities;
using TorroVo.Portal.Shared.Enums;
using Xunit;

namespace ZenreTix.Tests.Portal
{
    public class DataFormFieldTests
    {
        /// <summary>
        /// The currency symbol and the formats appear in the money, date, date-time and time
        /// controls, so the expected fragments depend on these values.
        /// </summary>
        private static readonly PortalDataFormSetting Setting = new PortalDataFormSetting { CurrencySymbol = "£", DateFormat = "dd/MM/yyyy", TimeFormat = "HH:mm" };

        /// <summary>
        /// New instance on each call with an empty PicklistValues list, so picklist tests can add
        /// options without affecting other tests.
        /// </summary>
        private static PortalDataFormField Field(PortalBusinessObjectFieldType type) => new PortalDataFormField
        {
            Name = "f1", Label = "First name", FieldType = type, Visible = true, PicklistValues = new List<PortalOptionSetValue>()
        };

        [Fact]
        public void SingleLineFieldRendersTextInput()
        {
            var field = Field(PortalBusinessObjectFieldType.SingleLineTextbox);
            field.StringValue = "Ann";
            field.MaxLength = 50;

            var html = field.GetHtml(Setting);

            Assert.StartsWith("<mosaic-text-input class=\"singleline-control\" id=\"f1\"", html);
            Assert.Contains("maxlength=\"50\" value=\"Ann\" name=\"f1\" block label=\"First name\"", html);
            Assert.DoesNotContain("required", html);
            // A visible optional field emits neither required nor a hidden style.
            Assert.DoesNotContain("display:none", html);
        }

        /// <summary>
        /// Money prepends the currency symbol, date-time joins the date and time formats with a
        /// space, and an empty time field shows 00:00.
        /// </summary>
        [Theory]
        [InlineData(PortalBusinessObjectFieldType.MultilineLargeDataTextbox, "<mosaic-textarea class=\"multiline-control\"")]
        [InlineData(PortalBusinessObjectFieldType.Boolean, "<mosaic-radio color=\"success\" label=\"Yes\" value=\"1\">")]
        [InlineData(PortalBusinessObjectFieldType.Numeric, "min=\"-2147483648\" max=\"2147483647\"")]
        [InlineData(PortalBusinessObjectFieldType.Decimal, "class=\"decimal-control\"")]
        [InlineData(PortalBusinessObjectFieldType.Money, "prepend=\"£\"")]
        [InlineData(PortalBusinessObjectFieldType.Date, "display-format=\"dd/MM/yyyy\" date")]
        [InlineData(PortalBusinessObjectFieldType.DateAndTime, "display-format=\"dd/MM/yyyy HH:mm\" time-24hr manual")]
        [InlineData(PortalBusinessObjectFieldType.Time, "display-format=\"HH:mm\" time-24hr time manual prepend icon=\"clock\" value=\"00:00\"")]
        public void ResolverPicksControlForFieldType(PortalBusinessObjectFieldType type, string fragment)
        {
            Assert.Contains(fragment, Field(type).GetHtml(Setting));
        }

        /// <summary>
        /// Password never renders, and a reference shown as a lookup renders nothing. A later test
        /// shows that the picklist display of a reference does render.
        /// </summary>
        [Theory]
        [InlineData(PortalBusinessObjectFieldType.Password, PortalFormLookupDisplay.Picklist)]
        [InlineData(PortalBusinessObjectFieldType.BusinessObjectReference, PortalFormLookupDisplay.Lookup)]
        public void UnrenderedFieldGivesEmptyHtml(PortalBusinessObjectFieldType type, PortalFormLookupDisplay display)
        {
            var field = Field(type);
            field.LookupDisplay = display;

            Assert.Equal(string.Empty, field.GetHtml(Setting));
        }

        /// <summary>
        /// The attributes follow the id in a fixed order: required, readonly, the hidden style,
        /// then maxlength.
        /// </summary>
        [Theory]
        [InlineData(true, false, true, "id=\"f1\" required maxlength")]
        [InlineData(false, true, true, "id=\"f1\" readonly maxlength")]
        [InlineData(true, true, false, "id=\"f1\" required readonly style=\"display:none;\" maxlength")]
        public void RequiredReadonlyAndHiddenFollowTheId(bool required, bool readOnly, bool visible, string fragment)
        {
            var field = Field(PortalBusinessObjectFieldType.SingleLineTextbox);
            field.Required = required;
            field.ReadOnly = readOnly;
            field.Visible = visible;

            Assert.Contains(fragment, field.GetHtml(Setting));
        }

        [Fact]
        public void IdentityStaysReadonlyAndIgnoresRequired()
        {
            // An identity field stays read-only, drops required even when it is set, and shows
            // NumericValue.
            var field = Field(PortalBusinessObjectFieldType.Identity);
            field.Required = true;
            field.NumericValue = "42";

            var html = field.GetHtml(Setting);

            Assert.Contains("readonly value=\"42\"", html);
            Assert.DoesNotContain("required", html);
        }

        /// <summary>
        /// The autonumber row expects a read-only control with maxlength 0.
        /// </summary>
        [Theory]
        [InlineData(PortalBusinessObjectFieldType.SingleLineTextbox, "<mosaic-text-input class=\"singleline-control\"")]
        [InlineData(PortalBusinessObjectFieldType.Phone, "<mosaic-tel-input class=\"singleline-control\"")]
        [InlineData(PortalBusinessObjectFieldType.Email, "<mosaic-email-input class=\"singleline-control\"")]
        [InlineData(PortalBusinessObjectFieldType.MultilineTextbox, "<mosaic-textarea class=\"multiline-control\"")]
        [InlineData(PortalBusinessObjectFieldType.AutoNumber, " readonly maxlength=\"0\"")]
        public void TextFieldsEncodeTheUserValue(PortalBusinessObjectFieldType type, string fragment)
        {
            var field = Field(type);
            field.StringValue = "\"><script>x</script>";

            var html = field.GetHtml(Setting);

            Assert.Contains(fragment, html);
            // Every listed text type must entity-encode the value so that it cannot break out of
            // the attribute.
            Assert.Contains("value=\"&quot;&gt;&lt;script&gt;x&lt;/script&gt;\"", html);
            Assert.DoesNotContain("<script>", html);
        }

        [Fact]
        public void EveryControlEncodesTheLabel()
        {
            // Loops over every enum value and skips types that render nothing. Picklist display
            // makes reference fields render, so their label is checked too.
            foreach (PortalBusinessObjectFieldType type in Enum.GetValues(typeof(PortalBusinessObjectFieldType)))
            {
                var field = Field(type);
                field.Label = "Tom & Jerry's";
                field.LookupDisplay = PortalFormLookupDisplay.Picklist;

                var html = field.GetHtml(Setting);

                if (html.Length > 0) Assert.Contains("label=\"Tom &amp; Jerry&#39;s\"", html);
            }
        }

        /// <summary>
        /// Worked rows: value 2 matches option Two, which is selected, giving two options. Value 7
        /// matches nothing, so an extra selected option built from the stored text makes three.
        /// Value 0 counts as no value, so nothing is selected and no extra option is added, even
        /// with stored text.
        /// </summary>
        [Theory]
        [InlineData(2, null, "<option value=\"2\" selected>Two</option>", 2)]
        [InlineData(7, "Retired", "<option value=\"7\" selected>Retired</option>", 3)]
        [InlineData(0, "Retired", null, 2)]
        public void PicklistNumericSelectsStoredValue(int value, string storedText, string selected, int optionCount)
        {
            var field = Field(PortalBusinessObjectFieldType.PicklistNumeric);
            field.PicklistValues.Add(new PortalOptionSetValue { Id = "1", Text = "One" });
            field.PicklistValues.Add(new PortalOptionSetValue { Id = "2", Text = "Two" });
            field.PicklistValue = value;
            field.StringValue = storedText;

            var html = field.GetHtml(Setting);

            Assert.Contains("<option value=\"1\">One</option>", html);
            if (selected == null) Assert.DoesNotContain(" selected", html);
            else Assert.Contains(selected, html);
            // Splitting on the option tag and subtracting one counts the option elements.
            Assert.Equal(optionCount, html.Split(new[] { "<option " }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void ReferencePicklistKeepsStoredReferenceMissingFromOptions()
        {
            var stored = Guid.NewGuid();
            var field = Field(PortalBusinessObjectFieldType.BusinessObjectReference);
            // Picklist display turns a reference into a select control. The stored id is absent
            // from the options, so an extra selected option with the encoded stored text is
            // appended.
            field.LookupDisplay = PortalFormLookupDisplay.Picklist;
            field.PicklistValues.Add(new PortalOptionSetValue { Id = Guid.NewGuid().ToString(), Text = "Current" });
            field.IdValue = stored;
            field.StringValue = "Old & gone";

            var html = field.GetHtml(Setting);

            Assert.Contains("<mosaic-select-input class=\"lookup-control\" id=\"f1\"", html);
            Assert.Contains(">Current</option>", html);
            Assert.Contains("<option value=\"" + stored + "\" selected>Old &amp; gone</option>", html);
        }
    }
}

/*
 * Tests how posted form fields become a typed record, how records convert to and from typed
 * entities, and how entity validators report errors. The Field and Save helpers put the fields
 * into a serialized record inside a SaveRequest and convert it with ToBusinessData, so each
 * posted-field test runs that whole path. Validation tests read the message of the thrown
 * TorroVoException through ErrorOf. Several tests call ResetChangedFlag(false) before update-mode
 * checks so fields count as unchanged. The shared state is the two static read-only ids, so the
 * tests can run in any order.
 */
using System;
using System.Linq;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Helpers;
using TorroVo.Sdk.ServiceRequest;
using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.TenantConfig.Entities;
using Xunit;

namespace ZenreTix.Tests.Sdk
{
    public class RecordValidationTests
    {
        /// <summary>
        /// Fixed rather than random so assertions can compare it with the parsed record's Id.
        /// </summary>
        private static readonly Guid RecordId = new Guid("6f1c2d3e-0000-4000-8000-000000000001");
        /// <summary>
        /// Serves as the lookup value, owner id and company id across the tests.
        /// </summary>
        private static readonly Guid Owner = new Guid("6f1c2d3e-0000-4000-8000-000000000002");

        /// <summary>
        /// Dirty defaults to true, so a field counts as changed unless a test passes dirty: false.
        /// The field type is cast to int because RecordField stores it that way.
        /// </summary>
        private static RecordField Field(string name, BusinessObjectFieldType type, string value, string prev = null, bool dirty = true, string linked = null, string disp = null) =>
            new RecordField { Name = name, Type = (int)type, Value = value, PreviousValue = prev, Dirty = dirty, LinkedField = linked, DisplayName = disp };

        /// <summary>
        /// A null id leaves the request Id null while the inner record gets Guid.Empty. The culture
        /// name decides how numbers and dates are parsed.
        /// </summary>
        private static BusinessData Save(Guid? id, string culture, params RecordField[] fields) => new SaveRequest
        {
            Id = id, BusinessObjectName = "person", PrimaryKeyName = "personid", CultureName = culture,
            Data = Serializer.Serialize(new TorroVo.Sdk.ServiceRequest.Record { Id = id ?? Guid.Empty, Fields = fields.ToList() })
        }.ToBusinessData();

        #region posted form fields

        [Fact]
        public void SaveRequestTurnsPostedFieldsIntoTypedRecord()
        {
            // Under de-DE, "1,5" reads as 1.5 and "01.02.2024" as 1 February 2024. The
            // visitdate_time field, linked to visitdate, supplies that date's time of day.
            var data = Save(RecordId, "de-DE",
                Field("name", BusinessObjectFieldType.TextBox, "  Ann ", "Anne"),
                Field("age", BusinessObjectFieldType.Numeric, "42", "41", dirty: false),
                Field("rate", BusinessObjectFieldType.Decimal, "1,5", "2,25"),
                Field("statusid", BusinessObjectFieldType.Picklist, "3", "2", disp: "Open"),
                Field("ownerid", BusinessObjectFieldType.Lookup, Owner.ToString()),
                Field("visitdate", BusinessObjectFieldType.DateTime, "01.02.2024", "31.01.2024", dirty: false),
                Field("visitdate_time", BusinessObjectFieldType.Time, "14:30", "09:00", linked: "visitdate"),
                Field("birthdate", BusinessObjectFieldType.DateTime, "03.04.1990"),
                Field("active", BusinessObjectFieldType.Boolean, "yes", "false"));

            Assert.Equal("person", data.BusinessObjectName);
            Assert.Equal(RecordId, data.Id);
            // The posted "  Ann " comes back trimmed.
            Assert.Equal("Ann", data["name"]);
            Assert.Equal("Anne", data.GetPreviousValue("name"));
            Assert.Equal(42, data["age"]);
            // Posted with dirty: false, so it reads as unchanged even though 42 differs from the
            // previous 41.
            Assert.False(data.HasChanged("age"));
            Assert.Equal(41, data.GetPreviousValue("age"));
            Assert.Equal(1.5m, data["rate"]);
            Assert.Equal(2.25m, data.GetPreviousValue("rate"));
            Assert.Equal(3, data["statusid"]);
            // A picklist's display name is stored under the field name plus "_cwname".
            Assert.Equal("Open", data["statusid_cwname"]);
            Assert.Equal(2, data.GetPreviousValue("statusid"));
            Assert.Equal(Owner, data.GetGuidValue("ownerid"));
            // The date 01.02.2024 plus the linked 14:30 gives 2024-02-01 14:30. The previous
            // values 31.01.2024 and 09:00 combine the same way.
            Assert.Equal(new DateTime(2024, 2, 1, 14, 30, 0), data["visitdate"]);
            Assert.Equal(new DateTime(2024, 1, 31, 9, 0, 0), data.GetPreviousValue("visitdate"));
            // The date field was posted with dirty: false, yet it reads as changed; only its
            // linked time field was posted dirty.
            Assert.True(data.HasChanged("visitdate"));
            // 14 hours 30 minutes is 870 minutes.
            Assert.Equal(TimeSpan.FromMinutes(870), data["visitdate_time"]);
            // No time field links to birthdate, so its time stays at midnight.
            Assert.Equal(new DateTime(1990, 4, 3), data["birthdate"]);
            // "yes" reads as true and the previous "false" as false.
            Assert.Equal(true, data["active"]);
            Assert.Equal(false, data.GetPreviousValue("active"));
        }

        /// <summary>
        /// Numeric "abc" gives 0, but empty numeric input gives null. A picklist value of 0 counts
        /// as empty. Empty text stays "", and an Unknown-typed field is not stored at all.
        /// </summary>
        [Theory]
        [InlineData(BusinessObjectFieldType.Numeric, "abc", 0)]
        [InlineData(BusinessObjectFieldType.Numeric, "", null)]
        [InlineData(BusinessObjectFieldType.Picklist, "0", null)]
        [InlineData(BusinessObjectFieldType.Lookup, "not-a-guid", null)]
        [InlineData(BusinessObjectFieldType.TextBox, "", "")]
        [InlineData(BusinessObjectFieldType.Boolean, "maybe", null)]
        [InlineData(BusinessObjectFieldType.Unknown, "kept out", null)]
        public void UnusableInputGivesTheFieldTypesEmptyValue(BusinessObjectFieldType type, string value, object expected)
        {
            var data = Save(RecordId, "en-GB", Field("f", type, value));

            Assert.Equal(expected, data["f"]);
            // Only the Unknown field type is left out of the record.
            Assert.Equal(type != BusinessObjectFieldType.Unknown, data.Contains("f"));
        }

        [Fact]
        public void NewRecordCountsEveryFieldChangedAndRepeatedTextKeepsTheFirst()
        {
            // With no id the record is new, so the age field reads as changed despite dirty:
            // false. Of the two "name" fields, the first value is kept.
            var data = Save(null, "en-GB",
                Field("age", BusinessObjectFieldType.Numeric, "7", dirty: false),
                Field("name", BusinessObjectFieldType.TextBox, "first", dirty: false),
                Field("name", BusinessObjectFieldType.TextBox, "second"));

            Assert.Null(data.Id);
            Assert.True(data.HasChanged("age"));
            Assert.Equal("first", data["name"]);
        }

        [Fact]
        public void MultiSelectFieldsPairIdsWithTheirCompanionLists()
        {
            Guid a = Guid.NewGuid(), b = Guid.NewGuid();
            var data = Save(RecordId, "en-GB",
                Field("colours", BusinessObjectFieldType.MultiSelectOptionSet, "3~x", dirty: false),
                Field("colours_cwname", BusinessObjectFieldType.TextBox, "Red~Odd", linked: "colours"),
                Field("clients", BusinessObjectFieldType.MultiSelectBusinessObject, $"{a}~{b}"),
                Field("clients_cwname", BusinessObjectFieldType.TextBox, "Ann~Bob", linked: "clients"),
                Field("links", BusinessObjectFieldType.MultiSelectMultiLookup, $"{a}"),
                Field("links_cwname", BusinessObjectFieldType.TextBox, "Ann", linked: "links"),
                Field("links_tablename", BusinessObjectFieldType.TextBox, "person", linked: "links"),
                Field("orphans", BusinessObjectFieldType.MultiSelectMultiLookup, $"{a}"),
                Field("tags", BusinessObjectFieldType.MultiSelectOptionSet, ""));

            // An id that does not parse becomes 0, which registers the field but adds no option.
            var colour = Assert.Single(data.MultiSelectOptionSetFields["colours"]);
            // Ids and names split on "~" and pair by position, so 3 pairs with "Red". "x" becomes
            // 0 and adds no option, so "Odd" is dropped.
            Assert.Equal(3, colour.OptionSetValue);
            Assert.Equal("Red", colour.OptionSetText);
            Assert.False(data.HasChanged("colours"));
            // The two ids pair in order with "Ann" and "Bob", so the second entry holds id b.
            Assert.Equal(new[] { "Ann", "Bob" }, data.MultiSelectBusinessObjectFields["clients"].Select(x => x.ReferenceName));
            Assert.Equal(b, data.MultiSelectBusinessObjectFields["clients"][1].ReferenceId);
            // The "_tablename" companion fills each entry's table name.
            Assert.Equal("person", Assert.Single(data.MultiSelectMultiLookupFields["links"]).ReferenceIdTableName);
            // Without a "_cwname" companion list, the multi-lookup field is not registered.
            Assert.False(data.ContainsMultiSelectMultiLookupField("orphans"));
            // An empty value still registers the field, with no options. Because dirty defaults to
            // true, the field reads as changed.
            Assert.Empty(data.MultiSelectOptionSetFields["tags"]);
            Assert.True(data.HasChanged("tags"));
        }

        #endregion

        #region typed entities

        [Fact]
        public void PlainRecordBecomesTypedEntitySharingItsFields()
        {
            // Plain record values are set through the indexer using lower-case keys.
            var plain = new BusinessData("apiusageplan", "apiusageplanid") { ["planname"] = "Gold", ["requestsperday"] = 500 };
            // Marks every field unchanged, so the typed entity's change flags start false.
            plain.ResetChangedFlag(false);

            // The typed entity works on the plain record's fields, so setting DisplayName shows up
            // in plain["displayname"]. Converting it again to the same type returns the same
            // instance.
            var plan = plain.ToBusinessData<ApiUsagePlan>();
            plan.DisplayName = "Gold plan";

            Assert.Equal("Gold", plan.PlanName);
            Assert.Equal(500, plan.RequestsPerDay);
            Assert.False(plan.PlanNameHasChanged);
            Assert.Equal("Gold plan", plain["displayname"]);
            Assert.Same(plan, plan.ToBusinessData<ApiUsagePlan>());
        }

        [Fact]
        public void CachedEntityBecomesItsRecordWithKeyOnlyOnceSaved()
        {
            // No DataId is set yet, so the first conversion has no primary key field.
            var condition = new DocumentRuleCondition { Name = "Over 65", RightValue = "65", LeftValueTypeId = 2, Order = 1 };

            var fresh = condition.ToBusinessData<DocumentRuleConditionRecord>();
            condition.DataId = RecordId;
            // Once DataId is set, conversion gives a record whose Id is that value. Even with
            // BusinessData as the requested type, the result is a DocumentRuleConditionRecord.
            var saved = condition.ToBusinessData<BusinessData>();

            Assert.Equal("documentrulecondition", fresh.BusinessObjectName);
            Assert.Equal("Over 65", fresh["name"]);
            Assert.Equal(2, fresh["leftvaluetypeid"]);
            Assert.False(fresh.Contains("documentruleconditionid"));
            Assert.Equal(RecordId, saved.Id);
            Assert.IsType<DocumentRuleConditionRecord>(saved);
            // Asking for an unrelated entity type gives null.
            Assert.Null(condition.ToBusinessData<ApiUsagePlan>());
        }

        #endregion

        #region record validation

        /// <summary>
        /// Fails the test unless the action throws TorroVoException, then returns that exception's
        /// message.
        /// </summary>
        private static string ErrorOf(Action validate) => Assert.Throws<TorroVoException>(validate).Message;

        /// <summary>
        /// A baseline tenant that passes validation. The failure cases each break one property, so
        /// the expected message names that check.
        /// </summary>
        private static TenantRecord Tenant() => new TenantRecord
        {
            Name = "Acme01", DisplayName = "Acme", DatabaseName = "acme_db", EnvironmentTypeId = 1, CompanyId = Owner
        };

        [Fact]
        public void ValidRecordsPassTheirChecks()
        {
            // None of these calls may throw. Passing true to ValidateRecord checks names even when
            // the change flags say they are unchanged.
            Tenant().ValidateRecord();
            new ApiUsagePlan { DisplayName = "Gold", PlanName = "gold-1", RequestsPerDay = 1, RequestsPerSecond = 1, ConcurrentRequests = 1 }.ValidateRecord(true);
            new ConfigUser { FullName = "Ann", UserName = "ann", WorkEmail = "ann@example.org" }.ValidateRecord(true);
            new CreateTenantRequest { Name = "Acme01", DisplayName = "Acme", CustomerName = "Acme Ltd", EnvironmentType = 4, ProductType = 9 }.Validate();
            new GpConnectServiceSetting { IsEnabled = true, ServiceUrl = "s", SpineDirectoryServiceUrl = "d", TenantUrl = "t", CustomerOdsCode = "A1", ConsumerASID = "9" }.Validate();
            new Email { OwnerId = Owner, RegardingId = RecordId, EmailFromLookupId = Owner, StatusId = 1, Subject = "Hi", RegardingIdName = "Ann", RegardingIdTableName = "person" }.ValidateEmail();
        }

        /// <summary>
        /// Name "acme-01" fails on the hyphen. EnvironmentType 2 is rejected, while 1 and 4 are
        /// accepted elsewhere in these tests.
        /// </summary>
        public static TheoryData<Action, string> TenantFailures => new TheoryData<Action, string>
        {
            { () => { var t = Tenant(); t.Name = ""; t.ValidateRecord(); }, "Please provide non-empty string for name." },
            { () => { var t = Tenant(); t.Name = "acme-01"; t.ValidateRecord(); }, "Please provide alphanumeric only value for name." },
            { () => { var t = Tenant(); t.EnvironmentTypeId = null; t.ValidateRecord(); }, "Please provide value greater than zero for EnvironmentType." },
            { () => { var t = Tenant(); t.CompanyId = null; t.ValidateRecord(); }, "Please provide a non null value for CompanyId." },
            { () => new CreateTenantRequest { Name = "Acme01", DisplayName = "A", CustomerName = "C", EnvironmentType = 2, ProductType = 9 }.Validate(), "Please provide valid value for EnvironmentType." },
            { () => new CreateTenantRequest { Name = "Acme01", DisplayName = "A", CustomerName = "C", EnvironmentType = 1, ProductType = 0 }.Validate(), "Please provide value greater than zero for ProductType." },
        };

        [Theory]
        [MemberData(nameof(TenantFailures))]
        public void TenantChecksReportTheFirstFailure(Action validate, string message)
        {
            Assert.Equal(message, ErrorOf(validate));
        }

        /// <summary>
        /// "1Gold" fails on its leading digit. "Gold_1" passes the name check, so the zero limit is
        /// reported.
        /// </summary>
        [Theory]
        [InlineData("1Gold", 1, "Invalid plan name.")]
        [InlineData("Gold_1", 0, "Please provide value greater than zero for RequestsPerDay.")]
        public void ApiUsagePlanRejectsBadNamesAndLimits(string planName, int perDay, string message)
        {
            var plan = new ApiUsagePlan { DisplayName = "Gold", PlanName = planName, RequestsPerDay = perDay, RequestsPerSecond = 1, ConcurrentRequests = 1 };

            Assert.Equal(message, ErrorOf(() => plan.ValidateRecord(true)));
        }

        [Fact]
        public void UpdateChecksOnlyChangedNamesButAlwaysLengthsAndLimits()
        {
            // After the reset, update-mode validation accepts an empty FullName and WorkEmail,
            // because unchanged names are not checked.
            var user = new ConfigUser { FullName = "", UserName = "ann", WorkEmail = "" };
            user.ResetChangedFlag(false);
            user.ValidateRecord(false);
            // One character over the 450-character limit, which is checked even in update mode.
            user.Password = new string('x', 451);
            // ConcurrentRequests is left at its default of 0. The empty DisplayName and bad
            // PlanName go unreported because they count as unchanged.
            var plan = new ApiUsagePlan { DisplayName = "", PlanName = "1bad", RequestsPerDay = 1, RequestsPerSecond = 1 };
            plan.ResetChangedFlag(false);

            Assert.StartsWith("Password field cannot exceed 450 characters.", ErrorOf(() => user.ValidateRecord(false)));
            Assert.Equal("Please provide value greater than zero for ConcurrentRequests.", ErrorOf(() => plan.ValidateRecord(false)));
            // With true, the unchanged empty FullName is checked and reported.
            Assert.Equal("Please provide non-empty string for FullName.", ErrorOf(() => user.ValidateRecord(true)));
        }

        /// <summary>
        /// The checks run in order: the enabled flag, then the spine directory URL, then the tenant
        /// URL, and the first failure wins.
        /// </summary>
        [Theory]
        [InlineData(false, "s", "t", "GP Connect is not enabled.")]
        [InlineData(true, "", "t", "GP Connect configurations are missing.")]
        [InlineData(true, "s", null, "Customer configurations are missing.")]
        public void GpConnectSettingNamesWhatIsMissing(bool enabled, string spineUrl, string tenantUrl, string message)
        {
            var setting = new GpConnectServiceSetting { IsEnabled = enabled, ServiceUrl = "s", SpineDirectoryServiceUrl = spineUrl, TenantUrl = tenantUrl };

            // StartsWith is used because the message may carry further text after the named
            // problem.
            Assert.StartsWith(message, ErrorOf(setting.Validate));
        }

        [Fact]
        public void EmailNeedsRegardingDisplayDataNotJustTheId()
        {
            // The regarding id is set but its display name and table name are not.
            var email = new Email { OwnerId = Owner, RegardingId = RecordId, EmailFromLookupId = Owner, StatusId = 1, Subject = "Hi" };

            Assert.Equal("Please provide non-empty string for Regarding Id Name.", ErrorOf(email.ValidateEmail));
            // Once StatusId is 0, that check is reported instead, so the status check runs before
            // the regarding name check.
            email.StatusId = 0;
            Assert.Equal("Please provide value greater than zero for Status Id.", ErrorOf(email.ValidateEmail));
        }

        [Fact]
        public void RecordInErrorRequestListsEveryMissingField()
        {
            // Problems are collected rather than thrown, one message per line in ErrorMessage.
            var request = new RecordInErrorRequest { ErrorManagementReasonId = Owner };

            Assert.False(request.IsValid());
            Assert.Equal(new[] { "Record Id not provided", "Business Object name not provided" },
                request.ErrorMessage.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            request.RecordId = RecordId;
            request.BusinessObjectName = "person";
            // Once both fields are set, the request is valid and ErrorMessage becomes an empty
            // string.
            Assert.True(request.IsValid());
            Assert.Equal(string.Empty, request.ErrorMessage);
        }

        #endregion
    }
}

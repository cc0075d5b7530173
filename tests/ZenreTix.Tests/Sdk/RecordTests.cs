/*
 * Tests the SDK's record type: typed reads, change tracking, formatting for a user's culture and
 * time zone, JSON in both directions, and export to the display-ready entity data collection. Most
 * tests build a fresh record through Patient, format it with the Tokyo setting and compare the
 * result against literal expectations. Tests share no mutable state apart from the thread culture,
 * which two tests swap and then restore in finally blocks. Many expected strings depend on en-GB
 * layout and a nine-hour offset, so changing either helper shifts assertions across the file.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using LorvoVia.Foundation.Enums;
using LorvoVia.Foundation.Helpers;
using LorvoVia.Foundation.SystemEntities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Extensions;
using TorroVo.Sdk.Helpers;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.ServiceResponse;
using TorroVo.Sdk.SystemEntities;
using Xunit;

namespace ZenreTix.Tests.Sdk
{
    public class RecordTests
    {
        /// <summary>
        /// Fixed ids let expected JSON and export rows be written as literals. Patient uses
        /// PatientId as the record Id and WardId as the lookup value.
        /// </summary>
        private static readonly Guid PatientId = Guid.Parse("3b241101-e2bb-4255-8caf-4136c566a962");
        private static readonly Guid WardId = Guid.Parse("9a9c1d1f-1b4e-4c3f-8a1e-5d2b6c7e8f90");

        /// <summary>
        /// An en-GB culture with a zone nine hours ahead of UTC and no daylight saving, so the
        /// stored 09:30 UTC shows as 18:30 on the same day in the expectations below.
        /// </summary>
        private static UserSetting Tokyo()
        {
            return new UserSetting { CultureName = "en-GB", TimeZoneId = "Asia/Tokyo" };
        }

        /// <summary>
        /// Holds one value of each kind the formatters branch on: text, bool, int, decimal,
        /// TimeSpan, a date-only DateTime, a UTC DateTime and a Guid. wardid and status carry
        /// display companions suffixed _cwname, and status also has a _cwcode. The tests expect
        /// those companions to supply display text rather than appear as fields of their own.
        /// </summary>
        private static BusinessData Patient()
        {
            // The second argument is the primary-key field name. PrimaryKeyName and the export's
            // PrimaryKeyFieldName both read it back as patientid.
            var record = new BusinessData("patient", "patientid");
            record.Id = PatientId;
            record["name"] = "Ann Lee";
            record["active"] = true;
            record["visits"] = 3;
            // The decimal literal keeps a scale of two. The currency test shows that this scale
            // decides whether the value prints as 12.50 or 12.
            record["fee"] = 12.50m;
            record["slot"] = new TimeSpan(9, 30, 0);
            record["dob"] = new DateTime(1980, 5, 1);
            // Kind is Utc. Display forms add Tokyo's nine hours (09:30 becomes 18:30), while the
            // external API JSON keeps it as 09:30 with a Z.
            record["admittedon"] = new DateTime(2024, 3, 1, 9, 30, 0, DateTimeKind.Utc);
            record["wardid"] = WardId;
            record["wardid_cwname"] = "Ward B";
            record["status"] = 2;
            record["status_cwname"] = "Admitted";
            record["status_cwcode"] = "ADM";
            return record;
        }

        /// <summary>
        /// Builds the name-to-field-type map taken by FixValueTypes, ToBusinessDataJson, the
        /// response JSON and the export. An empty call gives an empty map, used where a test
        /// declares no types.
        /// </summary>
        private static NameValueDictionary<BusinessObjectFieldType> Types(params (string Name, BusinessObjectFieldType Type)[] types)
        {
            var result = new NameValueDictionary<BusinessObjectFieldType>();
            types.ToList().ForEach(t => result[t.Name] = t.Type);
            return result;
        }

        #region typed access, change tracking, formatting

        [Fact]
        public void RecordValuesAreTypedTrackedAndFormattedForTheUser()
        {
            var setting = Tokyo();
            var record = Patient();
            // Starts tracking from a clean slate, so GetChangedFields reports only the edits that
            // follow.
            record.ResetChangedFlag(false);
            // Recording 3 as the old value and then writing 4 makes visits a change with a known
            // previous value: IsValueEqual is false and GetPreviousFieldValue returns 3.
            record.SetOldValue("visits", 3);
            record["visits"] = 4;
            // Passes the previous value explicitly. The assertions show that value can be read
            // back, yet name is not listed as changed, unlike visits set through the indexer.
            record.SetFieldValue("name", "Ann Smith", "Ann Lee");

            Assert.Equal(new[] { "visits" }, record.GetChangedFields(false));
            Assert.False(record.IsValueEqual("visits"));
            Assert.Equal(3, record.GetPreviousFieldValue<int>("visits"));
            Assert.Equal("Ann Lee", record.GetPreviousFieldValue<string>("name"));
            // Field names match without regard to case, so VISITS finds visits. Reading a text
            // value as int yields 0 rather than throwing.
            Assert.Equal(4, record.GetFieldValue<int>("VISITS"));
            Assert.Equal(0, record.GetFieldValue<int>("name"));
            Assert.Equal(WardId, record.GetGuidValue("wardid"));

            // For lookup and option-set fields the formatted value is the _cwname companion text,
            // not the Guid or the number.
            Assert.Equal("Ward B", record.GetFormattedValueByDataType("wardid", setting));
            Assert.Equal("Admitted", record.GetFormattedValueByDataType("status", setting));
            // 09:30 UTC plus Tokyo's nine hours gives 18:30, written in en-GB day/month order.
            Assert.Equal("01/03/2024 18:30:00", record.GetFormattedValueByDataType("admittedon", setting));
            Assert.Equal("01/05/1980", record.GetFormattedValueByDataType("dob", setting));
            // Without a declared type a decimal formats as a plain number. Passing Money on the
            // next line adds the culture's pound sign.
            Assert.Equal("12.50", record.GetFormattedValueByDataType("fee", setting));
            Assert.Equal("£12.50", record.GetFormattedValue("fee", setting, BusinessObjectFieldType.Money));
            Assert.Equal("Yes", record.GetFormattedValue("active", setting, BusinessObjectFieldType.Boolean));
            Assert.Equal("09:30", record.GetFormattedValue("slot", setting, BusinessObjectFieldType.Time));
            // The trailing true switches to a year-first sortable layout that is still in the
            // user's zone.
            Assert.Equal("2024-03-01 18:30:00", record.GetFormattedValue("admittedon", BusinessObjectFieldType.DateTime, setting, true));
            // GetAsStringValue writes ISO-style text in the user's zone: a T separator for
            // date-times, a bare date for date-only values and lowercase true for booleans. With
            // the Lookup type it yields the Guid text.
            Assert.Equal("2024-03-01T18:30:00", record.GetAsStringValue("admittedon", setting));
            Assert.Equal("1980-05-01", record.GetAsStringValue("dob", setting));
            Assert.Equal("true", record.GetAsStringValue("active", setting));
            Assert.Equal(WardId.ToString(), record.GetAsStringValue("wardid", setting, BusinessObjectFieldType.Lookup));

            // The user's culture, not the thread's, gives the separators.
            var thread = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE writes dates with dots. The slashes expected below therefore show that
            // FormatDate and FormatDateTime take their separators from the setting's culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("de-DE");
            try
            {
                Assert.Equal("01/05/1980", setting.FormatDate(new DateTime(1980, 5, 1)));
                Assert.Equal("01/05/1980 09:30:00", setting.FormatDateTime(new DateTime(1980, 5, 1, 9, 30, 0)));
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = thread; }
        }

        /// <summary>
        /// The two flags decide which key, audit and companion fields appear. The key patientid and
        /// createdon/createdby appear only in created mode. modifiedon drops out when record
        /// properties are excluded. name_cwname never appears in any case.
        /// </summary>
        [Theory]
        [InlineData(true, true, "patientid,name,createdon,createdby")]
        [InlineData(true, false, "patientid,name,createdon,createdby,modifiedon")]
        [InlineData(false, true, "name")]
        [InlineData(false, false, "name,modifiedon")]
        public void ChangedFieldsLeaveOutKeysAuditFieldsAndDisplayCompanions(bool createdMode, bool excludeRecordProperties, string expected)
        {
            var record = new BusinessData("patient", "patientid");
            record.Id = PatientId;
            record["name"] = "Ann";
            record["name_cwname"] = "Ann";
            record["createdon"] = DateTime.UtcNow;
            record["createdby"] = Guid.NewGuid();
            record["modifiedon"] = DateTime.UtcNow;
            record["ward"] = "B";
            // Clears the flag that the indexer set on ward, so ward is missing from every expected
            // list.
            record.SetChanged("ward", false);

            // Assert.Equal compares the sequences in order, so the result must follow the order in
            // which the fields were set.
            Assert.Equal(expected.Split(','), record.GetChangedFields(createdMode, excludeRecordProperties));
        }

        [Fact]
        public void FieldsCountAsChangedUntilTrackingSaysOtherwise()
        {
            // FieldCollection is assigned directly, bypassing the indexer. Such fields still count
            // as changed until ResetChangedFlag, while a name that is not present never does.
            var untracked = new BusinessData("patient", "patientid") { FieldCollection = new NameValueDictionary<object> { ["name"] = "Ann" } };
            Assert.True(untracked.HasChanged("name"));
            Assert.False(untracked.HasChanged("missing"));

            untracked.ResetChangedFlag(false);
            Assert.False(untracked.HasChanged("name"));
            // Adding a multi-select value after the reset flags that field again, and
            // SetChangedMultiSelect is the setter that clears it.
            untracked.AddMultiSelectOptionSetValue("allergies", 0, null);
            Assert.True(untracked.HasChanged("allergies"));
            untracked.SetChangedMultiSelect("allergies", false);
            Assert.False(untracked.HasChanged("allergies"));

            // A removed field reports unchanged, just as a missing one does.
            untracked.RemoveField("name");
            Assert.False(untracked.HasChanged("name"));
        }

        /// <summary>
        /// Cases for the loose comparison. Null and empty string match. A Guid matches its text in
        /// either case and either order. DateTimes match when they differ only below the second
        /// (100 ms against 900 ms), but not when a second apart. Double 1.5 matches decimal 1.5,
        /// and TimeSpans match by duration. Boxed int 5 and long 5 do not match.
        /// </summary>
        public static IEnumerable<object[]> EqualityCases()
        {
            // The Guid is new on each run, since the cases hold for any value.
            var guid = Guid.NewGuid();
            yield return new object[] { null, "", true };
            yield return new object[] { "", null, true };
            yield return new object[] { "x", null, false };
            yield return new object[] { guid.ToString().ToUpper(), guid, true };
            yield return new object[] { guid, guid.ToString(), true };
            yield return new object[] { new DateTime(2024, 1, 1, 10, 0, 0, 100), new DateTime(2024, 1, 1, 10, 0, 0, 900), true };
            yield return new object[] { new DateTime(2024, 1, 1, 10, 0, 0), new DateTime(2024, 1, 1, 10, 0, 1), false };
            yield return new object[] { 1.5, 1.5m, true };
            yield return new object[] { 5, 5L, false };
            yield return new object[] { 5L, 5L, true };
            yield return new object[] { TimeSpan.FromMinutes(90), new TimeSpan(1, 30, 0), true };
        }

        [Theory]
        [MemberData(nameof(EqualityCases))]
        public void ValuesCompareLooselyByTheirType(object value1, object value2, bool equal)
        {
            Assert.Equal(equal, TypeHelper.IsEqualTo(value1, value2));
        }

        /// <summary>
        /// Each case gives the field type, the value handed to SetValue, and the exact value
        /// expected in storage. WholeNumber narrows long and decimal to int. DateTime and Unknown
        /// stamp the same clock time as Utc, whatever Kind came in (14:00 Local is stored as 14:00
        /// Utc). DateOnly stores the value as given.
        /// </summary>
        public static IEnumerable<object[]> StoredTypeCases()
        {
            yield return new object[] { BusinessObjectFieldType.WholeNumber, 5L, 5 };
            yield return new object[] { BusinessObjectFieldType.WholeNumber, 5m, 5 };
            yield return new object[] { BusinessObjectFieldType.DateTime, new DateTime(2024, 1, 1, 14, 0, 0, DateTimeKind.Local), new DateTime(2024, 1, 1, 14, 0, 0, DateTimeKind.Utc) };
            yield return new object[] { BusinessObjectFieldType.Unknown, new DateTime(2024, 1, 1, 14, 0, 0), new DateTime(2024, 1, 1, 14, 0, 0, DateTimeKind.Utc) };
            yield return new object[] { BusinessObjectFieldType.DateOnly, new DateTime(2024, 1, 1), new DateTime(2024, 1, 1) };
        }

        [Theory]
        [MemberData(nameof(StoredTypeCases))]
        public void SetValueStoresWholeNumbersAsIntAndDateTimesAsUtc(BusinessObjectFieldType type, object value, object stored)
        {
            var record = new BusinessData("patient", "patientid");
            // The value is stored under Field and read back as field, so the key is matched
            // without regard to case.
            record.SetValue("Field", value, type);

            Assert.Equal(stored, record["field"]);
            // The runtime type is checked too, so an int expected where a long was stored cannot
            // pass by conversion.
            Assert.Equal(stored.GetType(), record["field"].GetType());
            // DateTime equality compares ticks and ignores Kind, so Kind is asserted separately.
            if (stored is DateTime date)
            {
                Assert.Equal(date.Kind, ((DateTime)record["field"]).Kind);
            }
        }

        /// <summary>
        /// Text becomes the declared type when it parses: true becomes a bool, a Guid string a
        /// Guid, 7 an int and 09:30 a TimeSpan. Date text that cannot parse stays the original
        /// string, while money text that cannot parse becomes 0.
        /// </summary>
        public static IEnumerable<object[]> FixedTypeCases()
        {
            yield return new object[] { BusinessObjectFieldType.Boolean, "true", true };
            yield return new object[] { BusinessObjectFieldType.DateTime, "2024-03-01", new DateTime(2024, 3, 1) };
            yield return new object[] { BusinessObjectFieldType.DateTime, "not a date", "not a date" };
            yield return new object[] { BusinessObjectFieldType.Money, "n/a", 0m };
            yield return new object[] { BusinessObjectFieldType.Lookup, WardId.ToString(), WardId };
            yield return new object[] { BusinessObjectFieldType.OptionSet, "7", 7 };
            yield return new object[] { BusinessObjectFieldType.Time, "09:30", new TimeSpan(9, 30, 0) };
        }

        [Theory]
        [MemberData(nameof(FixedTypeCases))]
        public void FixValueTypesConvertsTextToTheFieldTypeOrKeepsIt(BusinessObjectFieldType type, object value, object expected)
        {
            var record = new BusinessData("patient", "patientid") { ["f"] = value };
            // absent is declared in the types but not set on the record, and the test expects
            // FixValueTypes not to add it.
            record.FixValueTypes(Types(("f", type), ("absent", BusinessObjectFieldType.Boolean)));

            Assert.Equal(expected, record["f"]);
            Assert.False(record.Contains("absent"));
        }

        [Fact]
        public void ClonesStartAsNewRecordsAndTypedViewsShareTheValues()
        {
            var record = Patient();
            record["createdon"] = DateTime.UtcNow;

            // The clone drops the Id, the createdon audit field and the excluded fee. It keeps the
            // other values and flags them as changed.
            var clone = record.Clone<BusinessData>(new[] { "fee" });
            Assert.Null(clone.Id);
            Assert.False(clone.Contains("createdon"));
            Assert.False(clone.Contains("fee"));
            Assert.Equal("Ann Lee", clone["name"]);
            Assert.True(clone.HasChanged("name"));

            // ToBusinessData gives a typed view over the same values, so setting Name writes the
            // record's name field. Asking for BusinessData itself returns the very same instance.
            var typed = record.ToBusinessData<ScheduledJobSettings>();
            typed.Name = "Changed";
            Assert.Equal("Changed", record["name"]);
            Assert.Same(record, record.ToBusinessData<BusinessData>());
        }

        /// <summary>
        /// A null precision keeps the decimal's own scale, so 12.50 keeps two places and 12 keeps
        /// none. A forced precision of 2 pads 12.5 to 12.50.
        /// </summary>
        [Theory]
        [InlineData("12.50", null, "£12.50")]
        [InlineData("12", null, "£12")]
        [InlineData("12.5", 2, "£12.50")]
        public void CurrencyKeepsTheValuesOwnPrecisionUnlessForced(string value, int? precision, string expected)
        {
            // decimal.Parse keeps trailing zeros, so the scale of each text case reaches
            // FormatCurrency unchanged.
            Assert.Equal(expected, Tokyo().FormatCurrency(decimal.Parse(value, CultureInfo.InvariantCulture), precision));
        }

        [Fact]
        public void LocalTimesInTheSpringGapMoveAnHourOnBeforeConvertingToUtc()
        {
            var london = new UserSetting { CultureName = "en-GB", TimeZoneId = "Europe/London" };

            // London clocks jump from 01:00 to 02:00 on this night, so 01:30 does not exist. Moved
            // on an hour it is 02:30 summer time, which is 01:30 UTC.
            Assert.Equal(new DateTime(2024, 3, 31, 1, 30, 0), london.ConvertTimeToUtc(new DateTime(2024, 3, 31, 1, 30, 0)));
            // In summer, 10:00 London time is 09:00 UTC, and the next line checks the result
            // carries Kind Utc.
            Assert.Equal(new DateTime(2024, 7, 1, 9, 0, 0), london.ConvertTimeToUtc(new DateTime(2024, 7, 1, 10, 0, 0)));
            Assert.Equal(DateTimeKind.Utc, london.ConvertTimeToUtc(new DateTime(2024, 7, 1, 10, 0, 0)).Value.Kind);
            // A null input gives null back rather than throwing.
            Assert.Null(london.ConvertTimeFromUtc(null));
        }

        #endregion

        #region record JSON

        [Fact]
        public void RecordJsonIsWrittenAndReadBackWithTypesFromTheFieldMetadata()
        {
            var json = Patient().ToJsonString();
            var metadata = new NameValueDictionary<IDataQueryBusinessObjectField>
            {
                ["patientid"] = new BusinessObjectField { BusinessObjectFieldType = BusinessObjectFieldType.UniqueIdentifier },
                ["wardid"] = new BusinessObjectField { BusinessObjectFieldType = BusinessObjectFieldType.Lookup },
                ["visits"] = new BusinessObjectField { BusinessObjectFieldType = BusinessObjectFieldType.WholeNumber },
                ["slot"] = new BusinessObjectField { BusinessObjectFieldType = BusinessObjectFieldType.Time },
                ["status_cwcode"] = new BusinessObjectField { BusinessObjectFieldType = BusinessObjectFieldType.WholeNumber },
            };
            var asked = new List<string>();
            // The fake's handler records the first argument of each call and returns the metadata,
            // so the test can check which object the reader asked about.
            var fieldManager = CallerFake<IBusinessObjectFieldManager>.Of((method, args) =>
            {
                asked.Add((string)args[0]);
                return metadata;
            });

            var back = BusinessData.FromJsonString(json, fieldManager);

            // Exactly one metadata request, for the patient object, is expected.
            Assert.Equal(new[] { "patient" }, asked);
            Assert.Equal("patientid", back.PrimaryKeyName);
            Assert.Equal(PatientId, back.Id);
            // Metadata restores the Guid, int and TimeSpan types. Without metadata, numbers come
            // back as JSON gives them: status as long 2 and fee as double 12.5.
            Assert.Equal(WardId, back["wardid"]);
            Assert.Equal(3, back["visits"]);
            Assert.Equal(new TimeSpan(9, 30, 0), back["slot"]);
            Assert.Equal(new DateTime(2024, 3, 1, 9, 30, 0, DateTimeKind.Utc), back["admittedon"]);
            // Unparsable text and fields the metadata lacks keep their JSON types.
            Assert.Equal("ADM", back["status_cwcode"]);
            Assert.Equal(2L, back["status"]);
            Assert.Equal(12.5, back["fee"]);
        }

        [Fact]
        public void RecordsAreWrittenForTheExternalApiWithReferencesAsObjects()
        {
            // The extra fields add an owner, a file with a size companion, a business-unit id and
            // a null encrypted note. Together they show which fields become reference objects and
            // which are left out.
            var record = Patient();
            var ownerId = Guid.NewGuid();
            var photoId = Guid.NewGuid();
            record["ownerid"] = ownerId;
            record["ownerid_cwname"] = "Ward team";
            record["photo"] = photoId;
            record["photo_cwname"] = "scan.png";
            record["photo_cwfsize"] = 2048;
            record["owningbusinessunitid"] = Guid.NewGuid();
            record["note"] = null;
            // The query field alias WARDID_CWNAME names the ward object, and that name reappears
            // as the type of the wardid reference.
            var response = new BusinessDataCollectionResponse
            {
                HasMoreRecords = true,
                BusinessDataCollection = new List<BusinessData> { record },
                QueryFields = new List<FieldTableAlias> { new FieldTableAlias { FieldAlias = "WARDID_CWNAME", BusinessObjectName = "ward" } },
                FieldTypes = Types(("patientid", BusinessObjectFieldType.UniqueIdentifier), ("name", BusinessObjectFieldType.SingleLineText), ("active", BusinessObjectFieldType.Boolean),
                    ("dob", BusinessObjectFieldType.DateOnly), ("admittedon", BusinessObjectFieldType.DateTime), ("fee", BusinessObjectFieldType.Money), ("wardid", BusinessObjectFieldType.Lookup),
                    ("status", BusinessObjectFieldType.OptionSet), ("ownerid", BusinessObjectFieldType.Owner), ("photo", BusinessObjectFieldType.File),
                    ("owningbusinessunitid", BusinessObjectFieldType.Lookup), ("note", BusinessObjectFieldType.Encrypted), ("wardid_cwname", BusinessObjectFieldType.SingleLineText)),
            };

            // The true argument gives external-API output. Values are strings, references become
            // objects with id and name, date-times stay in UTC with a Z, and the key is written as
            // id.
            var json = response.ToJson(Tokyo(), true);

            // Expected output omits owningbusinessunitid, the null note, visits and slot (which
            // have no declared type) and every _cw companion. It lists properties by name after
            // id. The file size 2048 is shown as 2 KB.
            var expected = new JObject
            {
                ["hasMoreRecords"] = "true",
                ["data"] = new JArray(new JObject
                {
                    ["id"] = PatientId.ToString(),
                    ["active"] = "true",
                    ["admittedon"] = "2024-03-01T09:30:00Z",
                    ["dob"] = "1980-05-01",
                    ["fee"] = "£12.50",
                    ["name"] = "Ann Lee",
                    ["ownerid"] = new JObject { ["id"] = ownerId.ToString(), ["name"] = "Ward team", ["type"] = "team" },
                    ["photo"] = new JObject { ["id"] = photoId.ToString(), ["name"] = "scan.png", ["size"] = "2 KB", ["uri"] = "/api/files/download-url/patient/" + photoId },
                    ["status"] = new JObject { ["id"] = "2", ["name"] = "Admitted", ["code"] = "ADM" },
                    ["wardid"] = new JObject { ["id"] = WardId.ToString(), ["name"] = "Ward B", ["type"] = "ward" },
                }),
            };
            // Comparing the text forms also fixes the property order.
            Assert.Equal(expected.ToString(), json.ToString());
        }

        [Fact]
        public void JsonObjectsFillARecordWithTextReferencesAndNulls()
        {
            var record = new BusinessData("patient", "patientid");
            record.FromJObject(JObject.Parse("{\"id\":\"" + PatientId + "\",\"name\":\"Ann\",\"visits\":3,\"note\":\"\",\"wardid\":{\"id\":\"" + WardId + "\",\"type\":\"ward\"},\"tags\":[1,2]}"));

            Assert.Equal(PatientId, record.Id);
            Assert.Equal("Ann", record["name"]);
            // JSON values arrive as text: the number 3 becomes the string 3. The empty note
            // becomes a null that is still present. The reference object gives its id text plus a
            // wardidtablename field from its type, and the array is dropped.
            Assert.Equal("3", record["visits"]);
            Assert.True(record.Contains("note"));
            Assert.Null(record["note"]);
            Assert.Equal(WardId.ToString(), record["wardid"]);
            Assert.Equal("ward", record["wardidtablename"]);
            Assert.False(record.Contains("tags"));
            // Fields filled from JSON count as changed.
            Assert.True(record.HasChanged("name"));
        }

        [Fact]
        public void RecordJsonForTheFormFormatsDatesNumbersAndTimesForTheUser()
        {
            var record = Patient();
            record["note"] = null;

            // Without the API flag the JSON is shaped for a form. Id comes first, date-times are
            // shown in the user's zone in en-GB layout, numbers and times are text, and null
            // becomes an empty string.
            var json = record.ToJson(Tokyo());

            Assert.Equal("id", json.Properties().First().Name);
            Assert.Equal(PatientId, json["id"].ToObject<Guid>());
            Assert.Equal("01/03/2024 18:30:00", (string)json["admittedon"]);
            Assert.Equal("12.50", (string)json["fee"]);
            Assert.Equal("09:30", (string)json["slot"]);
            Assert.Equal("3", (string)json["visits"]);
            Assert.Equal("", (string)json["note"]);
            // With a Money type, the field entry keeps the raw decimal as Value and the currency
            // text as DisplayValue.
            var data = record.ToBusinessDataJson(Tokyo(), Types(("fee", BusinessObjectFieldType.Money)));
            Assert.Equal(new object[] { 12.50m, "£12.50" }, data.Fields.Where(f => f.FieldName == "fee").Select(f => new object[] { f.Value, f.DisplayValue }).Single());
        }

        #endregion

        #region export to EntityData, EntityData records

        [Fact]
        public void RecordsAreExportedAsDisplayReadyEntityData()
        {
            // This record has no Id yet still exports, and its row's Id reads as Guid.Empty.
            var second = new BusinessData("patient", "patientid") { ["name"] = "Bo" };
            var types = Types(("dob", BusinessObjectFieldType.DATE), ("admittedon", BusinessObjectFieldType.DateTime), ("fee", BusinessObjectFieldType.Money), ("wardid", BusinessObjectFieldType.Lookup), ("name", BusinessObjectFieldType.SingleLineText));

            var collection = EntityDataCollectionHelper.ToEntityDataCollection(Tokyo(), new List<BusinessData> { Patient(), second }, "patient", types);

            Assert.Equal("patient", collection.EntityLogicalName);
            Assert.Equal(Guid.Empty, collection[1].Id);
            var patient = collection[0];
            Assert.Equal(new object[] { PatientId, "patient", "patientid" }, new object[] { patient.Id, patient.BusinessObjectName, patient.PrimaryKeyFieldName });
            // Companion fields are folded into the NameValue of their base field instead of being
            // exported as rows.
            Assert.DoesNotContain(patient.AttributeDataList, a => a.Name.EndsWith("_cwname") || a.Name.EndsWith("_cwcode"));
            // Joins type, value and display name with bars. An empty NameValue leaves a trailing
            // bar, as in the date rows.
            string Row(string name) { var a = patient[name]; return string.Join("|", a.AttributeType, a.Value, a.NameValue); }
            // Values are display text in the user's culture and zone. NameValue holds Yes for
            // booleans, the currency text for money and the _cwname text for the option set and
            // the lookup. The undeclared status exports as Integer and the lookup as ID.
            Assert.Equal("Boolean|True|Yes", Row("active"));
            Assert.Equal("Date|01/05/1980|", Row("dob"));
            Assert.Equal("DateTime|01/03/2024 18:30:00|", Row("admittedon"));
            Assert.Equal("Time|09:30|", Row("slot"));
            Assert.Equal("Money|12.50|£12.50", Row("fee"));
            Assert.Equal("Integer|2|Admitted", Row("status"));
            Assert.Equal("ID|" + WardId + "|Ward B", Row("wardid"));
            Assert.Equal("Text|Ann Lee|", Row("name"));
            // The declared field type is kept on the attribute next to its display type.
            Assert.Equal(BusinessObjectFieldType.Lookup, patient["wardid"].FieldType);
        }

        [Fact]
        public void ExportLeavesOutAuditFieldsIgnoredColumnsAndRecordsWithoutId()
        {
            var record = Patient();
            record["createdon"] = DateTime.UtcNow;
            record["ModifiedBy"] = Guid.NewGuid();
            record["owningbusinessunitid"] = Guid.NewGuid();

            // FEE in capitals still excludes fee, so the ignore list matches without regard to
            // case. Team-based ownership drops owningbusinessunitid, while business-unit ownership
            // keeps it.
            var teamBased = record.ToEntityData(new List<string> { "FEE" }, Tokyo(), Types(), OwnershipType.TeamBased);
            var unitBased = record.ToEntityData(new List<string>(), Tokyo(), Types(), OwnershipType.BusinessUnitBased);

            // The audit fields createdon and ModifiedBy appear in neither export, and the rest
            // follow the record's insertion order.
            Assert.Equal(new[] { "patientid", "name", "active", "visits", "slot", "dob", "admittedon", "wardid", "status" }, teamBased.AttributeDataList.Select(a => a.Name));
            Assert.Equal(new[] { "fee", "owningbusinessunitid" }, unitBased.AttributeDataList.Select(a => a.Name).Except(teamBased.AttributeDataList.Select(a => a.Name)));
            // A record without an Id gives null here, whereas the collection export keeps such a
            // record with an empty Id.
            Assert.Null(new BusinessData("patient", "patientid") { ["name"] = "x" }.ToEntityData(new List<string>(), Tokyo(), Types(), OwnershipType.None));
        }

        [Fact]
        public void EntityDataRoundTripsThroughJsonAndXmlAndReadsTypedValues()
        {
            var exported = EntityDataCollectionHelper.ToEntityDataCollection(Tokyo(), new List<BusinessData> { Patient() }, "patient", Types(("wardid", BusinessObjectFieldType.Lookup)));
            // A multi-valued text attribute is added by hand, to check that ValueCollection
            // survives both round trips.
            exported[0].AttributeDataList.Add(new AttributeData { Name = "tags", AttributeType = AttributeType.Text, ValueCollection = new List<string> { "a", "b" } });

            var json = JsonConvert.SerializeObject(exported);
            // The serialized form is pinned by its opening text, so renaming or reordering
            // serialized members makes this fail.
            Assert.StartsWith("{\"a\":\"patient\",\"b\":[{\"a\":\"" + PatientId + "\",\"b\":\"patient\",\"c\":\"patientid\",\"d\":[", json);
            // Every check below runs against both the Newtonsoft copy and the Serializer copy, so
            // both formats must carry the same data.
            foreach (var copy in new[] { JsonConvert.DeserializeObject<EntityDataCollection>(json), Serializer.Deserialize<EntityDataCollection>(Serializer.Serialize(exported)) })
            {
                Assert.Equal(1, copy.Count);
                Assert.True(copy.Contains(PatientId));
                var patient = copy[0];
                // Attribute lookup ignores case: WARDID, WardId and wardid all find the same
                // attribute.
                Assert.True(patient.Contains("WARDID"));
                Assert.Equal(WardId, patient["WardId"].GuidValue);
                Assert.Equal("Ward B", patient.GetByKey("wardid").NameValue);
                Assert.True(patient["active"].BooleanValue);
                Assert.Equal(3, patient["visits"].IntValue);
                Assert.Equal(2, patient["status"].OptionSetValue);
                Assert.Equal(12.50m, patient["fee"].DecimalValue);
                // Exported date-times are user-zone text, so parsing with en-GB gives Tokyo's
                // 18:30 rather than the stored 09:30 UTC.
                Assert.Equal(new DateTime(2024, 3, 1, 18, 30, 0), patient["admittedon"].DateTimeValue(CultureInfo.GetCultureInfo("en-GB")));
                Assert.Equal(new[] { "a", "b" }, patient["tags"].ValueCollection);
                // Typed readers on a multi-valued attribute give null or false instead of
                // throwing, and an unknown name gives null.
                Assert.Null(patient["tags"].IntValue);
                Assert.False(patient["tags"].BooleanValue);
                Assert.Null(patient["missing"]);
            }

            // A comma-decimal thread culture changes neither the exported decimal text nor the number read back.
            var thread = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // A culture-sensitive ToString under de-DE would write 12,50. The expected 12.50
                // shows the export formats decimals independently of the thread.
                var fee = EntityDataCollectionHelper.ToEntityDataCollection(Tokyo(), new List<BusinessData> { Patient() }, "patient", Types())[0]["fee"];
                Assert.Equal("12.50", fee.Value);
                Assert.Equal(12.50m, fee.DecimalValue);
            }
            finally
            {
                // Restoring in finally keeps a failed assertion from leaving this thread on de-DE
                // for later tests.
                System.Threading.Thread.CurrentThread.CurrentCulture = thread;
            }
        }

        #endregion
    }
}

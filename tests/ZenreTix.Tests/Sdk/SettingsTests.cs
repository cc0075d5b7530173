/*
 * Checks scheduled-job, setting and product bookkeeping logic of the SDK. Next-run dates come from
 * the job's non-public GetNextRunDate, called through reflection with a fake user clock set to
 * Monday 11 March 2024, 09:31, one hour ahead of UTC. Every expected time is therefore a local
 * time shifted back an hour. The rest covers typed reads of plain and AES-encrypted settings,
 * report URL tokens, small helper lookups, change-set merging and per-type component caching, and
 * version parsing and comparison.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using LorvoVia.Foundation.Exceptions;
using TorroVo.Sdk.Enums;
using TorroVo.Sdk.Helpers;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.SystemEntities;
using Xunit;

namespace ZenreTix.Tests.Sdk
{
    public class SettingsTests
    {
        #region schedules

        /// <summary>
        /// 11 March 2024 is a Monday, the day the default clock reports as today.
        /// </summary>
        private static readonly DateTime Monday = new DateTime(2024, 3, 11);

        /// <summary>The user's clock: Monday 11 March 2024, 09:31, one hour ahead of UTC.</summary>
        private static readonly IUserSetting Clock = SqlTests.Fake<IUserSetting>.Of(
            ("GetCurrentDate", _ => Monday),
            ("GetCurrentDateTime", _ => Monday.AddHours(9).AddMinutes(31)),
            ("ConvertTimeToUtc", a => ((DateTime?)a[0])?.AddHours(-1)));

        /// <summary>
        /// Reflection reaches the non-public method, and the clock argument lets a test swap in a
        /// different day.
        /// </summary>
        private static DateTime? NextRun(ScheduledJob job, IUserSetting clock = null) =>
            (DateTime?)typeof(ScheduledJob).GetMethod("GetNextRunDate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(job, new object[] { clock ?? Clock });

        /// <summary>
        /// The last run goes in as local time through NextRunDate, and the computed next run comes
        /// back in UTC.
        /// </summary>
        private static ScheduledJob Job(SchedulePattern pattern, string days, int? every, string lastRun = "2024-03-11 09:30")
        {
            var job = new ScheduledJob { ScheduleSettingId = (int)pattern, NextRunDate = DateTime.Parse(lastRun, CultureInfo.InvariantCulture) };
            // One interval fills the day, week and minute fields alike, so a single argument
            // serves whichever pattern is chosen.
            job.RecurEveryDays = job.RecurEveryWeeks = job.EveryMinute = every;
            // Each listed day name is lowercased and used as the indexer key that ticks that day.
            foreach (var day in days.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                job[day.ToLowerInvariant()] = true;
            return job;
        }

        [Fact]
        public void AWeeklyJobRunsNextOnItsNextTickedDay()
        {
            // The last run is Monday 09:30, with Monday and Wednesday ticked and every week set.
            // The next ticked day is Wednesday 13 March, 09:30 local, which is 08:30 UTC.
            var job = Job(SchedulePattern.Weekly, "Monday Wednesday", 1);

            Assert.Equal(new DateTime(2024, 3, 13, 8, 30, 0), NextRun(job));
            // With no end date, Inactive is left unset.
            Assert.Null(job.Inactive);

            // Worked out on Sunday 17 March after that day's run, a fortnightly Monday job skips the week ahead.
            var sunday = SqlTests.Fake<IUserSetting>.Of(("GetCurrentDate", _ => Monday.AddDays(6)), ("ConvertTimeToUtc", a => ((DateTime?)a[0])?.AddHours(-1)));
            Assert.Equal(new DateTime(2024, 3, 25, 8, 30, 0), NextRun(Job(SchedulePattern.Weekly, "Monday", 2, "2024-03-17 09:30"), sunday));
        }

        /// <summary>
        /// Each case starts from a last run of Monday 11 March 09:30. Daily every 2 gives the 13th,
        /// and an unset interval counts as one day. The minute pattern adds 15 to the clock's
        /// 09:31, giving 09:46. Mondays every 2 weeks skip to the 25th. Saturday falls in the
        /// current week, so every 3 weeks gives the 16th. No ticked day gives Sunday the 17th, and
        /// an unknown pattern keeps the last run.
        /// </summary>
        [Theory]
        [InlineData(SchedulePattern.Daily, "", 2, "2024-03-13 09:30")]
        [InlineData(SchedulePattern.Daily, "", null, "2024-03-12 09:30")]
        [InlineData(SchedulePattern.EveryXMinute, "", 15, "2024-03-11 09:46")]
        [InlineData(SchedulePattern.Weekly, "Monday", 2, "2024-03-25 09:30")]
        [InlineData(SchedulePattern.Weekly, "Monday Saturday", 3, "2024-03-16 09:30")]
        [InlineData(SchedulePattern.Weekly, "", 1, "2024-03-17 09:30")]
        [InlineData(SchedulePattern.Unknown, "", 1, "2024-03-11 09:30")]
        public void TheNextRunFollowsThePatternFromTheLastRun(SchedulePattern pattern, string days, int? every, string local)
        {
            // The expected local time is moved back an hour to match the UTC result.
            Assert.Equal(DateTime.Parse(local, CultureInfo.InvariantCulture).AddHours(-1), NextRun(Job(pattern, days, every)));
        }

        [Fact]
        public void AMissedWeeklyRunCatchesUpToday()
        {
            // The last run is Wednesday 6 March, fortnightly on Mondays. The run is overdue, so it
            // is set for today at 09:30 local, 08:30 UTC, rather than a later Monday.
            Assert.Equal(Monday.AddHours(8).AddMinutes(30), NextRun(Job(SchedulePattern.Weekly, "Monday", 2, lastRun: "2024-03-06 09:30")));
        }

        [Fact]
        public void AJobWhoseNextRunPassesItsEndDateIsMadeInactive()
        {
            var job = Job(SchedulePattern.Daily, "", 1);
            // The daily next run, 12 March 08:30 UTC, lies past the 12 March end date. The date is
            // still returned, and the job is marked inactive.
            job.EndDate = new DateTime(2024, 3, 12);

            Assert.Equal(new DateTime(2024, 3, 12, 8, 30, 0), NextRun(job));
            Assert.True(job.Inactive);
        }

        #endregion

        #region typed settings and small lookups

        /// <summary>Cipher text as Encryptor.Decrypt reads it: Base64 of the IV and the AES-CBC cipher text.</summary>
        private static string Encrypt(string text)
        {
            // The key is read as Base64 from the Encryption.Key app setting. Aes.Create supplies a
            // fresh random IV for each call.
            using (var aes = Aes.Create())
            {
                aes.Key = Convert.FromBase64String(ConfigurationManager.AppSettings["Encryption.Key"]);
                using (var encryptor = aes.CreateEncryptor())
                {
                    var plain = Encoding.UTF8.GetBytes(text);
                    // The IV comes first, then the cipher text, joined into one Base64 string.
                    return Convert.ToBase64String(aes.IV.Concat(encryptor.TransformFinalBlock(plain, 0, plain.Length)).ToArray());
                }
            }
        }

        [Fact]
        public void EncryptedSettingsAreReadDecryptedAndTyped()
        {
            // The encrypted value wins over the plain SettingValue of "7" and is converted to the
            // requested type.
            var system = new SystemSetting { Name = "MaxUsers", IsEncrypted = true, EncryptedValue = Encrypt("42"), SettingValue = "7" };
            // The non-ASCII text checks that decryption reads UTF-8.
            var website = new WebsiteSetting { Name = "Secret", IsEncrypted = true, EncryptedValue = Encrypt("Grüße & more") };

            Assert.Equal(42, system.GetValue<int>());
            Assert.Equal("42", system.GetValue<string>());
            Assert.Equal("Grüße & more", website.GetValue<string>());
        }

        [Fact]
        public void PlainSettingsAreTypedFromInvariantText()
        {
            // Plain text is read with invariant culture, so "12.5" is a decimal. Enums are matched
            // by name, and a date can be read into a nullable type.
            Assert.Equal(12.5m, new SystemSetting { SettingValue = "12.5" }.GetValue<decimal>());
            Assert.Equal(new DateTime(2024, 1, 31), new WebsiteSetting { SettingValue = "2024-01-31", IsEncrypted = false }.GetValue<DateTime?>());
            Assert.Equal(SchedulePattern.Weekly, new WebsiteSetting { SettingValue = "Weekly" }.GetValue<SchedulePattern>());
            Assert.True(new SystemSetting { SettingValue = "true" }.GetValue<bool>());
            // Missing text yields the type's default. An encrypted setting with no cipher text
            // yields null and ignores its SettingValue. An empty string yields null for a nullable
            // type.
            Assert.Equal(0, new SystemSetting().GetValue<int>());
            Assert.Null(new WebsiteSetting { IsEncrypted = true, SettingValue = "ignored" }.GetValue<string>());
            Assert.Null(new SystemSetting { SettingValue = "" }.GetValue<int?>());
        }

        /// <summary>
        /// The user token is filled only when user information may be passed. Record id and type
        /// are filled only when record parameters may be passed and a record id is given, and any
        /// other token keeps its $$ placeholder.
        /// </summary>
        [Theory]
        [InlineData(true, true, true, "case", "u=USER&id=ID&t=case")]
        [InlineData(false, true, true, "case", "u=$$UserId$$&id=ID&t=case")]
        [InlineData(true, false, true, "case", "u=USER&id=$$RecordId$$&t=$$RecordType$$")]
        [InlineData(true, true, false, "", "u=USER&id=$$RecordId$$&t=$$RecordType$$")]
        public void AReportLinkFillsOnlyTheTokensItMayPass(bool passUser, bool passRecord, bool hasRecord, string recordType, string query)
        {
            Guid user = Guid.NewGuid(), record = Guid.NewGuid();
            var report = new Report { ReportURL = "https://reports/run?u=$$UserId$$&id=$$RecordId$$&t=$$RecordType$$", PassUserInformation = passUser, PassRecordParameters = passRecord };

            var url = report.GetUrl(user, hasRecord ? record : (Guid?)null, recordType);

            // Replace is case-sensitive, so swapping "USER" and "ID" in the expected query leaves
            // the "Id" inside placeholders and the lowercase "id=" untouched.
            Assert.Equal("https://reports/run?" + query.Replace("USER", user.ToString()).Replace("ID", record.ToString()), url);
        }

        [Theory]
        [InlineData(ResourceFileType.StyleSheet, ".css")]
        [InlineData(ResourceFileType.JPGImage, ".jpg,.jpeg")]
        [InlineData(ResourceFileType.HTMLFile, ".htm,.html")]
        [InlineData(ResourceFileType.XLSX, ".xlsx")]
        [InlineData(ResourceFileType.Unknown, "")]
        public void ResourceFilesAllowTheirTypesExtensions(ResourceFileType type, string extensions)
        {
            // Allowed extensions come as one comma-separated string, which is empty for an unknown
            // type.
            Assert.Equal(extensions, FileValidationHelper.GetResourceFileExtension((int)type));
        }

        [Theory]
        [InlineData(DataFormType.TorroVoMobile, ViewForType.TorroVoMobile)]
        [InlineData(DataFormType.TorroVoPortal, ViewForType.TorroVoPortal)]
        [InlineData(DataFormType.TorroVoWeb, ViewForType.TorroVoWeb)]
        public void FormsAreViewedForTheirOwnClient(DataFormType form, ViewForType view)
        {
            Assert.Equal(view, FormTypeHelper.ToViewForType(form));
        }

        [Fact]
        public void MapDistancesAreMilesAndRequestsGoInChunks()
        {
            // Kilometres convert at about 0.621 miles each and round to two places, so 10 km gives
            // 6.21 and 1 km gives 0.62.
            Assert.Equal(6.21, MapsHelper.ConvertKmsToMiles(10));
            Assert.Equal(0.62, MapsHelper.ConvertKmsToMiles(1));
            // Chunks keep their order and the last one holds the remainder. Five items in twos
            // give chunks of 2, 2 and 1, and no items give no chunks.
            Assert.Equal(new List<List<int>> { new List<int> { 1, 2 }, new List<int> { 3, 4 }, new List<int> { 5 } }, MapsHelper.ChunkBy(new List<int> { 1, 2, 3, 4, 5 }, 2));
            Assert.Empty(MapsHelper.ChunkBy(new List<int>(), 2));
        }

        #endregion

        #region product and package bookkeeping

        [Fact]
        public void ChangedFieldsAreMergedPerComponentAndSurviveTheListForm()
        {
            Guid id = Guid.NewGuid(), other = Guid.NewGuid();
            var changes = new ChangeSetDictionary();

            // Fields for the same component type and id merge: names are lowercased, blanks and
            // repeats are dropped, and first-seen order is kept. "Name,name,,Title" followed by
            // "title,Status" gives name, title, status.
            changes.Add(new ComponentChangeSet { ComponentType = (int)ProductComponentType.DataForm, ComponentId = id, ChangedFields = "Name,name,,Title" });
            changes.Add(new ComponentChangeSet { ComponentType = (int)ProductComponentType.DataForm, ComponentId = id, ChangedFields = "title,Status" });
            changes.Add(new ComponentChangeSet { ComponentType = (int)ProductComponentType.DataForm, ComponentId = other, ChangedFields = "" });
            // Rebuilding from the list form keeps the merged fields. The component with no changed
            // fields is absent, so the list holds one entry.
            var copy = ChangeSetDictionary.ToChangeSetDictionary(changes.ToList());

            Assert.Equal(new[] { "name", "title", "status" }, copy.TryGet(ProductComponentType.DataForm, id));
            Assert.Null(copy.TryGet(ProductComponentType.DataForm, other));
            Assert.Null(copy.TryGet(ProductComponentType.DataView, id));
            Assert.Null(new ChangeSetDictionary().TryGet(ProductComponentType.DataForm, id));
            // Unlike the merging Adds above, adding that entry to the rebuilt dictionary again
            // throws ArgumentException.
            Assert.Throws<ArgumentException>(() => copy.Add(changes.ToList().Single()));
        }

        [Fact]
        public void ComponentsAreLoadedOncePerTypeAndGroupedById()
        {
            Guid form = Guid.NewGuid(), view = Guid.NewGuid();
            var loads = new List<ProductComponentType>();
            // The fake manager records every load it serves. It returns two components sharing one
            // id for data forms, and none for other types.
            var manager = SqlTests.Fake<IProductComponentManager>.Of(("GetForProductImport", a =>
            {
                loads.Add((ProductComponentType)a[0]);
                return (ProductComponentType)a[0] == ProductComponentType.DataForm
                    ? new List<ProductComponent> { new ProductComponent { ComponentId = form }, new ProductComponent { ComponentId = form } }
                    : new List<ProductComponent>();
            }));
            var components = new ComponentDictionary(manager);

            // Both components are grouped under their shared id.
            Assert.Equal(2, components.TryGet(ProductComponentType.DataForm, form).Count);
            Assert.True(components.Contains(ProductComponentType.DataForm, form));
            Assert.False(components.Contains(ProductComponentType.DataForm, view));
            Assert.Empty(components.TryGet(ProductComponentType.DataView, view));
            Assert.Empty(components.TryGet(ProductComponentType.DataView, view));
            // Each type is loaded once, on first use. The data form load serves TryGet and both
            // Contains calls, and the second data view TryGet reuses the empty result.
            Assert.Equal(new List<ProductComponentType> { ProductComponentType.DataForm, ProductComponentType.DataView }, loads);
        }

        [Fact]
        public void ComponentNamesAndTypesAreEachOthersInverse()
        {
            var types = Enum.GetValues(typeof(ProductComponentType)).Cast<ProductComponentType>().ToList();

            // Every component type that has a name uses its lowercased enum name, and that name
            // maps back to the type.
            foreach (var type in types.Where(x => ProductComponentHelper.ToBusinessObject(x) != ""))
            {
                Assert.Equal(type.ToString().ToLowerInvariant(), ProductComponentHelper.ToBusinessObject(type));
                Assert.Equal(type, ProductComponentHelper.ToComponentType(ProductComponentHelper.ToBusinessObject(type)));
            }
            Assert.Equal(new List<ProductComponentType> { ProductComponentType.Unknown, ProductComponentType.BusinessObjectRelationshipOneToMany },
                types.Where(x => ProductComponentHelper.ToBusinessObject(x) == "").ToList());
            // Name lookup is exact, so the mixed-case "DataForm" and null both give Unknown.
            Assert.Equal(ProductComponentType.Unknown, ProductComponentHelper.ToComponentType("DataForm"));
            Assert.Equal(ProductComponentType.Unknown, ProductComponentHelper.ToComponentType(null));
        }

        /// <summary>
        /// A version needs two to four numeric parts. Empty parts from repeated or trailing dots
        /// are skipped, and missing parts read as zero. An all-zero version such as 0.0.0 is
        /// refused, and every output is zero when parsing fails.
        /// </summary>
        [Theory]
        [InlineData("1.2", true, 1, 2, 0, 0)]
        [InlineData("1..2.3.", true, 1, 2, 3, 0)]
        [InlineData("10.0.3.4", true, 10, 0, 3, 4)]
        [InlineData("5", false, 0, 0, 0, 0)]
        [InlineData("1.2.3.4.5", false, 0, 0, 0, 0)]
        [InlineData("0.0.0", false, 0, 0, 0, 0)]
        [InlineData("1.x", false, 0, 0, 0, 0)]
        [InlineData(null, false, 0, 0, 0, 0)]
        public void VersionsHaveTwoToFourNumericParts(string version, bool valid, int major, int minor, int revision, int build)
        {
            Assert.Equal(valid, VersionHelper.TryParse(version, out var a, out var b, out var c, out var d));
            Assert.Equal(new[] { major, minor, revision, build }, new[] { a, b, c, d });
            Assert.Equal(valid, VersionHelper.IsValid(version));
        }

        /// <summary>
        /// Parts compare as numbers, so 1.10 is above 1.9, and missing parts count as zero, so 2.0
        /// equals 2.0.0.0. When either side is not a valid version, GreaterThan returns false while
        /// IsEqualorGreaterThan throws.
        /// </summary>
        [Theory]
        [InlineData("1.10", "1.9", true, true)]
        [InlineData("2.0.0.0", "2", false, null)]
        [InlineData("2.0", "2.0.0.0", false, true)]
        [InlineData("1.9.9", "2.0", false, false)]
        [InlineData("bad", "1.0", false, null)]
        public void VersionsCompareByTheirFirstDifferingPart(string first, string second, bool greater, bool? equalOrGreater)
        {
            Assert.Equal(greater, first.GreaterThan(second));
            if (equalOrGreater.HasValue)
                Assert.Equal(equalOrGreater.Value, first.IsEqualorGreaterThan(second));
            else
                Assert.Throws<TorroVoException>(() => first.IsEqualorGreaterThan(second));
        }

        #endregion
    }
}

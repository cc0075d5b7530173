using System;
using System.Reflection;
using LorvoVia.Foundation.Exceptions;
using LorvoVia.Foundation.Extensions;

namespace TorroVo.Sdk.Helpers {
    /// <summary>
    /// Provides methods to parse a version string 
    /// </summary>
    public static class VersionHelper {
        public static bool IsValid(string version) {
            int[] intVersion;
            return TryParseVersion(version, out intVersion);
        }
        /// <summary>
        /// Try Parses the given version string into its Major, Minor, Revision and Build components
        /// Returns false when the version format is invalid
        /// </summary>
        public static bool TryParse(string version, out int major, out int minor, out int revision, out int build) {
            // The out values stay 0 when parsing fails.
            major = 0;
            minor = 0;
            revision = 0;
            build = 0;
            int[] intVersion;
            if (!TryParseVersion(version, out intVersion)) return false;

            major = intVersion[0];
            minor = intVersion[1];
            revision = intVersion[2];
            build = intVersion[3];

            return true;
        }
        /// <summary>
        /// Compares the given two version numbers
        /// </summary>
        /// <returns>Returns true when version1 is the same or greater than version2</returns>
        public static bool IsEqualorGreaterThan(this string version1, string version2) {
            int[] intVersion1;
            // Unlike GreaterThan, an unparsable version throws here instead of returning false.
            if (!TryParseVersion(version1, out intVersion1)) throw new TorroVoException("Invalid version. Version should be in format of #.#.#.# where # is a number");
            int[] intVersion2;
            if (!TryParseVersion(version2, out intVersion2)) throw new TorroVoException("Invalid version. Version should be in format of #.#.#.# where # is a number");

            // Both arrays always have 4 elements after a successful parse. The first differing
            // part decides the result, so "1.10" is greater than "1.9" because 10 > 9.
            for (var i = 0; i < intVersion1.Length; i++) {
                if (intVersion1[i] > intVersion2[i]) {
                    return true;
                }
                if (intVersion1[i] == intVersion2[i]) {
                    continue;
                }
                return false;
            }
            //all versions are same
            return true;
        }
        /// <summary>
        /// Compares the given two version numbers
        /// </summary>
        /// <returns>Returns true when version1 is greater than version2, false if otherwise or one of the version cannot be parsed</returns>
        public static bool GreaterThan(this string version1, string version2) {
            int[] intVersion1;
            // An unparsable version on either side gives false, the same result as "not greater".
            if (!TryParseVersion(version1, out intVersion1)) return false;
            int[] intVersion2;
            if (!TryParseVersion(version2, out intVersion2)) return false;

            for (var i = 0; i < intVersion1.Length; i++) {
                if (intVersion1[i] > intVersion2[i]) {
                    return true;
                }
                if (intVersion1[i] == intVersion2[i]) {
                    continue;
                }
                return false;
            }

            //when there is no difference between version1 and version2 
            return false;
        }
        /// <summary>
        /// Try parses the given version number into its component parts and returns them in the array
        /// </summary>
        /// <param name="versionArray">an array of 4 elements</param>
        public static bool TryParseVersion(string version, out int[] versionArray) {
            versionArray = null;
            if (version.IsEmpty()) { return false; }

            // Empty parts are dropped, so "1..2" reads as 1.2 and a trailing dot is ignored; only
            // the count of non-empty parts is checked.
            var splitVersion = version.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
            // A single number such as "5" is rejected; at least two parts are required.
            if (splitVersion.Length < 2) { return false; }
            if (splitVersion.Length > 4) { return false; }

            //target version should have 4 elements
            versionArray = new int[4];

            for (var i = 0; i < splitVersion.Length; i++) {
                if (splitVersion[i].IsEmpty()) {
                    return false;
                }

                int result;
                if (!int.TryParse(splitVersion[i], out result)) {
                    // On failure the out array is null, not partly filled.
                    versionArray = null;
                    return false;
                }

                versionArray[i] = result;
            }

            //pad all the missing version number parts with 0
            if (splitVersion.Length < 4) {
                for (var i = splitVersion.Length; i < versionArray.Length; i++) {
                    versionArray[i] = 0;
                }
            }

            //atleast one element should greater than 0
            if (versionArray[0] + versionArray[1] + versionArray[2] + versionArray[3] == 0) {
                versionArray = null;
                return false;
            }

            return true;
        }
        /// <summary>
        /// Returns the current version of the currently running program
        /// </summary>
        public static string GetRunningVersion() {
            try {
                // GetEntryAssembly is null when the code is not started from a managed executable,
                // so this falls back to the calling assembly and then the executing assembly.
                if (Assembly.GetEntryAssembly() != null) return Assembly.GetEntryAssembly().GetName().Version.ToString();
                if (Assembly.GetCallingAssembly() != null) return Assembly.GetCallingAssembly().GetName().Version.ToString();
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            catch {
                // Any failure while reading the version falls back to this library's own assembly
                // version.
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }
    }
}

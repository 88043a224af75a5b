/*
 * Finds installed AutoCAD products by walking the machine registry under two roots, one version
 * subkey level and then one product subkey level. GetAllInstallations builds a record for each
 * product key that has a string AcadLocation value. For each record it derives the Support folder
 * and calls GetUserSupportPaths, which reads the current user's profile settings under the same
 * version and product names. GetInstalledAutoCADVersions walks the same tree separately and
 * returns display strings instead of records. Both public methods return a new list, which is
 * empty when neither root exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Template
{
    /// <summary>
    /// One product found in the registry; the two key names are stored as read so they can rebuild
    /// per-user registry paths.
    /// </summary>
    public class AutoCADInstallData
    {
        public string VersionKey { get; set; }

        public string ProductKey { get; set; }

        public string InstallPath { get; set; }

        public string SupportPath { get; set; }

        /// <summary>
        /// Starts as an empty list so callers can enumerate it without a null check.
        /// </summary>
        public List<string> UserSupportPaths { get; set; } = new List<string>();
    }

    public static class AutoCADInstallationInfo
    {
        /// <summary>
        /// Both registry views are searched under the machine hive; a root missing on a given
        /// system is skipped rather than treated as an error.
        /// </summary>
        private static readonly string[] Roots =
        {
            @"SOFTWARE\Autodesk\AutoCAD",
            @"SOFTWARE\WOW6432Node\Autodesk\AutoCAD"
        };

        /// <summary>
        /// Every nested key is opened in a using block, so each handle is released even when an
        /// iteration is skipped with continue.
        /// </summary>
        public static List<AutoCADInstallData> GetAllInstallations()
        {
            var result = new List<AutoCADInstallData>();

            foreach (string root in Roots)
            {
                using (RegistryKey rootKey = Registry.LocalMachine.OpenSubKey(root))
                {
                    if (rootKey == null)
                    {
                        continue;
                    }

                    foreach (string versionKey in rootKey.GetSubKeyNames())
                    {
                        using (RegistryKey versionKeyObj = rootKey.OpenSubKey(versionKey))
                        {
                            if (versionKeyObj == null)
                            {
                                continue;
                            }

                            // Product keys are not filtered by name here, unlike
                            // GetInstalledAutoCADVersions, so any product subkey with an install
                            // location counts.
                            foreach (string productKey in versionKeyObj.GetSubKeyNames())
                            {
                                using (RegistryKey productKeyObj = versionKeyObj.OpenSubKey(productKey))
                                {
                                    if (productKeyObj == null)
                                    {
                                        continue;
                                    }

                                    // The pattern match also skips values stored as non-string
                                    // registry types, not only missing or empty ones.
                                    if (!(productKeyObj.GetValue("AcadLocation") is string installPath) || string.IsNullOrEmpty(installPath))
                                    {
                                        continue;
                                    }

                                    // SupportPath is derived by path joining, e.g. an install path
                                    // of C:\Apps\Cad gives C:\Apps\Cad\Support; the folder is not
                                    // checked for existence.
                                    AutoCADInstallData item = new AutoCADInstallData
                                    {
                                        VersionKey = versionKey,
                                        ProductKey = productKey,
                                        InstallPath = installPath,
                                        SupportPath = Path.Combine(installPath, "Support"),
                                        UserSupportPaths = GetUserSupportPaths(versionKey, productKey)
                                    };

                                    result.Add(item);
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns an empty list, never null, when the user has no Profiles key; paths from all
        /// profiles are appended in key order without removing duplicates.
        /// </summary>
        private static List<string> GetUserSupportPaths(string versionKey, string productKey)
        {
            List<string> result = new List<string>();
            // Built from the machine-level version and product key names, so it only finds
            // profiles whose registry layout mirrors the machine hive.
            string profilesPath = $@"Software\Autodesk\AutoCAD\{versionKey}\{productKey}\Profiles";

            using (RegistryKey profilesKey = Registry.CurrentUser.OpenSubKey(profilesPath))
            {
                if (profilesKey == null)
                {
                    return result;
                }

                foreach (string profileName in profilesKey.GetSubKeyNames())
                {
                    // A null profileKey makes generalKey null through the conditional access, and
                    // using accepts a null resource, so a missing key just yields no paths.
                    using (RegistryKey profileKey = profilesKey.OpenSubKey(profileName))
                    using (RegistryKey generalKey = profileKey?.OpenSubKey("General"))
                    {
                        if (generalKey?.GetValue("ACAD") is string acadPaths && !string.IsNullOrEmpty(acadPaths))
                        {
                            // Entries are split on semicolons and kept untrimmed; for "A;;B; " the
                            // empty and whitespace parts are dropped, giving A and B.
                            string[] paths = acadPaths.Split(';');
                            foreach (string path in paths)
                            {
                                if (!string.IsNullOrWhiteSpace(path))
                                {
                                    result.Add(path);
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Produces human-readable strings rather than records, one per matching product key with a
        /// non-empty location.
        /// </summary>
        public static List<string> GetInstalledAutoCADVersions()
        {
            var versions = new List<string>();

            foreach (string root in Roots)
            {
                using (RegistryKey rootKey = Registry.LocalMachine.OpenSubKey(root))
                {
                    if (rootKey == null)
                    {
                        continue;
                    }

                    foreach (string versionKeyName in rootKey.GetSubKeyNames())
                    {
                        using (RegistryKey versionKey = rootKey.OpenSubKey(versionKeyName))
                        {
                            if (versionKey == null)
                            {
                                continue;
                            }

                            foreach (string productKeyName in versionKey.GetSubKeyNames())
                            {
                                // Only product subkeys whose names start with ACAD- are examined
                                // here.
                                if (!productKeyName.StartsWith("ACAD-"))
                                {
                                    continue;
                                }

                                using (RegistryKey productKey = versionKey.OpenSubKey(productKeyName))
                                {
                                    if (productKey == null)
                                    {
                                        continue;
                                    }

                                    // Reads the Location value, not AcadLocation as
                                    // GetAllInstallations does, so the two methods can report
                                    // different products.
                                    string installFolder = productKey.GetValue("Location") as string;
                                    if (!string.IsNullOrEmpty(installFolder))
                                    {
                                        // Include version number plus install folder for context
                                        versions.Add($"{versionKeyName} → {installFolder}");
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return versions;
        }
    }
}

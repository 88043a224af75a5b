/*
 * Collects AutoCAD product display names from the machine hive by opening it explicitly through
 * the 64-bit and then the 32-bit registry view. ReadAutoCad walks two subkey levels under the
 * AutoCAD root and appends each ProductNameGlob value it finds to the shared result list, skipping
 * names already present.
 */
using System.Collections.Generic;
using Microsoft.Win32;

namespace Template
{
    public static class AutoCadRegistry
    {
        public static List<string> GetInstalledAutoCADVersions()
        {
            var result = new List<string>();
            // The 64-bit view is read first, so its names come first. A product visible in both
            // views (Mono ignores the view) is listed once.
            ReadAutoCad(result, RegistryView.Registry64);
            ReadAutoCad(result, RegistryView.Registry32);
            return result;
        }

        /// <summary>
        /// Appends into the caller's list so both views feed one ordered, deduplicated result.
        /// </summary>
        private static void ReadAutoCad(List<string> result, RegistryView view)
        {
            RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view);
            RegistryKey autocadRoot = baseKey.OpenSubKey(@"SOFTWARE\Autodesk\AutoCAD");

            if (autocadRoot == null)
            {
                return;
            }

            // Walks two subkey levels; only the inner keys are read for values.
            foreach (string productKey in autocadRoot.GetSubKeyNames())
            {
                RegistryKey productKeyObj = autocadRoot.OpenSubKey(productKey);
                if (productKeyObj == null)
                {
                    continue;
                }

                foreach (string versionKey in productKeyObj.GetSubKeyNames())
                {
                    RegistryKey versionKeyObj = productKeyObj.OpenSubKey(versionKey);
                    if (versionKeyObj == null)
                    {
                        continue;
                    }

                    object displayName = versionKeyObj.GetValue("ProductNameGlob");
                    object release = versionKeyObj.GetValue("Release");

                    // Any value type is accepted and converted with ToString; the duplicate check
                    // is an exact, case-sensitive string match.
                    if (displayName != null && !result.Contains(displayName.ToString()))
                    {
                        result.Add(displayName.ToString());
                    }

                    versionKeyObj.Close();
                }

                productKeyObj.Close();
            }

            autocadRoot.Close();
        }
    }
}

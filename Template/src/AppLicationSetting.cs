/*
 * Exposes the application name and version as fixed read-only strings.
 */
namespace Template
{
    public static class AppLicationSetting
    {
        public static string AppName => "ScriptCreator";
        public static string AppVersion => "1.0.0.0";
    }
}

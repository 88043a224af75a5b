namespace Template
{
    /// <summary>
    /// Line weight property held by ScriptData beside LineProperty.
    /// </summary>
    public class ThicknessProperty
    {
    }
}

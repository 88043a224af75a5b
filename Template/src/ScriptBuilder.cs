/*
 * Expands the script template once per drawing file, in the order the files appear. Each line of
 * the template is copied with %PROJECTFILE% replaced by that drawing's path.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Template.Entity;

namespace Template
{
    internal class ScriptBuilder
    {
        private readonly ScriptData _data;
        private readonly SystemVariables _vars;

        public ScriptBuilder(ScriptData data, SystemVariables vars)
        {
            _data = data;
            _vars = vars;
        }

        public List<string> Build()
        {
            var Script = new List<string>();
            // The output size is the number of files times the number of script lines. For
            // example, 2 drawings and 3 template lines give 6 lines, with the full template
            // repeated for each drawing.
            foreach (var drw in _data.BindingDwgFiles)
            {
                foreach (var line in _data.ScriptLines)
                {
                    var resolved = ResolvePlaceholders(line, drw.ProjectFile);
                    Script.Add(resolved);
                }
            }
            return Script;
        }

        private string ResolvePlaceholders(string line, string file)
        {
            var replacements = new Dictionary<string, string>
            {
                ["%PROJECTFILE%"] = "\"" + file + "\""   // inclut les guillemets dans la valeur
            };

            // Replace substitutes every occurrence, so "open %PROJECTFILE%" with a.dwg becomes:
            // open "a.dwg".
            foreach (var kvp in replacements)
                line = line.Replace(kvp.Key, kvp.Value);

            return line;
        }

    }
}

/*
 * Holds the settings for one case as a mutable bag of values. Most members keep the language
 * defaults, while the multi-select, insert, delete and remove-insert flags start as true and
 * ColHeader starts as an empty string.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Template
{
    public class CaseConfig
    {
        /// <summary>
        /// A public field rather than a property, so code that enumerates properties will not see
        /// it.
        /// </summary>
        public ControlState CtrlState;
        public bool SameList { get; set; }
        public int SetItem { get; set; }
        public string SetTag { get; set; }
        public string ProjectDWGFile { get; set; }
        public IReadOnlyList<string> Header { get; set; }
        public IReadOnlyList<string> DtColumnName { get; set; }
        internal ColumnDefinition ColumnNameDef { get; set; }
        public ScriptScenarioType ScenarioAttribute { get; set; }
        public string FileFilter { get; set; }
        public int Repeat { get; set; }
        public bool EnableSpace { get; set; }
        public bool EraseAll { get; set; }
        public bool HasData { get; set; }
        public List<int> Variables { get; set; }
        public bool ColumnsReadOnly { get; set; }
        public int ScriptIndex { get; set; }
        public bool MultiSelectLeft { get; set; } = true;
        public bool MultiSelectRight { get; set; } = true;
        public bool EnableInsert { get; set; } = true;
        public bool EnableDelete { get; set; } = true;
        public bool EnableRemoveInsert { get; set; } = true;
        public string ColHeader { get; set; } = string.Empty;
        /// <summary>
        /// Left unset, this holds the enum's zero value, CellSelect.
        /// </summary>
        public DataGridViewSelectionMode dgvSelecting { get; set; }
        public SetComponent Setcomponent { get; set; }
        public string[] IsVisible { get; set; }
    }
}

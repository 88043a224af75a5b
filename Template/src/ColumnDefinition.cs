/*
 * Describes one grid column: key, header, property name and editor type are fixed at construction,
 * while Name, DataType and Width remain settable and default to empty, string and 120.
 */
using System;

namespace Template
{
    public class ColumnDefinition
    {
        public string Key { get; }
        public string Header { get; }
        public string PropertyName { get; }
        public ColumnEditorType EditorType { get; }
        public string Name { get; set; } = "";
        public Type DataType { get; set; } = typeof(string);
        public int Width { get; set; } = 120;

        /// <summary>
        /// Stores the arguments as given, with no null checks.
        /// </summary>
        public ColumnDefinition(string key, string header, string propertyName, ColumnEditorType editorType)
        {
            Key = key;
            Header = header;
            PropertyName = propertyName;
            EditorType = editorType;
        }
    }
}

/*
 * Describes one column title: header text, column name, and its action and format. The
 * parameterless constructor leaves both strings empty; the full one rejects null strings with
 * ArgumentNullException.
 */
using System;

namespace Template
{
    public class Title
    {
        public string HeaderName { get; set; } = string.Empty;
        public string ColumnName { get; set; } = string.Empty;
        public ActionType Action { get; set; }
        public ActionFormat Format { get; set; }

        public Title() { }
        public Title(string head, string column, ActionType action, ActionFormat format)
        {
            HeaderName = head ?? throw new ArgumentNullException(nameof(head));
            ColumnName = column ?? throw new ArgumentNullException(nameof(column));
            Action = action;
            Format = format;
        }
    }
}

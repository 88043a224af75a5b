/*
 * Part of the main form: a compiled pattern for tokens shaped like [%NAME%], and a parameterless
 * delegate type.
 */
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Template.Entity;

namespace Template
{
    public partial class MainWin : Form, IScriptView
    {
        private static readonly Regex _tokenPattern = new Regex(@"\[%\w+%\]", RegexOptions.Compiled);

        public delegate void Statut();
    }
}

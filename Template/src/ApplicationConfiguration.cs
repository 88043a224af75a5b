/*
 * Sets Windows Forms visual styles and GDI text rendering; must run before any window is created.
 */
using System.Windows.Forms;
namespace Template
{
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}

/*
 * Wraps the form's controls behind interfaces, so other code can fill combo boxes and set up the
 * script grid without holding the controls themselves. The five combo box interfaces share the
 * same members: clear, add an item, select by index, read the selection and react when it changes.
 * IScriptView covers the grid setup: clearing columns, adding DataGridView columns and choosing
 * the selection mode.
 */
using System.Windows.Forms;
using ScriptCreator;

namespace Template
{
    /// <summary>
    /// A callback that takes no arguments and returns nothing.
    /// </summary>
    public delegate void ControlState();
    
    public interface IScaleComboBox
    {
        void ClearItems();
        void AddItem(object item);
        void SetSelectedIndex(int index);
        int SelectedIndex { get; }
        object SelectedItem { get; }
        /// <summary>
        /// Raised when the selection changes, whether by code or by the user.
        /// </summary>
        event EventHandler SelectedIndexChanged;
    }

    public interface IFormatComboBox
    {
        void ClearItems();
        void AddItem(object item);
        void SetSelectedIndex(int index);
        int SelectedIndex { get; }
        object SelectedItem { get; }
        event EventHandler SelectedIndexChanged;
    }

    public interface IPlottingAreaComboBox
    {
        void ClearItems();
        void AddItem(object item);
        void SetSelectedIndex(int index); 
        int SelectedIndex { get; }
        object SelectedItem { get; }
        event EventHandler SelectedIndexChanged;
    }
    public interface IPlottingStyleComboBox
    {
        void ClearItems();
        void AddItem(object item);
        void SetSelectedIndex(int index);

        int SelectedIndex { get; }
        object SelectedItem { get; }

        event EventHandler SelectedIndexChanged;
    }

    public interface IPrinterComboBox
    {
        void ClearItems();
        void AddItem(object item);
        void SetSelectedIndex(int index);

        int SelectedIndex { get; }
        object SelectedItem { get; }

        event EventHandler SelectedIndexChanged;
    }

    /// <summary>
    /// The grid that lists script rows, driven through column and selection calls only.
    /// </summary>
    public interface IScriptView
    {
        void ClearColumns();
        void AddColumn(DataGridViewColumn column);
        void SetSelectionMode(DataGridViewSelectionMode mode);
    }

}

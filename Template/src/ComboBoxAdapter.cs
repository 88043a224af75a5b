/*
 * Wraps one WinForms ComboBox behind five combo-box interfaces, so a single adapter instance can
 * fill any of those roles. Item, selection and event calls pass straight through to the wrapped
 * control, which holds all of the state.
 */
using System.Windows.Forms;

namespace Template
{
    internal class ComboBoxAdapter : IPlottingAreaComboBox, IPrinterComboBox, IScaleComboBox, IPlottingStyleComboBox, IFormatComboBox
    {
        private readonly ComboBox _comboBox;

        public ComboBoxAdapter(ComboBox comboBox)
        {
            _comboBox = comboBox;
        }

        public void ClearItems() => _comboBox.Items.Clear();

        public void AddItem(object item) => _comboBox.Items.Add(item);

        public void SetSelectedIndex(int index) => _comboBox.SelectedIndex = index;

        public int SelectedIndex => _comboBox.SelectedIndex;

        public object SelectedItem => _comboBox.SelectedItem;

        /// <summary>
        /// Subscriptions attach to the ComboBox's own event, so handlers receive the ComboBox
        /// itself as the sender, not the adapter.
        /// </summary>
        public event System.EventHandler SelectedIndexChanged
        {
            add => _comboBox.SelectedIndexChanged += value;
            remove => _comboBox.SelectedIndexChanged -= value;
        }
    }
}

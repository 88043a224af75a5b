/*
 * Wraps a WinForms ComboBox behind IPrinterComboBox. Each method and property forwards directly to
 * the control, so code written against the interface never touches the ComboBox itself.
 */
using System;
using System.Windows.Forms;

namespace Template
{
    internal class PrinterComboBoxAdapter : IPrinterComboBox
    {
        private readonly ComboBox _comboBox;

        public PrinterComboBoxAdapter(ComboBox comboBox)
        {
            _comboBox = comboBox;
        }

        public void ClearItems()
        {
            _comboBox.Items.Clear();
        }

        public void AddItem(object item)
        {
            _comboBox.Items.Add(item);
        }

        public void SetSelectedIndex(int index)
        {
            _comboBox.SelectedIndex = index;
        }

        public int SelectedIndex => _comboBox.SelectedIndex;

        public object SelectedItem => _comboBox.SelectedItem;

        /// <summary>
        /// Handlers are attached to the ComboBox's own event, so the sender they receive is the
        /// ComboBox, not this adapter.
        /// </summary>
        public event EventHandler SelectedIndexChanged
        {
            add { _comboBox.SelectedIndexChanged += value; }
            remove { _comboBox.SelectedIndexChanged -= value; }
        }
    }
}

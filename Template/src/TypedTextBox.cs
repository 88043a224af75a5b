/*
 * A TextBox that filters typed characters by InputType and debounces validation. Each text change
 * restarts a 500 ms timer; when it fires without further edits, the box is recolored and
 * ValueValidated is raised if IsValid holds. Key filtering in OnKeyPress and parsing in IsValid
 * are separate, so text assigned in code skips the filter but is still judged by IsValid. IntValue
 * and DoubleValue return 0 when the text does not parse. The timer belongs to the control and is
 * disposed with it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Template
{
    public class TypedTextBox : TextBox
    {
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, so the tick handler can set BackColor
        /// directly.
        /// </summary>
        private readonly Timer _validationTimer;
        private const int ValidationDelay = 500; // milliseconds

        public TextBoxType InputType { get; set; } = TextBoxType.Text;

        public TypedTextBox()
        {
            _validationTimer = new Timer();
            _validationTimer.Interval = ValidationDelay;
            _validationTimer.Tick += OnValidationTick;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            switch (InputType)
            {
                case TextBoxType.Integer:
                    // Integer mode admits only digits and backspace, so no sign can be typed.
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b')
                        e.Handled = true;
                    break;

                case TextBoxType.Double:
                    // allow digits, one decimal, no sign
                    bool isDoubleDigit = char.IsDigit(e.KeyChar);
                    bool isDoubleBack = (e.KeyChar == '\b');
                    // Only '.' counts as the decimal mark, matching the invariant-culture parse
                    // used by DoubleValue and IsValid.
                    bool isDoubleDecimal = (e.KeyChar == '.' && !Text.Contains('.'));
                    if (!(isDoubleDigit || isDoubleBack || isDoubleDecimal))
                        e.Handled = true;
                    break;
                case TextBoxType.SignedDouble:
                    // SignedDouble filtering is the Double rule plus a leading sign, handled in
                    // IsValidDoubleKey.
                    e.Handled = !IsValidDoubleKey(e.KeyChar, allowSign: true);
                    break;
                case TextBoxType.Text:
                default:
                    break;
            }
        }
        private bool IsValidDoubleKey(char key, bool allowSign)
        {
            // Digits always allowed
            if (char.IsDigit(key)) return true;

            // Backspace allowed
            if (key == '\b') return true;

            // Decimal allowed only once
            if (key == '.' && !Text.Contains('.'))
                return true;

            if (allowSign)
            {
                // Sign allowed only at first position and only once
                if (key == '-' || key == '+')
                {
                    // A sign is accepted only with the caret at the start and no sign already
                    // present: for text "5", '-' at caret 0 gives "-5", at caret 1 it is rejected.
                    return SelectionStart == 0 &&
                           !Text.Contains('-') &&
                           !Text.Contains('+');
                }
            }

            return false;
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // Restart validation timer
            _validationTimer.Stop();
            // Stop then Start resets the countdown, so typing "1", "2", "3" 200 ms apart fires one
            // tick, 500 ms after the "3".
            _validationTimer.Start();

            // 🔴 UI feedback for both Double modes
            if (InputType == TextBoxType.Double ||
                InputType == TextBoxType.SignedDouble)
            {
                // Double modes get immediate color feedback on every change; other modes are
                // recolored only when the timer fires.
                BackColor = IsValid ? Color.White : Color.LightCoral;
            }
        }
        private void OnValidationTick(object? sender, EventArgs e)
        {
            // Stopping makes the tick fire once per pause rather than repeatedly every 500 ms.
            _validationTimer.Stop();

            // Update visual feedback
            BackColor = IsValid ? System.Drawing.Color.White : System.Drawing.Color.LightCoral;

            // Raise event if valid
            if (IsValid)
                ValueValidated?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler? ValueValidated;

        protected override void Dispose(bool disposing)
        {
            if (disposing) _validationTimer.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// An empty or unparsable text yields 0, which callers cannot tell apart from a typed "0".
        /// </summary>
        public int IntValue => int.TryParse(Text, out int result) ? result : 0;

        public double DoubleValue =>
            double.TryParse(
                Text,
                NumberStyles.Float,
                CultureInfo.InvariantCulture,
                out double result)
                ? result
                : 0.0;

        /// <summary>
        /// Double parsing uses NumberStyles.Float with the invariant culture, so empty text is
        /// invalid. SignedDouble also treats "-", "+", "-." and "+." as valid partial input so the
        /// box stays white while a number is typed. The tick then raises ValueValidated for those
        /// too, while DoubleValue reads them as 0.0. Text mode is valid only when the text is
        /// non-empty.
        /// </summary>
        public bool IsValid =>
            InputType switch
            {
                TextBoxType.Double =>
                    double.TryParse(
                        Text,
                        NumberStyles.Float,
                        CultureInfo.InvariantCulture,
                        out _),
                TextBoxType.SignedDouble =>
                    double.TryParse(
                        Text,
                        NumberStyles.Float,
                        CultureInfo.InvariantCulture,
                        out _)
                    || Text == "-"
                    || Text == "+"
                    || Text == "-."
                    || Text == "+.",
                TextBoxType.Integer =>
                    int.TryParse(Text, out _),
                TextBoxType.Text =>
                    !string.IsNullOrEmpty(Text),
                _ =>
                    true
            };

        /// <summary>
        /// Both properties return the same timer, so stopping or retuning it from outside changes
        /// the debounce itself.
        /// </summary>
        public Timer ValidationTimer => _validationTimer;

        public Timer ValidationTimer1 => _validationTimer;

    }
}

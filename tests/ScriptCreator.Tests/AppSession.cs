using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Template;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScriptCreator.Tests
{
    /// <summary>
    /// Runs MainWin as Program does, on the one thread that owns every form, and answers its
    /// message boxes and file dialog the way a user would.
    /// </summary>
    internal sealed class AppSession : IDisposable
    {
        private static readonly BlockingCollection<Action> Work = new();
        private readonly Queue<string[]> _fileAnswers = new();
        private readonly Queue<string> _buttonAnswers = new();
        private readonly HashSet<Form> _answered = new();
        private readonly System.Windows.Forms.Timer _dialogWatcher = new() { Interval = 50 };

        static AppSession()
        {
            var thread = new Thread(() =>
            {
                foreach (var action in Work.GetConsumingEnumerable())
                {
                    action();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Runs a test body on the UI thread with a shown main window, then closes it.
        /// </summary>
        public static void Run(Action<AppSession> body)
        {
            Exception error = null;
            using var done = new ManualResetEventSlim();
            Work.Add(() =>
            {
                try
                {
                    using var app = new AppSession();
                    body(app);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    done.Set();
                }
            });
            Assert.True(done.Wait(TimeSpan.FromMinutes(2)), "the window stopped answering");
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        public MainWin Window { get; }
        public List<string> Messages { get; } = new();
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "scriptcreator-tests", Guid.NewGuid().ToString("N"));

        private AppSession()
        {
            Directory.CreateDirectory(Folder);
            // The file dialog opens on the desktop folder, as a user's machine has one.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            _dialogWatcher.Tick += AnswerDialogs;
            _dialogWatcher.Start();
            Window = new MainWin();
            Window.Show();
            PumpUntil(() => Combo("cmbPrinter").Items.Count > 0);
        }

        public T Get<T>(string name) where T : Control => (T)Window.Controls.Find(name, true).Single();
        public ComboBox Combo(string name) => Get<ComboBox>(name);
        public DataGridView Grid => Get<DataGridView>("dgvParameter");

        /// <summary>
        /// A file the test owns, made on disk so that the dialog and the program find it.
        /// </summary>
        public string NewFile(string name)
        {
            string path = Path.Combine(Folder, name);
            if (name.EndsWith(".png") || name.EndsWith(".jpg"))
            {
                using var image = new Bitmap(8, 8);
                image.Save(path);
            }
            else
            {
                File.WriteAllText(path, "stand-in");
            }
            return path;
        }

        public void Pump(int milliseconds = 100)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            while (DateTime.Now < end);
        }

        public void PumpUntil(Func<bool> condition)
        {
            var end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "the window never reached the expected state");
                Pump(20);
            }
        }

        public void Click(string name)
        {
            Get<Control>(name).Focus();
            switch (Get<Control>(name))
            {
                case Button button:
                    button.PerformClick();
                    break;
                case RadioButton radio:
                    radio.PerformClick();
                    break;
                case CheckBox box:
                    box.Checked = !box.Checked;
                    break;
            }
            Pump();
        }

        /// <summary>
        /// The next message box is answered with this button (Yes, No, OK); unannounced ones get OK
        /// or Yes.
        /// </summary>
        public void AnswerNext(string button) => _buttonAnswers.Enqueue(button);

        public void ChooseTemplate(int mark)
        {
            Get<ListBox>("lbxTemplate").SelectedIndex = mark - 1;
            Pump();
        }

        public void Choose(string comboName, string item)
        {
            var combo = Combo(comboName);
            int index = combo.Items.Cast<object>().Select(i => combo.GetItemText(i)).ToList().IndexOf(item);
            Assert.True(index >= 0, $"{comboName} has no item {item}");
            combo.SelectedIndex = index;
            Pump();
        }

        /// <summary>
        /// Clicks a button that opens the file dialog and picks these files in it.
        /// </summary>
        public void PickFiles(string button, params string[] files)
        {
            _fileAnswers.Enqueue(files);
            Click(button);
            Pump(200);
        }

        public void Type(string name, string text)
        {
            Get<TextBox>(name).Text = text;
            Pump(700);
        }

        /// <summary>
        /// Edits a grid cell through its editor, as typing in the cell and leaving it does.
        /// </summary>
        public void Edit(int row, string column, object value)
        {
            var cell = Grid.Rows[row].Cells[column];
            Grid.CurrentCell = cell;
            if (cell is DataGridViewCheckBoxCell)
            {
                cell.Value = value;
            }
            else
            {
                Assert.True(Grid.BeginEdit(true), $"{column} cannot be edited");
                if (Grid.EditingControl is ComboBox combo)
                {
                    combo.SelectedItem = value;
                }
                else
                {
                    Grid.EditingControl.Text = value.ToString();
                }
                Grid.NotifyCurrentCellDirty(true);
            }
            Grid.EndEdit();
            Pump();
        }

        public object Cell(int row, string column) => Grid.Rows[row].Cells[column].Value;

        /// <summary>
        /// Names the script, clicks "Créer le script" and reads back the lines of the file written.
        /// </summary>
        public string[] CreateScript()
        {
            string name = "Test_" + Guid.NewGuid().ToString("N");
            Type("tbxScriptName", name);
            Click("btnCreateScript");
            string path = Get<Label>("lblScrName").Text;
            Assert.EndsWith(name + ".scr", path);
            string[] lines = File.ReadAllLines(path);
            File.Delete(path);
            return lines;
        }

        /// <summary>
        /// Each dialog is answered from the message loop, not from the timer's tick, so that a
        /// dialog opened by the answer is seen by the next tick.
        /// </summary>
        private void AnswerDialogs(object sender, EventArgs e)
        {
            foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f != Window && f.Visible && !_answered.Contains(f)).ToArray())
            {
                _answered.Add(form);
                form.BeginInvoke(new Action(() =>
                {
                    Answer(form);
                    _answered.Remove(form);
                }));
            }
        }

        private void Answer(Form form)
        {
            var buttons = form.Controls.OfType<Button>().ToList();
            var message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (message != null)
            {
                Messages.Add((string)message.GetValue(form));
                string answer = _buttonAnswers.Count > 0 ? _buttonAnswers.Dequeue() : null;
                var button = buttons.FirstOrDefault(b => b.Text == answer)
                    ?? buttons.FirstOrDefault(b => b.Text == "OK" || b.Text == "Yes");
                button.PerformClick();
            }
            else if (_fileAnswers.Count == 0)
            {
                buttons.First(b => b.Text == "Cancel").PerformClick();
            }
            else
            {
                var nameBox = form.Controls.OfType<ComboBox>()
                    .First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList);
                var files = _fileAnswers.Dequeue();
                nameBox.Text = files.Length == 1 ? files[0] : string.Join(" ", files.Select(f => "\"" + f + "\""));
                // Mono's dialog deadlocks when closed while it still draws image thumbnails.
                Pump(500);
                buttons.First(b => b.Text == "Open").PerformClick();
            }
        }

        public void Dispose()
        {
            _dialogWatcher.Stop();
            _dialogWatcher.Dispose();
            Window.Close();
            Window.Dispose();
            Pump(50);
            Directory.Delete(Folder, true);
        }
    }
}

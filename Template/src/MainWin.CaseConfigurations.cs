/*
 * Turns a chosen scenario into a command script and sets up the form around it.
 * BuildCaseConfigurations maps each case number to the control and script settings for one
 * scenario. The setup methods reset the controls and fill the version and unit choices, and
 * CreateScript assembles ScriptDt.ScriptFinal and writes it to disk. All of these read and write
 * the shared ScriptDt instance, so its scenarios, column definitions, versions and units must be
 * loaded before they run. PopulateVersionAcad must run before CreateScript, because it sets
 * TempBackup through SetTempBackup and BuildPreScript later opens the backup file at that path.
 * Two public methods open fixed web addresses through the shell.
 */
using System.Diagnostics;
using System.Globalization;
using System.Text;

namespace Template
{
    public partial class MainWin : Form, IScriptView
    {
        /// <summary>
        /// Builds a fresh table of eighteen configurations keyed 1 to 18, which are read later by
        /// case number. Every entry looks up ScriptDt.Scenarios and ScriptDt.ColumnsDef while the
        /// table is built. A scenario type missing from Scenarios, or a column key missing from
        /// ColumnsDef, therefore throws KeyNotFoundException here rather than when the case is
        /// chosen. Entries that set ColHeader read ColumnKeys[1], so those scenarios need at least
        /// two column keys; the OnlyColumn entries read only ColumnKeys[0]. ScriptIndex is always
        /// ten times the key, so key 13 gives 130.
        /// </summary>
        private Dictionary<int, CaseConfig> BuildCaseConfigurations()
        {

            // Cases 1/2, 3/4 and 5/6 share a scenario and differ the same way. The odd case has
            // SameList false, a nonzero Repeat, MultiSelectRight true, CellSelect and buttonOn;
            // the even case has SameList true, Repeat 0, EraseAll true, MultiSelectRight false,
            // FullRowSelect and buttonOnAndOff. Cases 17 and 18 both use InsertText with SameList
            // false and differ in Repeat, EraseAll, CtrlState and selection mode. Cases 8, 11, 14
            // and 15 use OnlyColumn with HasData false and buttonOff and set no SetItem,
            // Setcomponent or ColHeader. Of those, only case 11 turns MultiSelectLeft off, and
            // case 16 is the only entry that sets IsVisible.
            return new Dictionary<int, CaseConfig>
            {
                // =========================
                // CASE 1
                // =========================
                [1] = new CaseConfig
                {
                    SameList = false,
                    SetItem = 2,
                    Setcomponent = SetComponent.File,
                    SetTag = "insertion",
                    Header = ScriptDt.Scenarios[ScriptScenarioType.InsertBlock].ColumnKeys,
                    ProjectDWGFile = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.InsertBlock].ColumnKeys[0]].Key,
                    ScenarioAttribute = ScriptDt.Scenarios[ScriptScenarioType.InsertBlock].ScenarioType,
                    FileFilter = "Fichiers Autocad (*.dwg)|*.dwg",
                    Repeat = 8,
                    MultiSelectLeft = true,
                    MultiSelectRight = true,
                    EnableInsert = false,
                    EnableDelete = true,
                    EnableRemoveInsert = false,
                    EnableSpace = true,
                    EraseAll = false,
                    Variables = DefaultVars(),
                    ColHeader = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.InsertBlock].ColumnKeys[1]].Key,
                    ScriptIndex = 10,
                    ColumnsReadOnly = true,
                    CtrlState = new ControlState (buttonOn),
                    dgvSelecting = DataGridViewSelectionMode.CellSelect,
                    HasData = true
                },

                // =========================
                // CASE 2
                // =========================
                [2] = new CaseConfig
                {
                    SameList = true,
                    SetItem = 2,
                    Setcomponent = SetComponent.File,
                    SetTag = "insertion",
                    Header = ScriptDt.Scenarios[ScriptScenarioType.InsertBlock].ColumnKeys,
                    ProjectDWGFile = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.InsertBlock].ColumnKeys[0]].Key,
                    ScenarioAttribute = ScriptDt.Scenarios[ScriptScenarioType.InsertBlock].ScenarioType,
                    FileFilter = "Fichiers Autocad (*.dwg)|*.dwg",
                    Repeat = 0,
                    MultiSelectLeft = true,
                    MultiSelectRight = false,
                    EnableInsert = false,
                    EnableDelete = true,
                    EnableRemoveInsert = false,
                    EnableSpace = true,
                    EraseAll = true,
                    Variables = DefaultVars(),
                    ColHeader = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.InsertBlock].ColumnKeys[1]].Key,
                    ScriptIndex = 20,
                    ColumnsReadOnly = true,
                    CtrlState = new ControlState (buttonOnAndOff),
                    dgvSelecting = DataGridViewSelectionMode.FullRowSelect,
                    HasData = true
                },

                // =========================
                // CASE 3
                // =========================
                [3] = new CaseConfig
                {
                    SameList = false,
                    SetItem = 2,
                    Setcomponent = SetComponent.XFile,
                    SetTag = "insertion",
                    Header = ScriptDt.Scenarios[ScriptScenarioType.InsertXref].ColumnKeys,
                    ProjectDWGFile = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.InsertXref].ColumnKeys[0]].Key,
                    ScenarioAttribute = ScriptDt.Scenarios[ScriptScenarioType.InsertXref].ScenarioType,
                    FileFilter = "Fichiers Autocad (*.dwg)|*.dwg",
                    Repeat = 16,
                    MultiSelectLeft = true,
                    MultiSelectRight = true,
                    EnableInsert = false,
                    EnableDelete = true,
                    EnableRemoveInsert = false,
                    EnableSpace = true,
                    EraseAll = false,
                    Variables = DefaultVars(),
                    ColHeader = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.InsertXref].ColumnKeys[1]].Key,
                    ScriptIndex = 30,
                    ColumnsReadOnly = true,
                    CtrlState = new ControlState (buttonOn),
                    dgvSelecting = DataGridViewSelectionMode.CellSelect,
                    HasData = true
                },

                // =========================
                // CASE 4
                // =========================
                [4] = new CaseConfig
                {
                    SameList = true,
                    SetItem = 2,
                    Setcomponent = SetComponent.XFile,
                    SetTag = "insertion",
                    Header = ScriptDt.Scenarios[ScriptScenarioType.InsertXref].ColumnKeys,
                    ProjectDWGFile = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.InsertXref].ColumnKeys[0]].Key,
                    ScenarioAttribute = ScriptDt.Scenarios[ScriptScenarioType.InsertXref].ScenarioType,
                    FileFilter = "Fichiers Autocad (*.dwg)|*.dwg",
                    Repeat = 0,
                    MultiSelectLeft = true,
                    MultiSelectRight = false,
                    EnableInsert = false,
                    EnableDelete = true,
                    EnableRemoveInsert = false,
                    EnableSpace = true,
                    EraseAll = true,
                    Variables = DefaultVars(),
                    ColHeader = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.InsertXref].ColumnKeys[1]].Key,
                    ScriptIndex = 40,
                    ColumnsReadOnly = true,
                    CtrlState = new ControlState (buttonOnAndOff),
                    dgvSelecting = DataGridViewSelectionMode.FullRowSelect,
                    HasData = true
                },

                // =========================
                // CASE 5
                // =========================
                [5] = new CaseConfig
                {
                    SameList = false,
                    SetItem = 2,
                    Setcomponent = SetComponent.ImgFile,
                    SetTag = "insertion",
                    Header = ScriptDt.Scenarios[ScriptScenarioType.InsertImage].ColumnKeys,
                    ProjectDWGFile = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.InsertImage].ColumnKeys[0]].Key,
                    ScenarioAttribute = ScriptDt.Scenarios[ScriptScenarioType.InsertImage].ScenarioType,
                    FileFilter = "Fichiers image (*.bmp;*.jpg;*.jpeg;*.png)|*.bmp;*.jpg;*.jpeg;*.png",
                    Repeat = 8,
                    MultiSelectLeft = true,
                    MultiSelectRight = true,
                    EnableInsert = false,
                    EnableDelete = true,
                    EnableRemoveInsert = false,
                    EnableSpace = true,
                    EraseAll = false,
                    Variables = DefaultVars(false),
                    ColHeader = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.InsertImage].ColumnKeys[1]].Key,
                    ScriptIndex = 50,
                    ColumnsReadOnly = true,
                    CtrlState = new ControlState( buttonOn),
                    dgvSelecting = DataGridViewSelectionMode.CellSelect,
                    HasData = true
                },

                // =========================
                // CASE 6
                // =========================
                [6] = new CaseConfig
                {
                    SameList = true,
                    SetItem = 2,
                    Setcomponent = SetComponent.ImgFile,
                    SetTag = "insertion",
                    Header = ScriptDt.Scenarios[ScriptScenarioType.InsertImage].ColumnKeys,
                    ProjectDWGFile = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.InsertImage].ColumnKeys[0]].Key,
                    ScenarioAttribute = ScriptDt.Scenarios[ScriptScenarioType.InsertImage].ScenarioType,
                    FileFilter = "Fichiers image (*.bmp;*.jpg;*.jpeg;*.png)|*.bmp;*.jpg;*.jpeg;*.png",
                    Repeat = 0,
                    MultiSelectLeft = true,
                    MultiSelectRight = false,
                    EnableInsert = false,
                    EnableDelete = true,
                    EnableRemoveInsert = false,
                    EnableSpace = true,
                    EraseAll = true,
                    Variables = DefaultVars(false),
                    ColHeader = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.InsertImage].ColumnKeys[1]].Key,
                    ScriptIndex = 60,
                    ColumnsReadOnly = true,
                    CtrlState = new ControlState (buttonOnAndOff),
                    dgvSelecting = DataGridViewSelectionMode.FullRowSelect,
                    HasData = true
                },

                // =========================
                // CASE 7
                // =========================
                [7] = new CaseConfig
                {
                    SameList = false,
                    SetItem = 4,
                    Setcomponent = SetComponent.Lay,
                    SetTag = "saisie",
                    Header = ScriptDt.Scenarios[ScriptScenarioType.CreateLayer].ColumnKeys,
                    ProjectDWGFile = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.CreateLayer].ColumnKeys[0]].Key,
                    ScenarioAttribute = ScriptDt.Scenarios[ScriptScenarioType.CreateLayer].ScenarioType,
                    Repeat = 6,
                    MultiSelectLeft = true,
                    EnableInsert = false,
                    EnableDelete = true,
                    EnableRemoveInsert = false,
                    EraseAll = false,
                    Variables = DefaultVars(),
                    ColHeader = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.CreateLayer].ColumnKeys[1]].Key,
                    ScriptIndex = 70,
                    ColumnsReadOnly = false,
                    CtrlState = new ControlState( buttonOn),
                    dgvSelecting = DataGridViewSelectionMode.CellSelect,
                    HasData = true
                },

                // =========================
                // CASE 8
                // =========================
                [8] = new CaseConfig
                {
                    SameList = false,
                    Header = ScriptDt.Scenarios[ScriptScenarioType.OnlyColumn].ColumnKeys,
                    ProjectDWGFile = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.OnlyColumn].ColumnKeys[0]].Key,
                    ScenarioAttribute = ScriptDt.Scenarios[ScriptScenarioType.OnlyColumn].ScenarioType,
                    MultiSelectLeft = true,
                    EnableInsert = false,
                    EnableDelete = true,
                    EnableRemoveInsert = false,
                    EraseAll = false,
                    EnableSpace = true,
                    Variables = DefaultVars(),
                    ScriptIndex = 80,
                    CtrlState = new ControlState (buttonOff),
                    dgvSelecting = DataGridViewSelectionMode.CellSelect,
                    HasData = false
                },

                // =========================
                // CASE 9
                // =========================
                [9] = new CaseConfig
                {
                    SameList = false,
                    SetItem = 8,
                    Setcomponent = SetComponent.LayToLay,
                    SetTag = "saisie",
                    Header = ScriptDt.Scenarios[ScriptScenarioType.MoveLayerData].ColumnKeys,
                    ProjectDWGFile = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.MoveLayerData].ColumnKeys[0]].Key,
                    ScenarioAttribute = ScriptDt.Scenarios[ScriptScenarioType.MoveLayerData].ScenarioType,
                    Repeat = 14,
                    MultiSelectLeft = true,
                    EnableInsert = false,
                    EnableDelete = true,
                    EnableRemoveInsert = false,
                    EraseAll = false,
                    EnableSpace = true,
                    Variables = DefaultVars(),
                    ColHeader = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.MoveLayerData].ColumnKeys[1]].Key,
                    ScriptIndex = 90,
                    ColumnsReadOnly = false,
                    CtrlState = new ControlState( buttonOn),
                    dgvSelecting = DataGridViewSelectionMode.CellSelect,
                    HasData = true
                },

                // =========================
                // CASE 10
                // =========================
                [10] = new CaseConfig
                {
                    SameList = false,
                    SetItem = 5,
                    Setcomponent = SetComponent.ModifyLay,
                    SetTag = "saisie",
                    Header = ScriptDt.Scenarios[ScriptScenarioType.ModifyLayer].ColumnKeys,
                    ProjectDWGFile = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.ModifyLayer].ColumnKeys[0]].Key,
                    ScenarioAttribute = ScriptDt.Scenarios[ScriptScenarioType.ModifyLayer].ScenarioType,
                    Repeat = 35,
                    MultiSelectLeft = true,
                    EnableDelete = true,
                    EnableInsert = false,
                    EnableRemoveInsert = false,
                    EraseAll = false,
                    Variables = DefaultVars(),
                    ColHeader = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.ModifyLayer].ColumnKeys[1]].Key,
                    ScriptIndex = 100,
                    ColumnsReadOnly = false,
                    CtrlState = new ControlState (buttonOn),
                    dgvSelecting = DataGridViewSelectionMode.CellSelect,
                    HasData = true
                },

                // =========================
                // CASE 11
                // =========================
                [11] = new CaseConfig
                {
                    SameList = false,
                    Header = ScriptDt.Scenarios[ScriptScenarioType.OnlyColumn].ColumnKeys,
                    ProjectDWGFile = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.OnlyColumn].ColumnKeys[0]].Key,
                    ScenarioAttribute = ScriptDt.Scenarios[ScriptScenarioType.OnlyColumn].ScenarioType,
                    MultiSelectLeft = false,
                    EnableDelete = true,
                    EnableInsert = false,
                    EnableRemoveInsert = false,
                    EraseAll = false,
                    Variables = DefaultVars(),
                    ScriptIndex = 110,
                    CtrlState = new ControlState (buttonOff),
                    dgvSelecting = DataGridViewSelectionMode.CellSelect,
                    HasData = false
                },

                // =========================
                // CASE 12
                // =========================
                [12] = new CaseConfig
                {
                    SameList = false,
                    SetItem = 6,
                    Setcomponent = SetComponent.LayOff,
                    SetTag = "saisie",
                    Header = ScriptDt.Scenarios[ScriptScenarioType.LockUnlockLayer].ColumnKeys,
                    ProjectDWGFile = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.LockUnlockLayer].ColumnKeys[0]].Key,
                    ScenarioAttribute = ScriptDt.Scenarios[ScriptScenarioType.LockUnlockLayer].ScenarioType,
                    Repeat = 16,
                    MultiSelectLeft = true,
                    EnableDelete = true,
                    EnableInsert = false,
                    EnableRemoveInsert = false,
                    EraseAll = false,
                    Variables = DefaultVars(),
                    ColHeader = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.LockUnlockLayer].ColumnKeys[1]].Key,
                    ScriptIndex = 120,
                    ColumnsReadOnly = false,
                    CtrlState = new ControlState (buttonOn),
                    dgvSelecting = DataGridViewSelectionMode.CellSelect,
                    HasData = true
                },

                // =========================
                // CASE 13
                // =========================
                [13] = new CaseConfig
                {
                    SameList = false,
                    SetItem = 3,
                    Setcomponent = SetComponent.WBlock,
                    SetTag = "insertion",
                    Header = ScriptDt.Scenarios[ScriptScenarioType.UpdateBlock].ColumnKeys,
                    ProjectDWGFile = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.UpdateBlock].ColumnKeys[0]].Key,
                    ScenarioAttribute = ScriptDt.Scenarios[ScriptScenarioType.UpdateBlock].ScenarioType,
                    FileFilter = "Fichiers Autocad (*.dwg)|*.dwg",
                    Repeat = 7,
                    MultiSelectLeft = true,
                    EnableDelete = true,
                    EnableInsert = false,
                    EnableRemoveInsert = false,
                    EraseAll = false,
                    Variables = DefaultVars(),
                    ColHeader = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.UpdateBlock].ColumnKeys[1]].Key,
                    ScriptIndex = 130,
                    ColumnsReadOnly = true,
                    CtrlState = new ControlState (buttonOn),
                    dgvSelecting = DataGridViewSelectionMode.CellSelect,
                    HasData = true
                },

                // =========================
                // CASE 14
                // =========================
                [14] = new CaseConfig
                {
                    SameList = false,
                    Header = ScriptDt.Scenarios[ScriptScenarioType.OnlyColumn].ColumnKeys,
                    ProjectDWGFile = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.OnlyColumn].ColumnKeys[0]].Key,
                    ScenarioAttribute = ScriptDt.Scenarios[ScriptScenarioType.OnlyColumn].ScenarioType,
                    MultiSelectLeft = true,
                    EnableDelete = true,
                    EnableInsert = false,
                    EnableRemoveInsert = false,
                    EraseAll = false,
                    Variables = DefaultVars(),
                    ScriptIndex = 140,
                    CtrlState = new ControlState (buttonOff),
                    dgvSelecting = DataGridViewSelectionMode.CellSelect,
                    HasData = false
                },

                // =========================
                // CASE 15
                // =========================
                [15] = new CaseConfig
                {
                    SameList = false,
                    Header = ScriptDt.Scenarios[ScriptScenarioType.OnlyColumn].ColumnKeys,
                    ProjectDWGFile = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.OnlyColumn].ColumnKeys[0]].Key,
                    ScenarioAttribute = ScriptDt.Scenarios[ScriptScenarioType.OnlyColumn].ScenarioType,
                    MultiSelectLeft = true,
                    EnableDelete = true,
                    EnableInsert = false,
                    EnableRemoveInsert = false,
                    EraseAll = false,
                    Variables = DefaultVars(),
                    ScriptIndex = 150,
                    CtrlState = new ControlState (buttonOff),
                    dgvSelecting = DataGridViewSelectionMode.CellSelect,
                    HasData = false
                },

                // =========================
                // CASE 16
                // =========================
                [16] = new CaseConfig
                {
                    SameList = false,
                    Setcomponent = SetComponent.PrintPDFLayout,
                    SetTag = "saisie",
                    Header = ScriptDt.Scenarios[ScriptScenarioType.PrintPDFLayout].ColumnKeys,
                    ProjectDWGFile = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.PrintPDFLayout].ColumnKeys[0]].Key,
                    ScenarioAttribute = ScriptDt.Scenarios[ScriptScenarioType.PrintPDFLayout].ScenarioType,
                    MultiSelectLeft = true,
                    EnableDelete = true,
                    EnableInsert = false,
                    EnableRemoveInsert = false,
                    EnableSpace = true,
                    EraseAll = true,
                    Variables = DefaultVars(),
                    ScriptIndex = 160,
                    CtrlState = new ControlState( buttonOn),
                    dgvSelecting = DataGridViewSelectionMode.FullRowSelect,
                    IsVisible = ["Point1", "Point2"],
                    HasData = true
                },
                [17] = new CaseConfig
                {
                    SameList = false,
                    SetItem = 7,
                    Setcomponent = SetComponent.Text,
                    SetTag = "saisie",
                    Header = ScriptDt.Scenarios[ScriptScenarioType.InsertText].ColumnKeys,
                    ProjectDWGFile = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.InsertText].ColumnKeys[0]].Key,
                    ScenarioAttribute = ScriptDt.Scenarios[ScriptScenarioType.InsertText].ScenarioType,
                    Repeat = 12,
                    MultiSelectLeft = true,
                    EnableSpace = true,
                    EnableDelete = true,
                    EnableInsert = false,
                    EnableRemoveInsert = false,
                    EraseAll = false,
                    Variables = DefaultVars(),
                    ColHeader = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.InsertText].ColumnKeys[1]].Key,
                    ScriptIndex = 170,
                    ColumnsReadOnly = false,
                    CtrlState = new ControlState( buttonOn),
                    dgvSelecting = DataGridViewSelectionMode.CellSelect,
                    HasData = true
                },
                [18] = new CaseConfig
                {
                    SameList = false,
                    SetItem = 7,
                    Setcomponent = SetComponent.Text,
                    SetTag = "saisie",
                    Header = ScriptDt.Scenarios[ScriptScenarioType.InsertText].ColumnKeys,
                    ProjectDWGFile = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.InsertText].ColumnKeys[0]].Key,
                    ScenarioAttribute = ScriptDt.Scenarios[ScriptScenarioType.InsertText].ScenarioType,
                    MultiSelectLeft = true,
                    EnableSpace = true,
                    EnableDelete = true,
                    EnableInsert = false,
                    EnableRemoveInsert = false,
                    EraseAll = true,
                    Variables = DefaultVars(),
                    ColHeader = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.InsertText].ColumnKeys[1]].Key,
                    ScriptIndex = 180,
                    ColumnsReadOnly = false,
                    CtrlState = new ControlState( buttonOnAndOff),
                    dgvSelecting = DataGridViewSelectionMode.FullRowSelect,
                    HasData = true
                },
              
            };
        }
        /// <summary>
        /// Opens a fixed web address through the shell. UseShellExecute set to true lets
        /// Process.Start hand an address, rather than an executable, to the system's default
        /// handler; on .NET Core and later that property defaults to false.
        /// </summary>
        public void Lannorix()
        {
            try
            {
                // Only the file name and the shell flag are set, so no arguments or working folder
                // are passed to the handler.
                var startInfo = new ProcessStartInfo
                {
                    FileName = "https://vendor.example",
                    UseShellExecute = true
                };

                // Process.Start returns without waiting for the handler, so only a failed launch
                // reaches the catch blocks below.
                Process.Start(startInfo);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // The Win32Exception catch must come before the general one, because C# rejects a
                // catch placed after a broader catch of a base type. Only one ErrorCode value
                // shows the system message; any other Win32Exception ends the method with nothing
                // shown.
                if (ex.ErrorCode == -2147467259)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            catch (Exception ex)
            {
                // Failures that are not Win32Exception always show a message, unlike the filtered
                // branch above.
                MessageBox.Show("Erreur : " + ex.Message);
            }
        }
        /// <summary>
        /// Opens the help page with the same launch settings and error handling as Lannorix; only
        /// the address differs.
        /// </summary>
        public void AppHelp()
        {
            string url = "https://vendor.example/aide/";

            try
            {
                var startInfo = new ProcessStartInfo
                {
                    FileName = url,
                    UseShellExecute = true   // essentiel
                };

                // As in Lannorix, the call does not wait for the page to open.
                Process.Start(startInfo);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // Same filter as in Lannorix: other Win32Exception codes pass silently.
                if (ex.ErrorCode == -2147467259)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            catch (Exception ex)
            {
                // Any other exception shows its message with the same prefix as in Lannorix.
                MessageBox.Show("Erreur : " + ex.Message);
            }
        }
        /// <summary>
        /// Each call builds a new list, so no two configurations share a Variables instance, and
        /// changing one case's list leaves the others alone. For example, DefaultVars() gives four
        /// indexes and DefaultVars(false) gives three.
        /// </summary>
        private static List<int> DefaultVars(bool requiresOsmode = true)
        {
            // The returned indexes point into SystemVar.VariablesList. The default gives CMDECHO,
            // ACADLSPASDOC, OSMODE and FILEDIA; with requiresOsmode false it leaves out OSMODE, and
            // the image scenarios use that form.
            var vars = new List<int> { (int)SystemVarNames.CMDECHO, (int)SystemVarNames.ACADLSPASDOC, (int)SystemVarNames.FILEDIA };

            // Insert at position 2 is always valid here, because the list holds exactly three
            // items at this point.
            if (requiresOsmode)
            {
                // OSMODE is inserted at position 2, between ACADLSPASDOC and FILEDIA, so the order
                // of the set and backup lines stays fixed.
                vars.Insert(2, (int)SystemVarNames.OSMODE);
            }

            return vars;
        }
        /// <summary>
        /// Sets the starting look of the script name box and the parameter grid, then disables the
        /// action controls, so the buttons, radio buttons and plotting group boxes all start
        /// disabled.
        /// </summary>
        private void InitializeUiDefaults()
        {
            // Placeholder pour la zone de nom de script
            tbxScriptName.Text = DefaultScriptText;
            // Gray text sets the placeholder apart from text the user types.
            tbxScriptName.ForeColor = Color.Gray;
            // Handlers are attached with +=, so each call to this method adds them once more.
            tbxScriptName.GotFocus += tbxScriptName_GotFocus;
            tbxScriptName.LostFocus += tbxScriptName_LostFocus;

            // Editing starts on a keystroke or F2, not on a single click, so selecting cells does
            // not open an editor.
            dgvParameter.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            dgvParameter.Dock = DockStyle.Fill;
            dgvParameter.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvParameter.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            // With user-added rows off, the grid shows no blank new row at the bottom, so its row
            // count matches the bound items.
            dgvParameter.AllowUserToAddRows = false;
            dgvParameter.AllowUserToResizeRows = false;

            // Header height follows the header text, while row heights stay fixed because
            // AutoSizeRowsMode is None.
            dgvParameter.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // DisableControls also clears the script name label and unchecks both radio buttons,
            // so no output path is shown after setup.
            DisableControls();
        }
        /// <summary>
        /// Fills the template list with the first element of each template entry. A null ScriptDt,
        /// TemplateScr or Template leaves the list as it is.
        /// </summary>
        private void LoadTemplatesToListBox()
        {
            if (ScriptDt?.TemplateScr?.Template == null)
            {
                return;
            }

            // t[0] needs every template entry to hold at least one element, otherwise the indexer
            // throws before anything is added.
            var templateNames = ScriptDt.TemplateScr.Template
                .Select(t => t[0])
                .ToArray();

            // AddRange appends rather than replaces, so a second call lists every name twice.
            lbxTemplate.Items.AddRange(templateNames);
        }
        /// <summary>
        /// Returns the form to its idle state. The four action buttons, the plotting group boxes,
        /// both radio buttons and the paper format box are disabled, the title is hidden and the
        /// script name label is cleared.
        /// </summary>
        private void DisableControls()
        {
            Button[] buttons = { btnDwgFile, btnInserting, btnDelete, btnRemoveSelection };
            foreach (Button button in buttons)
            {
                button.Enabled = false;
            }
            DisableGroupBox();
            rdbObject.Enabled = false;
            rdbPaper.Enabled = false;
            lblTitle.Visible = false;
            lblScrName.Text = string.Empty;
            // Unchecking both radio buttons matters to CreateScript: with rdbObject unchecked,
            // isObject is false, so the restore step takes the PAPER row until the object button
            // is checked.
            rdbObject.Checked = false;
            rdbPaper.Checked = false;
            // gpbPaperFormat is handled here rather than in DisableGroupBox, so EnableGroupBox
            // never turns it back on.
            gpbPaperFormat.Enabled = false;

        }
        /// <summary>
        /// Disables the six plotting group boxes. This method and EnableGroupBox list the same
        /// boxes, and both lists must change together to stay symmetric.
        /// </summary>
        private void DisableGroupBox()
        {
            GroupBox[] groupBoxes = { gpbOffset, gpbPrinter, gpbPlottingArea, gpbPlottingScale, gpbPlottingStyle, gpbOrientation };
            foreach (var groupBox in groupBoxes)
            {
                groupBox.Enabled = false;
            }
        }
        /// <summary>
        /// Reverses DisableGroupBox over the same six boxes.
        /// </summary>
        private void EnableGroupBox()
        {
            GroupBox[] groupBoxes = { gpbOffset, gpbPrinter, gpbPlottingArea, gpbPlottingScale, gpbPlottingStyle, gpbOrientation };
            foreach (var groupBox in groupBoxes)
            {
                groupBox.Enabled = true;
            }
        }
        /// <summary>
        /// Binds the version combo box to ScriptDt.AllAutocadVersion and takes the selected entry
        /// as ScriptData.AutocadVersion. After the first step the list is never empty, so index 0
        /// is always valid.
        /// </summary>
        private void PopulateVersionAcad()
        {
            // A null or empty list gets the placeholder, which then becomes the selected version
            // and is used to build the backup path.
            if (ScriptDt.AllAutocadVersion == null || ScriptDt.AllAutocadVersion.Count == 0)
                (ScriptDt.AllAutocadVersion ??= new List<string>()).Add("Aucune Version disponible");

            cmbVersion.DataSource = ScriptDt.AllAutocadVersion;

            // The fallback to 0 covers a SelectedIndex of -1 right after binding.
            int index = cmbVersion.SelectedIndex >= 0 ? cmbVersion.SelectedIndex : 0;
            ScriptData.AutocadVersion = ScriptDt.AllAutocadVersion[index];
            // The version number is worked out from the chosen version before SetTempBackup, which
            // reads ScriptDt.VersionNumber when it builds the path.
            ScriptDt.AcadVersionNumber(ScriptData.AutocadVersion);
            SetTempBackup();
        }
        /// <summary>
        /// The backup of the system variables goes to the support folder of the selected version.
        /// </summary>
        private void SetTempBackup()
        {
            // Path.Combine throws ArgumentNullException when any part is null, for example UserApp
            // or VersionNumber not yet set; the catch then leaves TempBackup empty.
            try
            {
                // The path is made of UserApp, a fixed vendor folder, the selected version, the
                // version number, fra and support, and ends in SysVar.scr, the file the finished
                // script later chains to.
                string dir = Path.Combine(
                    ScriptDt.UserApp,
                    "Autodesk",
                    ScriptData.AutocadVersion,
                    ScriptDt.VersionNumber,
                    "fra",
                    "support",
                    "SysVar.scr"
                );
                TempBackup = EscapePath(dir);
            }
            catch
            {
                TempBackup = string.Empty;
            }
        }
        /// <summary>
        /// IsActive works as a first-call flag. Only while it is true is the combo box bound to
        /// ScriptDt.Units and set to index 6, which SetUnit labels mm. The flag is cleared
        /// afterwards, so later calls only rerun SetUnit.
        /// </summary>
        private void DisplayUnits()
        {
            if (IsActive)
            {
                cmbUnit.DataSource = ScriptDt.Units;
                // Index 6 needs at least seven units in ScriptDt.Units, otherwise setting
                // SelectedIndex throws ArgumentOutOfRangeException.
                cmbUnit.SelectedIndex = 6;
            }
            SetUnit();
            IsActive = false;
        }
        /// <summary>
        /// Converts the offset boxes from the previous unit to the newly selected one. Each call
        /// appends the new ratio to ScriptDt.LastScaleRatio, and the entry before it holds the old
        /// ratio. For example, an old ratio of 1, a new ratio of 10 and an X box of 12.5 give 12.5
        /// / 1 * 10 = 125.
        /// </summary>
        private void SetUnit()
        {
            // A missing selection becomes an empty string, so the map lookup below never receives
            // null.
            string selectedUnit = cmbUnit.SelectedItem?.ToString() ?? string.Empty;

            // Crée un unit->ratio
            var unitMap = ScriptDt.BuildUnits();

            // Récupère le ratio et met à jour ScaleRatio (double)
            ScriptDt.ScaleRatio = unitMap.TryGetValue(selectedUnit, out double ratio) ? ratio : 1.0;

            // Ajoute le ratio à la liste (type List<double>)
            ScriptDt.LastScaleRatio.Add(ScriptDt.ScaleRatio);
            ScriptDt.SetUnit = selectedUnit;

            // Détermine l'unité selon l'index sélectionné (Liste des unités de base)
            string[] baseUnits = { "km", "hm", "dam", "m", "dm", "cm", "mm" };
            // The label is picked by position, not by name: index 3 shows m whatever entry 3 of
            // ScriptDt.Units holds, and an index outside 0 to 6 shows an empty label.
            string displayUnit = (cmbUnit.SelectedIndex >= 0 && cmbUnit.SelectedIndex < baseUnits.Length)
                               ? baseUnits[cmbUnit.SelectedIndex]
                               : string.Empty;

            // The chained assignment gives the X offset, Y offset and drawing labels the same unit
            // text.
            lblXOffsetUnit.Text = lblYOffsetUnit.Text = lblDrawingUnit.Text = displayUnit;

            // Calcul des nouveaux offsets en tenant compte des last-scale et du nouveau scale
            double lastScale = ScriptDt.LastScaleRatio.Count >= 2 ? ScriptDt.LastScaleRatio[^2] : 1.0;
            // On the first call the list holds only the ratio just added, so lastScale is 1.0 and
            // the typed offset is multiplied by the new ratio directly. A stored zero ratio is
            // also replaced by 1.0, so the division never yields infinity or NaN.
            if (lastScale == 0) lastScale = 1.0;

            // Invariant culture is used for both parsing and display, and no thousands separator is
            // allowed, so a comma typed as the decimal separator does not parse. When parsing
            // fails, the stored FormatXOffset is kept and written back into the box.
            if (double.TryParse(txbXOffsetFormat.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double parsedXOffset))
            {
                // The result is rounded to four decimals. For example, 25 with an old ratio of
                // 1000 and a new ratio of 1 gives 0.025.
                ScriptDt.FormatXOffset = Math.Round(parsedXOffset / lastScale * ScriptDt.ScaleRatio, 4);
            }

            if (double.TryParse(txbYOffsetFormat.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double parsedYOffset))
            {
                ScriptDt.FormatYOffset = Math.Round(parsedYOffset / lastScale * ScriptDt.ScaleRatio, 4);
            }

            // The boxes are rewritten from the stored values, so text that failed to parse is
            // replaced, and a parsed value shows in its converted, rounded form.
            txbXOffsetFormat.Text = ScriptDt.FormatXOffset.ToString(CultureInfo.InvariantCulture);
            txbYOffsetFormat.Text = ScriptDt.FormatYOffset.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Setting DataSource to null first makes the grid drop its current binding before
        /// bindingsource is assigned again. The columns are then rebuilt from ScriptDt.AllColumns
        /// even when the grid was already bound to bindingsource.
        /// </summary>
        public void DisplayBinding()
        {
            bindingsource.DataSource = ScriptDt.AllColumns;
            dgvParameter.DataSource = null;
            dgvParameter.DataSource = bindingsource;
        }
        /// <summary>
        /// Writes content to scrfile, replacing any existing file. Blank paths and paths that
        /// GetFullPath rejects both end as ArgumentException with the same message. A missing
        /// target folder throws DirectoryNotFoundException, and the folder is never created here.
        /// </summary>
        public void WriteScript(string scrfile, string content)
        {
            if (string.IsNullOrWhiteSpace(scrfile))
                throw new ArgumentException("Chemin de fichier invalide.", nameof(scrfile));

            string fullPath;
            try
            {
                fullPath = Path.GetFullPath(scrfile);
            }
            catch (Exception)
            {
                throw new ArgumentException("Chemin de fichier invalide.", nameof(scrfile));
            }

            // GetDirectoryName returns null for a root path, so such a path is rejected as well.
            string? dir = Path.GetDirectoryName(fullPath);
            if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir))
                throw new DirectoryNotFoundException("Le dossier de destination n'existe pas.");

            try
            {
                // Encoding.UTF8 writes a byte order mark at the start of the file. The using
                // declaration disposes the writer at the end of the try block, which flushes the
                // text.
                using var sw = new StreamWriter(fullPath, false, Encoding.UTF8);
                sw.Write(content);
            }
            catch (Exception ex)
            {
                // The message is shown and the exception is rethrown with throw, keeping its stack
                // trace, so a caller such as CreateScript stops too.
                MessageBox.Show("Erreur lors de l'écriture du script : " + ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw;
            }
        }
        /// <summary>
        /// Replaces ScriptDt.ScriptLines with the template lines for the current ScriptDt.ScriptId,
        /// so ScriptId must be set before this call.
        /// </summary>
        public void ReadScript()
        {
            ScriptDt.ScriptLines = ScriptTempList.GetTemplate(ScriptDt.ScriptId);
        }
        /// <summary>
        /// Builds the script in ScriptDt.ScriptFinal in a fixed order: title lines, the variable
        /// backup and set prologue, one section per file, then the restore lines. It then lists the
        /// lines in lbxScript and writes them to the .scr file. Nothing is built or written when no
        /// file is bound.
        /// </summary>
        private void CreateScript()
        {
            // The radio state is read once here and decides which restore row is used at the end.
            bool isObject = rdbObject.Checked;

            // Vérification préalable
            if (BindingDwgCounter() == 0)
            {
                MessageBox.Show("Sélectionnez les fichiers \nà traiter par le script.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Clearing first means each run starts from an empty script, so building twice does
            // not repeat the sections.
            ScriptDt.ScriptFinal.Clear();
            ScriptDt.ScriptFinal.AddRange(ScriptDt.ScriptTitle);

            // Build prologue setvar
            BuildPreScript();

            // Generate per-file sections
            for (int i = 0; i < BindingDwgCounter(); i++)
            {
                // ProcessTemplateForFile gets the zero-based file index, and ScriptDt.Counter
                // advances once after each file's section.
                ProcessTemplateForFile(i);
                ScriptDt.Counter++;
            }

            // Restore variables (indexes 7 ou 8 selon isObject)
            SystemVarNames restoreIndex = isObject ? SystemVarNames.OBJECT : SystemVarNames.PAPER;
            // Inserts before the last two entries of ScriptFinal, so the restore lines land ahead
            // of whatever trailer ScriptTitle or the per-file sections leave at the end; this
            // needs at least two entries, otherwise the index is negative and InsertRange throws.
            // Rows OBJECT or PAPER are picked by the object/paper radio button, and column
            // 3 of that row is emitted before the script chains into SYSVAR.SCR.
            ScriptDt.ScriptFinal.InsertRange(ScriptDt.ScriptFinal.Count - 2, new List<string>
                {
                    SystemVar.VariablesList[(int)restoreIndex][3],
                    "_.SCRIPT",
                    "SYSVAR.SCR"
                });

            // Affichage et enregistrement
            lbxScript.Items.Clear();
            // The list box is cleared and refilled, so it shows exactly the lines about to be
            // written.
            foreach (var item in ScriptDt.ScriptFinal)
            {
                lbxScript.Items.Add(item);
            }

            // EnsureScriptName runs before the path is built, because ScriptDt.ScriptName is read
            // on the next line.
            EnsureScriptName();
            string fullScrPath = Path.Combine(ScriptDt.DirectoryName, ScriptDt.ScriptName + ".scr");
            // Lines are joined with a line feed and one more is appended, so the last line also
            // ends with a newline. For example, entries A, B and C give A, B and C each followed
            // by a line feed.
            string scriptContent = string.Join("\n", ScriptDt.ScriptFinal) + "\n";
            WriteScript(fullScrPath, scriptContent);
            // The label shows the path only after WriteScript returns, since WriteScript rethrows
            // on failure.
            lblScrName.Text = fullScrPath;
        }
        /// <summary>
        /// Emits the prologue. It adds LISP lines that open the backup file for writing, write one
        /// saving expression per selected variable plus two commands, and close the file, followed
        /// by the lines that set each variable. A null or empty SetVar adds nothing, so the script
        /// then has no backup step.
        /// </summary>
        private void BuildPreScript()
        {
            if (SetVar == null || SetVar.Count == 0)
                return;

            // Use the helper for file save
            ScriptDt.ScriptFinal.Add($"(setq file (open \"{EscapePath(TempBackup)}\" \"w\"))");

            // write the "save original values" expressions
            foreach (var v in SetVar)
            {
                // Indexes outside SystemVar.VariablesList are skipped rather than throwing, and
                // the same index filter is repeated in the second loop.
                if (v < 0 || v >= SystemVar.VariablesList.Count) continue;
                var fragments = SystemVar.VariablesList[v];
                if (fragments.Count < 3) continue;
                // Builds a LISP expression from template fragments: fragments[0] opens it,
                // fragments[1] is passed to itoa, and the string is closed with ")\") file)". A row
                // with fewer than three entries is skipped because fragments[2] is also read in the
                // second loop.
                ScriptDt.ScriptFinal.Add($"{fragments[0]}(itoa{fragments[1]})\")\") file)");
            }

            // These two lines go into the backup file after the saved values, so that file ends
            // with a save command and a close command.
            ScriptDt.ScriptFinal.Add("(write-line \"_QSAVE\" file)");
            ScriptDt.ScriptFinal.Add("(write-line \"_CLOSE\" file)");
            // The file is closed before any set line is emitted, so in the script the saving
            // expressions run before the variables are changed.
            ScriptDt.ScriptFinal.Add("(CLOSE file)");

            // write the "set" instructions (SetTo)
            foreach (var v in SetVar)
            {
                // The second loop applies the same two filters as the first, so exactly the
                // variables saved above are set, in the same order.
                if (v < 0 || v >= SystemVar.VariablesList.Count) continue;
                var fragments = SystemVar.VariablesList[v];
                if (fragments.Count < 3) continue;
                // fragments[2] is emitted as a line of its own, unlike the first loop, which
                // embeds fragments[0] and fragments[1] in a write expression.
                ScriptDt.ScriptFinal.Add(fragments[2]);
            }
        }
    }
}

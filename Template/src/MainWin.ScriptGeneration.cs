/*
 * Turns a script template into the final AutoCAD script text and fills the parameter grid from
 * files the user picks. ProcessTemplateForFile walks the template lines, expands each placeholder
 * token through GenerateScript, and copies any repeat section once per data row. GenerateScript
 * builds a token-to-value table from one DisplayRow and the shared ScriptDt settings. ReadData,
 * ProcessFirstColumn and ProcessFileInsertion add drawing files and data objects to
 * ScriptDt.AllColumns, and RefreshGrid redraws the grid and then invokes the button-state delegate
 * that those methods chose. The Initialize methods set default values in the print controls and
 * copy them into ScriptDt and printerData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Template.Property;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection.Emit;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using Template;
using System.Xml.Serialization;
using System.Globalization;
using Microsoft.Win32;
using Template.Entity;
using TemplLib;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using System.Net.Mail;
using System.Net.NetworkInformation;
#pragma warning disable CA1416
namespace Template
{
    public partial class MainWin : Form, IScriptView
    {
        /// <summary>
        /// Appends the expanded template for one drawing row to ScriptDt.ScriptFinal. It returns
        /// without output if fileIndex is outside the range of rows that have a project file. Lines
        /// with tokens take their values from row fileIndex, but lines in a repeat section take
        /// them from each data row in turn.
        /// </summary>
        private void ProcessTemplateForFile(int fileIndex)
        {
            int count = BindingDwgCounter();
            if (fileIndex < 0 || fileIndex >= count)
            {
                return;
            }
            List<string> templateLines = ScriptDt.ScriptLines;
            List<string> finalList = ScriptDt.ScriptFinal;
            int total = templateLines.Count;
            int countData = BindingDataCounter();
            bool isObjectSpace= rdbObject.Checked;

            // A while loop with a manual index is used because a repeat marker makes the index
            // jump past the lines it consumes.
            int i = 0;
            while (i < total)
            {
                if (i == 1)
                {
                    // The OBJECT entry is used in model space and the PAPER entry otherwise; both
                    // lines are skipped if the list is too short or the entry has fewer than three
                    // items.
                    int varIndex = (int)(isObjectSpace ? SystemVarNames.OBJECT : SystemVarNames.PAPER);
                    if (varIndex >= 0 && varIndex < SystemVar.VariablesList.Count && SystemVar.VariablesList[varIndex].Count > 2)
                    {
                        finalList.Add(SystemVar.VariablesList[varIndex][1]);
                        finalList.Add(SystemVar.VariablesList[varIndex][2]);
                    }
                }
                string current = templateLines[i];
                if (_tokenPattern.IsMatch(current))
                {
                    current = GenerateScript(current, fileIndex);
                }
                // The marker line itself is never written to the output. Only the lines after it
                // are copied.
                if (current.Contains("[%REPEAT%]"))
                {
                    int remaining = total - (i + 1);
                    int repeatCount = Math.Min(ScriptDt.Repetition, remaining);
                    var repeatSection = templateLines
                        .Skip(i + 1)
                        .Take(repeatCount)
                        .ToList();
                    i += repeatCount + 1;

                    // The whole section is written once per data row, and row j supplies the token
                    // values. With no data rows the section is dropped.
                    for (int j = 0; j < countData; j++)
                    {
                        foreach (var lineToRepeat in repeatSection)
                        {
                            string expanded = lineToRepeat;
                            if (_tokenPattern.IsMatch(expanded))
                            {
                                expanded = GenerateScript(expanded, j); 
                            }
                            finalList.Add(expanded);
                        }
                    }
                }
                else
                {
                    // Cas Normal
                    finalList.Add(current);
                    i++;
                }
            }
        }

        /// <summary>
        /// Sets a numbered default script path only when the name is blank or still the default
        /// text. The name is written to ScriptDt, the path label and the name box.
        /// </summary>
        private void EnsureScriptName()
        {
            if (ScriptDt.ScriptName == DefaultScriptText || string.IsNullOrWhiteSpace(ScriptDt.ScriptName))
            {
                if (string.IsNullOrWhiteSpace(ScriptDt.DirectoryName) || !Directory.Exists(ScriptDt.DirectoryName))
                {
                    MessageBox.Show("Dossier de destination invalide.",
                                    "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    try
                    {
                        // Reads the three characters after the first underscore of each "Script_*"
                        // file name as its number. Names whose text there is not a number are
                        // ignored. Example: Script_007.scr and Script_012.txt give a maximum of
                        // 12, so the new name is Script_013 with no extension.
                        string[] existingFiles = Directory.GetFiles(ScriptDt.DirectoryName, "Script_*");
                        int maxIndex = 0;
                        foreach (var file in existingFiles)
                        {
                            string name = Path.GetFileNameWithoutExtension(file);
                            int pos = name.IndexOf("_");
                            if (pos >= 0 && name.Length >= pos + 4 && int.TryParse(name.Substring(pos + 1, 3), out int num) && num > maxIndex)
                            {
                                maxIndex = num;
                            }
                        }
                        int nextIndex = maxIndex + 1;
                        string padded = nextIndex.ToString("000");
                        string newName = Path.Combine(ScriptDt.DirectoryName, "Script_" + padded);
                        ScriptDt.ScriptName = newName;
                        lblScrName.Text = ScriptDt.ScriptName;
                        tbxScriptName.Text = Path.GetFileNameWithoutExtension(ScriptDt.ScriptName);
                    }
                    catch (Exception ex)
                    {
                        // Directory errors are shown to the user and leave the script name
                        // unchanged.
                        MessageBox.Show("Impossible de définir un nom par défaut : " + ex.Message,
                                        "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first match of the pattern in ScriptDt.TempLine, or an empty string when the
        /// line is empty or nothing matches.
        /// </summary>
        private string ReadReg(string pattern)
        {
            if (string.IsNullOrEmpty(ScriptDt.TempLine)) return string.Empty;

            Match m = Regex.Match(ScriptDt.TempLine, pattern);
            if (m.Success) return m.Value;
            return string.Empty;
        }

        /// <summary>
        /// Replaces every match of _tokenPattern in the template with the value for the same token
        /// from row fileIndex. Tokens not in the table are left as they are. Throws
        /// ArgumentOutOfRangeException for an index outside AllColumns. Values that must be strings
        /// in the output are wrapped in double quotes.
        /// </summary>
        public string GenerateScript(string template, int fileIndex)
        {
            if (fileIndex < 0 || fileIndex >= ScriptDt.AllColumns.Count)
                throw new ArgumentOutOfRangeException(nameof(fileIndex));
            DisplayRow row = ScriptDt.AllColumns[fileIndex];
            // In replacement mode a .dxf project file gets the output name of the same path with a
            // .dwg extension, with its backslashes escaped. The extension check uses ==, so it is
            // case-sensitive: ".DXF" does not match.
            if (ScriptDt.Mark == (int)TemplateMark.Replacement && Path.GetExtension(row.ProjectFile) == ".dxf")
            {
                ScriptDt.NewFileName = EscapePath(Path.Combine(Path.GetDirectoryName(row.ProjectFile), Path.GetFileNameWithoutExtension(row.ProjectFile) + ".dwg"));
            }
            // Turns display names into the form the plot command takes. Example: "Plotter (PC3)"
            // becomes "Plotter.PC3" and "Style (CTB)" becomes "Style".
            string plotterName = ScriptDt.PlotterName?.Replace(" (PC3)", ".PC3").Replace(" (Windows)", "") ?? string.Empty;
            string plotStyle = ScriptDt.PlotStyle?.Replace(" (CTB)", "").Replace(" (STB)","") ?? string.Empty;
            // "_FIT" fits the plot to the paper. Otherwise the two scale boxes are joined, for
            // example "1=100".
            string plotScale = chbFit.Checked
                ? "_FIT"
                : txbNumber.Text + "=" + txbNumber2.Text;
            string blockPath = EscapePath(row.BlockFiles);
            string xrefPath = EscapePath(row.XrefFile);
            string imagePath = EscapePath(row.Image);
            // The ordinal comparer makes token lookup exact and case-sensitive. Numbers use the
            // invariant culture so the decimal separator is always a point. Yes/no flags become
            // the Lisp values T and nil. The LSP point tokens turn "10,20" into "10 20", and a
            // missing point becomes "0 0".
            var values = new Dictionary<string, string>
            (StringComparer.Ordinal)
            {
                ["[%NEWFILE%]"] = Quote(ScriptDt.NewFileName),
                ["[%PROJECTFILE%]"] = Quote(row.ProjectFile),
                ["[%XREFFILE%]"] = Quote(xrefPath),
                ["[%XREFWIHOUTEXT%]"] = Quote(GetFileNameWithoutExt(row.XrefFile)),
                ["[%BLOCFILE%]"] = Quote(blockPath),
                ["[%BLOCWIHOUTEXT%]"] = Quote(GetFileNameWithoutExt(row.BlockFiles)),
                ["[%WBLOCKEQUALFILE%]"] = Quote(GetFileNameWithoutExt(row.BlockFiles) + " = "+blockPath),
                ["[%IMAGEFILE%]"] = Quote(imagePath),
                ["[%IMAGEWIHOUTEXT%]"] = Quote(GetFileNameWithoutExt(row.Image)),
                ["[%STRING%]"] = Quote(row.ToString()),
                ["[%ACADTEXT%]"] = Quote(row.AcadText),
                ["[%LAYER1%]"] = Quote(row.LayerName),
                ["[%LAYER2%]"] = Quote(row.LayerName2),
                ["[%COLOR%]"] = Quote(row.AutocadColor.ToString()),
                ["[%COLOR2%]"] = Quote(row.AutocadColor2.ToString()),
                ["[%LINETYPE%]"] = Quote(row.LineType ?? "Continuous"),
                ["[%LINETYPE2%]"] = Quote(row.LineType2 ?? "Continuous"),
                ["[%LAYOUTNAME%]"] = Quote(row.LayoutName),
                ["[%INTEGER%]"] = Quote(row.ToString()),
                ["[%FLOAT%]"] = Quote(row.ToString()),
                ["[%POINT%]"] = row.Coordinate ?? string.Empty,
                ["[%POINTLSP%]"] = row.Coordinate?.Replace(',', ' ') ?? "0 0",
                ["[%SCALE_X%]"] = Convert.ToString(row.XScale ?? 1.0, CultureInfo.InvariantCulture) ?? "",
                ["[%SCALE_Y%]"] = Convert.ToString(row.YScale ?? 1.0, CultureInfo.InvariantCulture) ?? "",
                ["[%INSERT_ANGLE%]"] = Convert.ToString(row.Angle ?? 0.0, CultureInfo.InvariantCulture) ?? "",
                ["[%GLOBAL_SCALE%]"] = Convert.ToString(row.Scale ?? 1.0, CultureInfo.InvariantCulture) ?? "",
                ["[%INSERT_LAYER%]"] = Quote(row.InsertingLayer),
                ["[%TEXT_STYLE%]"] = Quote(row.TextStyle),
                ["[%FONT%]"] = Quote("Arial"),
                ["[%TEXT_WIDTH%]"] = Convert.ToString(row.WidthText, CultureInfo.InvariantCulture) ?? "",
                ["[%TEXT_HEIGHT%]"] = Convert.ToString(row.TextHeight, CultureInfo.InvariantCulture) ?? "",
                ["[%PRINTER%]"] = plotterName ?? "",
                ["[%ZIPFILE%]"] = Quote(row.ProjectName),
                ["[%PLOTTING_STYLE%]"] = plotStyle ?? "",
                ["[%25%]"] = row?.ToString() ?? "",
                ["[%LINEWEIGHT%]"] = Quote(SafeSubstring(row.LineWeight,4)),
                ["[%LINEWEIGHT2%]"] = Quote(SafeSubstring(row.LineWeight2,4)),
                ["[%TOGGLE%]"] = row.Off ? "T" : "nil",
                ["[%FREEZE%]"] = row.Freeze ? "T" : "nil",
                ["[%LOCKED%]"] = row.Locked ? "T" : "nil",
                ["[%TEXTHEIGHT%]"] = Convert.ToString(ScriptDt.ScaleRatio * row.TextHeight, CultureInfo.InvariantCulture) ?? "",
                ["[%PAPER_FORMAT%]"] = ScriptDt.PlotterFormat,
                ["[%PLOT_AREA%]"] = ScriptDt.PlotAreaCommand,
                ["[%POINT1%]"] = row.Point1 ?? "0,0",
                ["[%POINT2%]"] = row.Point2 ?? "0,0",      
                ["[%POINTLSP1%]"] = row.Point1?.Replace(',', ' ')?? "0 0",
                ["[%POINTLSP2%]"] = row.Point2?.Replace(',', ' ')?? "0 0",
                ["[%OFFSET_X%]"] = Convert.ToString(ScriptDt.XOffset, CultureInfo.InvariantCulture) ?? "",
                ["[%OFFSET_Y%]"] = Convert.ToString(ScriptDt.YOffset, CultureInfo.InvariantCulture) ?? "",
                ["[%PLOTOFFSET%]"] = ScriptDt.Center ? "_Center" : new Point2D(ScriptDt.XOffset, ScriptDt.YOffset).ToString(),
                ["[%WORKSPACE%]"] = rdbObject.Checked ? "Objet" : row.LayoutName ?? "",
                ["[%PLOT_SCALE%]"] = plotScale ?? "",
                ["[%PLOT_ORIENTATION%]"] = (ScriptDt.Landscape ? "_Landscape" : "_Portrait") ?? "",
                ["[%PLOT_WEIGHT%]"] = (ScriptDt.WeightLine ? "_Y" : "_N") ?? "",
                ["[%MEASUREMENT_UNIT%]"] = "",
                ["[%LINEWEIGHT_SCALE%]"] = "",
            };
            try
            {
                // Each match is looked up on its own, so a token's value is never scanned again
                // for further tokens.
                return _tokenPattern.Replace(template, m => values.TryGetValue(m.Value, out var replacement) ? replacement : m.Value);
            }
            catch (Exception ex)
            {
                // Any failure during replacement is wrapped with the row index so the caller can
                // tell which row caused it.
                throw new InvalidOperationException($"Erreur lors de la génération du script (index {fileIndex}).", ex);
            }
        }

        /// <summary>
        /// Wraps the value in double quotes. Null becomes an empty quoted string.
        /// </summary>
        private string Quote(string value) => "\"" + (value ?? string.Empty) + "\"";
        /// <summary>
        /// Doubles backslashes and escapes double quotes for use inside a quoted script string.
        /// Example: C:\a\b.dwg becomes C:\\a\\b.dwg.
        /// </summary>
        private string EscapePath(string path) => string.IsNullOrEmpty(path) ? string.Empty : path.Replace("\\", "\\\\").Replace("\"", "\\\"");
        private string GetFileNameWithoutExt(string path) => string.IsNullOrWhiteSpace(path) ? string.Empty : Path.GetFileNameWithoutExtension(path);
        /// <summary>
        /// Returns "_Default" for an empty value and otherwise at most the first length characters.
        /// </summary>
        private string SafeSubstring(string value, int length) => string.IsNullOrEmpty(value) ? "_Default" : (value.Length > length ? value.Substring(0, length) : value);

        /// <summary>
        /// Shows the file dialog and then adds the chosen files to the grid rows according to
        /// selectIndex. Cancelling returns without refreshing the grid. Any exception is shown in a
        /// message box and is not passed on.
        /// </summary>
        public void ReadData(SetComponent selectIndex, string fileFilter, DataGridView dgView)
        {
            try
            {
                 ofdSelectedFile.Multiselect = MultiSelection;
                 ofdSelectedFile.Filter = fileFilter ?? "Tous les fichiers (*.*)|*.*";

                if (ofdSelectedFile.ShowDialog() != DialogResult.OK)
                    return;
                 
                switch (selectIndex)
                {
                    case SetComponent.FirstColumn:
                        ProcessFirstColumn();
                        break;
                    // File, XFile and ImgFile all take the same path. ProcessFileInsertion chooses
                    // the data type from ScriptDt.Mark, not from selectIndex.
                    case SetComponent.File:
                        ProcessFileInsertion();
                        break;
                    case SetComponent.XFile:
                        ProcessFileInsertion();
                        break;
                    case SetComponent.ImgFile:
                        ProcessFileInsertion();
                        break;
                    case SetComponent.WBlock:
                        // While there are more project rows than data rows, the next row without
                        // data is filled in order. Otherwise a new row is appended for the block
                        // file.
                        int nextRow = DataCount;   
                        var fileList = ofdSelectedFile.FileNames;
                        
                        foreach (var fn in fileList)
                        {
                            UpdateCurrentBindingCounter();
                            if ( !File.Exists(fn)) continue;
                            if (DwgCount <= DataCount)
                            {
                                ScriptDt.AllColumns.Add(new DisplayRow(ScriptDt, dgvParameter)
                                {
                                    DataClass = new BlockFile(fn, new Layer("0", 7), new Point2D(), 1, 1, 1, 0)
                                });
                            }
                            else if(DwgCount > DataCount)
                            {
                                ScriptDt.AllColumns[nextRow].DataClass = new BlockFile(fn, new Layer("0", 7), new Point2D(), 1, 1, 1, 0);
                                nextRow++;
                            }
                        }
                        break;
                }
                RefreshGrid(dgView);
            }
            catch (Exception LireException)
            {
                MessageBox.Show("Une erreur est survenue lors de la lecture des données : " + LireException.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds the selected files as project files and then chooses which button-state method del
        /// will run on the next refresh. Files that do not exist, and paths already present with
        /// the exact same text, are skipped.
        /// </summary>
        private void ProcessFirstColumn()
        {
            if (BindingDwgCounter() == 0)
            {
                ScriptDt.StartNumber = 0;
            }
            // Rows up to the current project file count are taken as filled, so filling starts at
            // the first row after them.
            int nextRow = BindingDwgCounter();
            var fileList = ofdSelectedFile.FileNames;
            foreach (var fn in fileList)
            {
                UpdateCurrentBindingCounter();
                //Verifying if File exist or if it's already exist
                if (!File.Exists(fn) || ScriptDt.AllColumns.Any(x => x.ProjectFile == fn)) continue;

                //Checking if loop has to avoid DataClass different of null or create new row
                if (DwgCount >= DataCount)
                {
                    ScriptDt.AllColumns.Add(new DisplayRow(ScriptDt, dgvParameter) { ProjectFile = fn});
                }
                //Filling row with new element
                else if (DwgCount < DataCount)
                {
                    ScriptDt.AllColumns[nextRow].ProjectFile = fn;
                    nextRow++;
                }
            }
            DisplayBinding();
            BindingCounter();
            // StartNumber is reset to 0 when the list was empty and then raised here, so it equals
            // 1 only after the first load into an empty list.
            ScriptDt.StartNumber++;
            if (markOneButton.Contains(ScriptDt.Mark) && BindingDwgCounter() > BindingDataCounter())
            {
                // In print mode buttonOnAndOff is added to the handlers already in del, so both
                // run. Other modes replace del with it.
                if(ScriptDt.Mark == (int)TemplateMark.Print)
                {
                    del += buttonOnAndOff;
                }
                else
                {
                    del = buttonOnAndOff;
                }                
            }
            else if (markTwoButton.Contains(ScriptDt.Mark) && ScriptDt.StartNumber == 1)
            {
                del = buttonOn;
            }
        }
        /// <summary>
        /// Recomputes both cached counts in ScriptDt. Both counts are discarded here.
        /// </summary>
        private void BindingCounter()
        {
            BindingDwgCounter();
            BindingDataCounter();
        }
        private int BindingDwgCounter()
        {
            // Stores the number of rows with a project file in ScriptDt and also returns it.
            return ScriptDt.DwgPathFileCount = ScriptDt.AllColumns.Count(r => r.ProjectFile != null);
        }
        private int BindingDataCounter()
        {
            return ScriptDt.DataClassCount  = ScriptDt.AllColumns.Count(r => r.DataClass != null);
        }
        /// <summary>
        /// Adds each selected file as a data object whose type depends on ScriptDt.Mark: marks 1
        /// and 2 give a block, 3 and 4 an xref, 5 and 6 an image. Any other mark adds nothing. Each
        /// new object starts on layer "0" with color 7 at a default point, with scale 1 and angle
        /// 0.
        /// </summary>
        private void ProcessFileInsertion()
        {
            int nextRow = BindingDataCounter();
            var fileList = ofdSelectedFile.FileNames;
            foreach (var fn in fileList)
            {
                UpdateCurrentBindingCounter();
                if (!File.Exists(fn)) continue;

                //Checking if loop has to avoid DataClass different of null or create new row
                if (DataCount >= DwgCount)
                {
                    if (ScriptDt.Mark == 1 || ScriptDt.Mark == 2)
                    {
                        ScriptDt.AllColumns.Add(new DisplayRow(ScriptDt, dgvParameter) { DataClass = new BlockFile(fn, new Layer("0", 7), new Point2D(), 1, 1, 1, 0) });
                    }
                    else if (ScriptDt.Mark == 3 || ScriptDt.Mark == 4)
                    {
                        ScriptDt.AllColumns.Add(new DisplayRow(ScriptDt, dgvParameter) { DataClass = new Xref(fn, new Layer("0", 7), new Point2D(), 1, 1, 1, 0, false) });
                    }
                    else if (ScriptDt.Mark == 5 || ScriptDt.Mark == 6)
                    {
                        ScriptDt.AllColumns.Add(new DisplayRow(ScriptDt, dgvParameter) { DataClass = new AcadImage(fn, new Layer("0", 7), new Point2D(), 1, 0) });
                    }
                }
                //Filling row with new element
                else if (DataCount < DwgCount)
                {
                    if (ScriptDt.Mark == 1 || ScriptDt.Mark == 2)
                    {
                        AssignDataClassExist(nextRow, new BlockFile(fn, new Layer("0", 7), new Point2D(), 1, 1, 1, 0));
                    }
                    else if (ScriptDt.Mark == 3 || ScriptDt.Mark == 4)
                    {
                        AssignDataClassExist(nextRow, new Xref(fn, new Layer("0", 7), new Point2D(), 1, 1, 1, 0, false));
                    }
                    else if (ScriptDt.Mark == 5 || ScriptDt.Mark == 6)
                    {
                        AssignDataClassExist(nextRow, new AcadImage(fn, new Layer("0", 7), new Point2D(), 1, 0));
                    }
                    nextRow++;
                }
            }
            //Disabling buttons if the condition is reached
            if (new int[] { 2, 4, 6 }.Contains(ScriptDt.Mark) && BindingDwgCounter() == BindingDataCounter())
            {
                del = buttonOff;
            }
        }

        /// <summary>
        /// Refreshes the counts and the grid binding, locks rows against editing, applies the
        /// selection mode, and runs the button-state delegate if one is set. Does nothing after the
        /// count update if the grid or the row list is null.
        /// </summary>
        private void RefreshGrid(DataGridView dgView)
        {
            UpdateCurrentBindingCounter();
            if (dgView == null || ScriptDt.AllColumns == null)
            {
                return;
            }
            DisplayBinding();
            
            if (DataCount == 0)
            {
                for (int i = 0; i < DwgCount; i++)
                {
                    dgvParameter.Rows[i].ReadOnly = true;
                }
            }
            else
            {
                // Locks rows from the last data row through the last project row. Example:
                // DataCount 3 and DwgCount 5 lock rows 2, 3 and 4. The grid must have at least
                // DwgCount rows.
                for (int i = DataCount - 1; i < DwgCount; i++)
                {
                    dgvParameter.Rows[i].ReadOnly = true;
                }
            }
            SelectCell();
            del?.Invoke();
        }

        /// <summary>
        /// Enables both the insert button and the remove button.
        /// </summary>
        public void buttonOn()
        {
            btnInserting.Enabled = true;
            btnRemoveSelection.Enabled = true;
        }
        public void buttonOff()
        {
            btnInserting.Enabled = false;
            btnRemoveSelection.Enabled = false;
        }
        /// <summary>
        /// Enables inserting but keeps removal disabled.
        /// </summary>
        public void buttonOnAndOff()
        {
            btnInserting.Enabled = true;
            btnRemoveSelection.Enabled = false;
        }
        /// <summary>
        /// Selects landscape in both the radio button and ScriptDt so the two agree.
        /// </summary>
        public void ActiveRadioButton()
        {
            rdbLandscape.Checked = true;
            ScriptDt.Landscape = true;
        }
        /// <summary>
        /// Resets both plot offsets to zero in the text boxes and in ScriptDt.
        /// </summary>
        public void InitializeXY()
        {
            txbXaxis.Text = "0.00";
            txbYaxis.Text = "0.00";
            ScriptDt.XOffset = 0.00;
            ScriptDt.YOffset = 0.00;
        }
        /// <summary>
        /// Selects entry 1 when no scale is selected, then copies the scale into the text boxes and
        /// ScriptDt.
        /// </summary>
        private void InitializeScale()
        {
            cmbScale.SelectedIndex = cmbScale.SelectedIndex == -1 ? 1 : cmbScale.SelectedIndex;
            SetScale();
        }
        /// <summary>
        /// Fills empty format offset boxes with "0.00" and parses both boxes with the invariant
        /// culture. Text that cannot be parsed stores 0.
        /// </summary>
        public void InitializeXYFormat()
        {
            txbXOffsetFormat.Text = String.IsNullOrEmpty(txbXOffsetFormat.Text) ? "0.00" : txbXOffsetFormat.Text;
            txbYOffsetFormat.Text = String.IsNullOrEmpty(txbYOffsetFormat.Text) ? "0.00" : txbYOffsetFormat.Text;
            ScriptDt.FormatXOffset = double.TryParse(txbXOffsetFormat.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out var tmp) ? tmp : 0.0;
            ScriptDt.FormatYOffset = double.TryParse(txbYOffsetFormat.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out var tmp2) ? tmp2 : 0.0;
            
        }
        /// <summary>
        /// Applies the checked paper format, or "A0" if none is checked, to ScriptDt and
        /// printerData. The size is scaled to drawing units. If the radio button has no entry in
        /// _formats, nothing changes.
        /// </summary>
        private void InitializeFormat()
        {
            var selectedName = gpbPaperFormat.Controls
               .OfType<RadioButton>()
               .Where(rb => rb.Checked)
               .Select(rb => rb.Text)
               .FirstOrDefault() ?? "A0";

            var target = gpbPaperFormat.Controls
                .OfType<RadioButton>()
                .FirstOrDefault(rb => rb.Text == selectedName);

            if (target == null || !_formats.TryGetValue(target, out var data)) return;

            // The handler is detached while Checked is set so the change does not run
            // rdbutton_CheckedChanged. It is attached again at the end.
            target.CheckedChanged -= rdbutton_CheckedChanged;
            target.Checked = true;

            ScriptDt.Width = data.Item1;
            ScriptDt.Height = data.Item2;
            printerData.PaperFormat = data.Item3;

            double mm = double.TryParse(txbNumber.Text, NumberStyles.Any, CultureInfo.InvariantCulture,out var tmp)?tmp:1.0;
            double unit = double.TryParse(txbNumber2.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out var tmp2)?tmp2:1.0;
            // Drawing units per millimetre. Example: 1:100 gives 100, and a width of 841 with
            // ScriptDt.ScaleRatio 1 gives a real width of 84100. A zero millimetre value uses the
            // unit value alone, which avoids dividing by zero.
            double scaleRatio = mm == 0 ? unit : unit / mm;

            ScriptDt.RealWidth = Math.Round(ScriptDt.Width * ScriptDt.ScaleRatio * scaleRatio, 4);
            ScriptDt.RealHeight = Math.Round(ScriptDt.Height * ScriptDt.ScaleRatio * scaleRatio, 4);

            txbWidth.Text = ScriptDt.RealWidth.ToString(CultureInfo.InvariantCulture);
            txbHeight.Text = ScriptDt.RealHeight.ToString(CultureInfo.InvariantCulture);

            printerData.WidthOfPaper = ScriptDt.RealWidth;
            printerData.HeightOfPaper = ScriptDt.RealHeight;

            target.CheckedChanged += rdbutton_CheckedChanged;
        }
        /// <summary>
        /// Uses the selected plot area, or entry 2 and layout mode when none is selected, and
        /// stores its command in printerData and ScriptDt. The change handler is detached so this
        /// setup does not trigger it.
        /// </summary>
        private void InitializePlottingArea()
        {
            cmbPlotArea.SelectedIndexChanged -= cmbPlotArea_SelectedIndexChanged;
            if (cmbPlotArea.SelectedIndex == -1)
            {
                cmbPlotArea.SelectedIndex = 2;
                isLayout = true;
            }
            // The selected item's text must be a key in PlotAreaPaperSpace, or the lookup throws.
            printerData.PlottedZone = printerData.PlotAreaPaperSpace[cmbPlotArea.SelectedItem.ToString()];
            ScriptDt.PlotAreaCommand = printerData.PlottedZone;
            chbPosition.Enabled = false;
            chbFit.Enabled = false;
            cmbPlotArea.SelectedIndexChanged += cmbPlotArea_SelectedIndexChanged;
        }
        /// <summary>
        /// The selected scale must read "integer:integer", such as "1:100". Otherwise int.Parse or
        /// the index into parts throws.
        /// </summary>
        private void SetScale()
        {
            var parts = cmbScale.SelectedItem.ToString().Split(':');
            txbNumber.Text = parts[0];
            ScriptDt.NumberMM = int.Parse(parts[0]);
            txbNumber2.Text = parts[1];
            ScriptDt.NumberUnit = int.Parse(parts[1]);
        }
        /// <summary>
        /// Applies the selection mode stored in ScriptDt to the parameter grid.
        /// </summary>
        private void SelectCell()
        {
            dgvParameter.SelectionMode = ScriptDt.DgvSelectMode;
        }
    }
}

/*
 * Event handlers of the main window that turn user actions on the template list, the parameter
 * grid and the print settings into updates of ScriptDt and printerData, and finally into script
 * creation. Choosing a template resets ScriptDt, sets Mark from the list position and loads the
 * matching script file, while grid handlers place the current cell, copy data values into rows and
 * parse point cells. The print handlers form a chain: a paper format or scale edit sets Width and
 * Height, AssignScale turns them into RealWidth and RealHeight, and UpdatePoints rewrites the
 * Point1 and Point2 strings of the columns. The plot area combo sets the isWindow, isLayout,
 * isDisplay and isExtended flags, which the space radio buttons and HandleDisplayLogic then read.
 * btnCreateScript_Click runs a chain of checks, each of which shows a message and stops, before it
 * calls CreateScript.
 */
using System.Collections.Generic;
using TemplateLibrary;
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TemplLib;
using System.Globalization;
using System.Drawing;
using System.Runtime;

namespace Template
{
    public partial class MainWin : Form, IScriptView
    {
        /// <summary>
        /// Moves the grid's current cell back to the position held in rowIndexNumber and
        /// colIndexNumber, choosing a case from DwgCount and DataCount: both filled, only data, or
        /// only drawings.
        /// </summary>
        void PlaceCurrentCell()
        {
            // Runs before the null check, so the binding counters are refreshed even when the grid
            // has no current cell.
            UpdateCurrentBindingCounter();
            if (dgvParameter?.CurrentCell == null)
                return;

            // rowIndexNumber is one-based: a value of 3 targets row index 2, and 0 gives -1, which
            // fails every range check below.
            int i = rowIndexNumber - 1;

            if (DwgCount > 0 && DataCount > 0)
            {
                // The new-row and visibility checks matter because WinForms throws when
                // CurrentCell is set to a cell in an invisible row. When the row is out of range,
                // a single bound drawing with column 0 falls back to row 0, cell 1, and a single
                // data entry with a column above 0 selects row 0, cell 0.
                if (i >= 0 && i < DataCount && !dgvParameter.Rows[i].IsNewRow && dgvParameter.Rows[i].Visible)
                    dgvParameter.CurrentCell = dgvParameter.Rows[i].Cells[colIndexNumber];
                else if (BindingDwgCounter() == 1 && colIndexNumber == 0)
                    dgvParameter.CurrentCell = dgvParameter.Rows[0].Cells[1];
                else if (BindingDataCounter() == 1 && colIndexNumber > 0)
                    dgvParameter.Rows[0].Cells[0].Selected = true;
            }
            else if (DwgCount == 0 && DataCount > 0)
            {
                // With no drawings, the only bound is DataCount, and the selection is cleared
                // first so that only the restored cell stays selected.
                if (i >= 0 && i < DataCount)
                {
                    dgvParameter.ClearSelection();
                    dgvParameter.CurrentCell = dgvParameter.Rows[i].Cells[colIndexNumber];
                }
            }
            else if (DwgCount > 0 && DataCount == 0 && i >= 0 && i < DwgCount && !dgvParameter.Rows[i].IsNewRow && dgvParameter.Rows[i].Visible)
                dgvParameter.CurrentCell = dgvParameter.Rows[i].Cells[colIndexNumber];
        }

        /// <summary>
        /// Copies each column's DataClass values into the grid row with the same index as that
        /// column in ScriptDt.AllColumns. Value i goes to cell i + 1, so cell 0 of each row is
        /// never written here.
        /// </summary>
        void FillCell()
        {
            // Grid rows are addressed by the AllColumns index, so the grid needs at least as many
            // rows as AllColumns has entries.
            for (int index = 0; index < ScriptDt.AllColumns.Count; index++)
            {
                IDataClass DataClass = ScriptDt.AllColumns[index].DataClass;
                if (DataClass == null)
                    continue;
                // The values are materialised once so that Count and indexing work on a stable
                // list.
                var values = DataClass.GetValues().ToList();
                for (int i = 0; i < values.Count; i++)
                {
                    // Values that would fall past the last grid column are dropped. For example,
                    // with 3 values and 3 grid columns, values 0 and 1 go to cells 1 and 2, and
                    // value 2 is skipped.
                    if (i + 1 < dgvParameter.Columns.Count)
                        dgvParameter.Rows[index].Cells[i + 1].Value = values[i];
                }
            }
        }
        /// <summary>
        /// Left file button: the chained assignment turns on multi-selection both for the form and
        /// in ScriptDt before the file dialog opens.
        /// </summary>
        void btnDwgFile_Click(object sender, EventArgs e)
        {
            MultiSelection = ScriptDt.MultiSelectBtnLeft = true;
            // Only the Replacement template also accepts DXF files. Every other template offers
            // DWG only.
            if (ScriptDt.Mark == (int)TemplLib.TemplateMark.Replacement)
            {
                ReadData(SetComponent.FirstColumn, @"Fichiers (*.DWG; *.DXF)|*.dwg; *.dxf", dgvParameter);
            }
            else
                ReadData(SetComponent.FirstColumn, @"Fichiers *.DWG|*.dwg", dgvParameter);
        }

        /// <summary>
        /// Right button: multi-selection follows ScriptDt.MultiSelectBtnRight. The tag "insertion"
        /// opens the file reader with the template's own filter, "saisie" uses the overload without
        /// a filter, and any other tag does nothing.
        /// </summary>
        void btnInserting_Click(object sender, EventArgs e)
        {
            MultiSelection = ScriptDt.MultiSelectBtnRight;
            if (ScriptDt.Tag == "insertion")
                ReadData(ScriptDt.SetComponent, ScriptDt.FileFilter, dgvParameter);
            else if (ScriptDt.Tag == "saisie")
                ReadData(ScriptDt.SetComponent, dgvParameter);
        }

        /// <summary>
        /// Checks run in a fixed order. The first one that fails shows its message and returns, so
        /// the user sees one problem at a time.
        /// </summary>
        void btnCreateScript_Click(object sender, EventArgs e)
        {

            // The counters are refreshed here so that the DataCount and DwgCount comparisons below
            // use current values.
            UpdateCurrentBindingCounter();

            // A template that needs data but has none may still proceed only in paper space with a
            // plot area other than a window.
            if (DataCount == 0 && ScriptDt.HasData)
            {
                if (!rdbPaper.Checked || isWindow)
                {
                    ShowWarning("Ajouter les données");
                    return;
                }
            }
            // When SameList is set, every drawing row needs its data row. For example, 4 drawings
            // with 3 data entries are blocked.
            if (SameList && DwgCount > DataCount)
            {
                ShowWarning("Finaliser les entrées dans la grille");
                return;
            }
            if (string.IsNullOrWhiteSpace(ScriptDt.SelectedTemplate))
            {
                ShowInfo("Sélectionner un gabarit de script.");
                return;
            }
            // The workspace choice is required only when both radio buttons are enabled.
            if (rdbObject.Enabled && rdbPaper.Enabled && !rdbObject.Checked && !rdbPaper.Checked)
            {
                ShowWarning("Sélectionner un espace de travail");
                return;
            }

            // Print templates need both a printer and a plot style, and each is checked separately
            // so the message names the missing one.
            if (ScriptDt.Mark == (int)TemplateMark.Print && cmbPrinter.SelectedItem == null)
            {
                ShowWarning("Choisissez une imprimante");
                return;
            }
            if (ScriptDt.Mark == (int)TemplateMark.Print && cmbPlotStyle.SelectedItem == null)
            {
                ShowWarning("Choisissez un style de tracé");
                return;
            }
            // Only marks listed in MarksRequiringCompleteData are held to the rule that every
            // bound drawing has bound data.
            bool hasRequiredData = MarksRequiringCompleteData.Contains(ScriptDt.Mark);
            // Model space with a plot area other than a window is exempt from that completeness
            // rule.
            bool IsSpecialCase = rdbObject.Checked && !isWindow;

            if (hasRequiredData && BindingDwgCounter() > BindingDataCounter() && !IsSpecialCase)
            {
                ShowWarning("Complétez les entrées dans la grille");
                return;
            }
            // Any exception from CreateScript is shown in an error box with its message and is not
            // passed on, so the form stays open.
            try { CreateScript(); }
            catch (Exception ex)
            { MessageBox.Show("Erreur lors de la création du script." + "\n\n" + ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Shared warning box with the fixed caption "Action", used by the validation checks.
        /// </summary>
        static void ShowWarning(string message) =>
      MessageBox.Show(message, "Action", MessageBoxButtons.OK, MessageBoxIcon.Warning);

        static void ShowInfo(string message) =>
            MessageBox.Show(message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

        /// <summary>
        /// Public and static so any form can be closed through the same Yes/No prompt. The form
        /// closes only on Yes.
        /// </summary>
        public static void ConfirmationApp(Form frm)
        {
            if (MessageBox.Show("Quitter l'application ?", "Message de confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                frm.Close();
        }

        /// <summary>
        /// The gray placeholder text is mapped to an empty script name, so the hint never becomes a
        /// real name.
        /// </summary>
        void tbxScriptName_TextChanged(object sender, EventArgs e)
        {
            ScriptDt.ScriptName = tbxScriptName.Text == DefaultScriptText ? string.Empty : tbxScriptName.Text;
        }

        /// <summary>
        /// Handles a change of template. It ignores the re-entrant change raised by
        /// RestorePreviousSelection, an empty selection and a re-selection of the same index, and
        /// it asks for confirmation when columns already exist.
        /// </summary>
        void lbxTemplate_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_restoringSelection)
                return; // Ignore les événements réentrants

            if (lbxTemplate.SelectedIndex < 0 || lbxTemplate.SelectedItem is null)
                return;

            // The index is captured once because RestorePreviousSelection may change SelectedIndex
            // before this handler ends.
            int selectedIndex = lbxTemplate.SelectedIndex;

            // Cas : re-sélection de l'élément déjà sélectionné
            if (selectedIndex == _previousTemplateIndex)
                return;

            // Demande de confirmation si des données existent déjà
            if (ScriptDt.AllColumns?.Any() == true && selectedIndex != _previousTemplateIndex)
            {
                const string message = "Voulez-vous changer de modèle ?";
                // On any answer other than Yes, the list returns to the previous template and no
                // data is reset.
                if (MessageBox.Show(message, "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    RestorePreviousSelection();
                    return;
                }
            }

            // Sélection validée - mise à jour des données
            ScriptDt.InitializeScriptData();
            // The index is stored before ApplyTemplateSelection, so a later event for the same
            // index returns early even if applying the template stops part way.
            DisplayUnits();
            _previousTemplateIndex = selectedIndex;

            // Application du modèle sélectionné
            ApplyTemplateSelection();
            // Clears the name label left over from the previous template.
            lblScrName.Text = string.Empty;
        }


        /// <summary>
        /// Sets _restoringSelection around the SelectedIndex assignment so that the
        /// SelectedValueChanged it raises returns at once instead of asking again. With no previous
        /// template (index below 0), the new selection is kept.
        /// </summary>
        private void RestorePreviousSelection()
        {
            if (_previousTemplateIndex < 0)
                return;

            _restoringSelection = true;
            lbxTemplate.SelectedIndex = _previousTemplateIndex;
            lbxTemplate.Focus();
            _restoringSelection = false;
        }

        /// <summary>
        /// Stores the chosen template name, shows it as the title and sets Mark. It then resolves
        /// the script file and loads it through Configuration and ReadScript.
        /// </summary>
        private void ApplyTemplateSelection()
        {
            if (lbxTemplate.SelectedItem is not string selectedTemplate || string.IsNullOrWhiteSpace(selectedTemplate))
                return;

            // Mise à jour des données de script
            ScriptDt.SelectedTemplate = selectedTemplate;

            // Mise à jour de l'interface
            lblTitle.Visible = true;
            lblTitle.Text = selectedTemplate;
            // Mark is the one-based list position: the third item gives Mark 3, which is then
            // compared against TemplateMark values across the handlers.
            ScriptDt.Mark = lbxTemplate.SelectedIndex + 1;

            // Chargement du fichier de script
            var scriptValue = ScriptDt.TemplateScr?.getValue(selectedTemplate);
            // When TemplateScr has no file for this name, the title and Mark stay set but
            // Configuration and ReadScript are skipped.
            if (string.IsNullOrWhiteSpace(scriptValue))
                return;

            // The file is looked up in the Build folder under AppPath. A null AppPath gives the
            // relative path Build plus the script value.
            ScriptDt.TemplateFile = Path.Combine(ScriptDt.AppPath ?? string.Empty, "Build", scriptValue);
            Configuration();
            ReadScript();
        }


        /// <summary>
        /// Together with the LostFocus and TextChanged handlers, this keeps a gray placeholder:
        /// focus clears the hint and switches to black text.
        /// </summary>
        void tbxScriptName_GotFocus(object sender, EventArgs e)
        {
            if (sender is TextBox tb && tb.Text == DefaultScriptText)
            {
                tb.Text = string.Empty;
                tb.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Leaving the box blank or whitespace-only puts the gray hint back, which TextChanged then
        /// maps to an empty ScriptName.
        /// </summary>
        void tbxScriptName_LostFocus(object sender, EventArgs e)
        {
            if (sender is TextBox tb && string.IsNullOrWhiteSpace(tb.Text))
            {
                tb.Text = DefaultScriptText;
                tb.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// With EraseAllRow set, both the path and the data of the current row are deleted.
        /// Otherwise, only a current cell in column 0 deletes the path, and any other column does
        /// nothing.
        /// </summary>
        void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvParameter.CurrentCell == null)
                return;

            int rowIndex = dgvParameter.CurrentCell.RowIndex;
            if (ScriptDt.EraseAllRow)
                DeleteBoth(rowIndex);
            else if (dgvParameter.CurrentCell.ColumnIndex <= 0)
                DeletePath(rowIndex);
        }

        /// <summary>
        /// Removes only the data of the current row. Column 0 is ignored, so the path is kept.
        /// </summary>
        void btnRemoveSelection_Click(object sender, EventArgs e)
        {
            if (dgvParameter.CurrentCell == null)
                return;
            if (dgvParameter.CurrentCell.ColumnIndex == 0)
                return;

            DeleteDataClass(dgvParameter.CurrentCell.RowIndex);
        }

        /// <summary>
        /// Keeps the last known current row in _dgvIndex. When the grid has no current cell, the
        /// old value is left in place.
        /// </summary>
        void dgvParameter_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvParameter.CurrentCell != null)
                _dgvIndex = dgvParameter.CurrentCell.RowIndex;
        }

        /// <summary>
        /// Setting Checked raises rdbObject_CheckedChanged before the plot area list is rebuilt for
        /// the new space.
        /// </summary>
        void rdbObject_Click(object sender, EventArgs e)
        {
            rdbObject.Checked = true;
            printerData.SetListPlotArea();
        }

        /// <summary>
        /// Same pattern as the model space button: Checked first, which raises
        /// rdbPaper_CheckedChanged, then the plot area list is rebuilt.
        /// </summary>
        void rdbPaper_Click(object sender, EventArgs e)
        {
            rdbPaper.Checked = true;
            printerData.SetListPlotArea();
        }

        /// <summary>
        /// Reacts only for print templates, on both check and uncheck. A window or layout area
        /// shows the window display, and the display or extents area shows the data. Setting
        /// SelectedItem can raise cmbPlotArea_SelectedIndexChanged, which recomputes the flags and
        /// reruns HandleDisplayLogic.
        /// </summary>
        void rdbObject_CheckedChanged(object sender, EventArgs e)
        {
            if (ScriptDt.Mark == (int)TemplateMark.Print)
            {
                if (isWindow || isLayout)
                {
                    DisplayWindow();
                    cmbPlotArea.SelectedItem = "Fenêtre";
                    cmbPlotArea.Text = "Fenêtre";
                }

                else if (isDisplay)
                {
                    DisplayData();
                    cmbPlotArea.SelectedItem = "Affichage";
                    cmbPlotArea.Text = "Affichage";
                }

                else if (isExtended)
                {
                    DisplayData();
                    cmbPlotArea.SelectedItem = "Étendu";
                    cmbPlotArea.Text = "Étendu";
                }
            }
        }

        /// <summary>
        /// The plot area list is rebuilt before an item is selected, so the label chosen below must
        /// exist in the new list. A window area only reselects its label here, and a layout area is
        /// not matched at all.
        /// </summary>
        void rdbPaper_CheckedChanged(object sender, EventArgs e)
        {
            if (ScriptDt.Mark == (int)TemplateMark.Print)
            {
                printerData.SetListPlotArea();
                if (isWindow)
                {
                    cmbPlotArea.SelectedItem = "Fenêtre";
                    cmbPlotArea.Text = "Fenêtre";
                }
                else if (isDisplay)
                {
                    DisplayDataInPaperSpace();
                    cmbPlotArea.SelectedItem = "Affichage";
                    cmbPlotArea.Text = "Affichage";
                }

                else if (isExtended)
                {
                    DisplayDataInPaperSpace();
                    cmbPlotArea.SelectedItem = "Étendu";
                    cmbPlotArea.Text = "Étendu";
                }
            }
        }

        /// <summary>
        /// AllAutocadVersion is indexed by the combo position, so its order must match the combo
        /// items. The version is stored in the static ScriptData.AutocadVersion.
        /// </summary>
        void cmbVersion_SelectedIndexChanged(object sender, EventArgs e)
        {
            ScriptData.AutocadVersion = ScriptDt.AllAutocadVersion[cmbVersion.SelectedIndex];

            // Version number and temp backup are set before the printerData null check, so they
            // run even before printerData exists.
            ScriptDt.AcadVersionNumber(ScriptData.AutocadVersion);
            SetTempBackup();
            if (printerData == null)
                return;

            // Layout is suspended while the three combos are cleared and refilled from the
            // version's folder. The finally block resumes layout even if a reload throws.
            SuspendLayout();
            try
            {
                cmbPrinter.Text = string.Empty;
                cmbFormat.Text = string.Empty;
                cmbPlotStyle.Text = string.Empty;
                printerData.GetFolderPathForAutocadVersion(ScriptData.AutocadVersion);
                printerData.DisplayPrintersInComboBox();
                printerData.DisplayStyleInComboBox();
            }
            finally { ResumeLayout(true); }
        }

        /// <summary>
        /// Closes the window only after the user confirms.
        /// </summary>
        void btnExit_Click(object sender, EventArgs e)
        {
            ConfirmationApp(this);
        }

        /// <summary>
        /// Owner-draw handler for the template list: it draws each item vertically centred, with
        /// the highlight colour when selected. An index of -1 is raised for an empty list and draws
        /// nothing.
        /// </summary>
        void lbxTemplate_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;

            e.DrawBackground();
            string itemText = lbxTemplate.Items[e.Index].ToString() ?? string.Empty;

            using var sf = new StringFormat
            {
                LineAlignment = StringAlignment.Center,
                Alignment = StringAlignment.Near
            };

            // Détermine si l'élément est sélectionné
            Brush textBrush = (e.State & DrawItemState.Selected) == DrawItemState.Selected
                ? SystemBrushes.HighlightText
                : SystemBrushes.WindowText;

            // Dessine le texte centré verticalement
            e.Graphics.DrawString(itemText, e.Font, textBrush, e.Bounds, sf);

            // The focus rectangle is drawn last so that it stays above the text.
            e.DrawFocusRectangle();
        }


        /// <summary>
        /// Writes an edited combo or check box cell back to the ScriptDt.AllColumns entry of the
        /// same row index, chosen by the column's DataPropertyName.
        /// </summary>
        void dgvParameter_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return; // Ignorer les en-têtes

            if (!(dgvParameter.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn) ||
                !(dgvParameter.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
                return;

            var value = dgvParameter.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            MessageBox.Show($"Valeur modifiée : {value}");

            var dataPropertyName = dgvParameter.Columns[e.ColumnIndex].DataPropertyName;

            // Text columns take the value's string form, and the check box columns off, freeze and
            // locked are cast to bool. Any other property name changes nothing.
            switch (dataPropertyName)
            {
                case "LineType":
                    ScriptDt.AllColumns[e.RowIndex].LineType = value.ToString();
                    break;

                case "LineType2":
                    ScriptDt.AllColumns[e.RowIndex].LineType2 = value.ToString();
                    break;

                case "LineWeight":
                    ScriptDt.AllColumns[e.RowIndex].LineWeight = value.ToString();
                    break;

                case "LineWeight2":
                    ScriptDt.AllColumns[e.RowIndex].LineWeight2 = value.ToString();
                    break;

                case "off":
                    ScriptDt.AllColumns[e.RowIndex].Off = (bool)value;
                    break;

                case "freeze":
                    ScriptDt.AllColumns[e.RowIndex].Freeze = (bool)value;
                    break;

                case "locked":
                    ScriptDt.AllColumns[e.RowIndex].Locked = (bool)value;
                    break;

                default:
                    // Si aucune correspondance n'est trouvée, on ne fait rien
                    break;
            }
            // Reads the bound DisplayRow of the same row from the binding source.
            var result = bindingsource[e.RowIndex] as DisplayRow;
            if (result != null)
                MessageBox.Show("ProjectFile : " + result.ProjectFile);
            // An edit in the LineType column is also copied to the displayRow field.
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvParameter.Columns["LineType"].Index)
            {
                var item = bindingsource[e.RowIndex] as DisplayRow;
                if (item != null)
                    displayRow.LineType = item.LineType;
            }
        }


        /// <summary>
        /// Shows the current cell's row and column indexes in a message box.
        /// </summary>
        void GetCurrentCellButton_Click(object sender, EventArgs e)
        {
            MessageBox.Show(String.Format("Row: {0}, Column: {1}",
                dgvParameter.CurrentCell.RowIndex, dgvParameter.CurrentCell.ColumnIndex),
                "Current Cell");
        }

        /// <summary>
        /// Records the column of the new current cell, and keeps the old value when there is none.
        /// </summary>
        void dgvParameter_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dgvParameter.CurrentCell != null)
                SelectedColumn = dgvParameter.CurrentCell.ColumnIndex;
        }

        /// <summary>
        /// The name label fills the client width minus 700 pixels. A client width of 1200 gives
        /// 500.
        /// </summary>
        void MainWin_Resize(object sender, EventArgs e)
        {
            lblScrName.Width = ClientSize.Width - 700;
        }

        void cmbPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text and index are read together, so the name and position stored in ScriptDt
            // always refer to the same printer.
            ScriptDt.PlotterName = cmbPrinter.Text;
            ScriptDt.PlotterIndex = cmbPrinter.SelectedIndex;
            // The format list follows the printer by index, so Printers must keep the same order
            // as the printer combo items. With no printer selected there is no format list.
            cmbFormat.DataSource = ScriptDt.PlotterIndex >= 0 ? printerData.Printers[ScriptDt.PlotterIndex].AvailableFormats : null;
        }

        void cmbFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            ScriptDt.PlotterFormat = cmbFormat.Text;
        }

        /// <summary>
        /// CheckedChanged fires for both the button being unchecked and the one being checked. Only
        /// the checked button that has an entry in _formats copies its size, sets the printer's
        /// paper format, and then recomputes scale and points.
        /// </summary>
        void rdbutton_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is RadioButton radioButton && radioButton.Checked && _formats.TryGetValue(radioButton, out var size))
            {
                ScriptDt.Width = size.Width;
                ScriptDt.Height = size.Height;
                printerData.PaperFormat = size.FormatName;

                AssignScale();
                UpdatePoints();
            }
        }

        /// <summary>
        /// Met à jour les valeurs de ScriptDt.RealWidth et ScriptDt.RealHeight en fonction
        /// des valeurs de l'échelle et du format de papier sélectionné.
        /// </summary>
        void AssignScale()
        {
            // Both scale fields are parsed with the invariant culture, where the point is the
            // decimal separator. A zero first value stops the method before the division.
            if (!double.TryParse(txbNumber.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out double scale1) ||
                !double.TryParse(txbNumber2.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out double scale2) ||
                scale1 == 0)
            {
                return;
            }

            // For example, txbNumber 1 and txbNumber2 100 give a ratio of 100. A width of 420 with
            // ScriptDt.ScaleRatio 1 then gives a RealWidth of 42000.
            double scaleRatio = scale2 / scale1;


            ScriptDt.RealWidth = Math.Round(ScriptDt.Width * ScriptDt.ScaleRatio * scaleRatio, 4);
            ScriptDt.RealHeight = Math.Round(ScriptDt.Height * ScriptDt.ScaleRatio * scaleRatio, 4);

            // The TextChanged handlers are unhooked while the computed sizes are written.
            // Otherwise, txbWidth_TextChanged would run GetPaperFormat, which could check a format
            // button and call AssignScale again.
            txbWidth.TextChanged -= txbWidth_TextChanged;
            txbHeight.TextChanged -= txbHeight_TextChanged;

            txbWidth.Text = ScriptDt.RealWidth.ToString(CultureInfo.InvariantCulture);
            txbHeight.Text = ScriptDt.RealHeight.ToString(CultureInfo.InvariantCulture);
            txbWidth.TextChanged += txbWidth_TextChanged;
            txbHeight.TextChanged += txbHeight_TextChanged;

            // Update PrinterData
            printerData.WidthOfPaper = ScriptDt.RealWidth;
            printerData.HeightOfPaper = ScriptDt.RealHeight;
        }

        /// <summary>
        /// The X offset is stored only once the text box validates its value.
        /// </summary>
        void txbXaxis_ValueValidated(object sender, EventArgs e)
        {
            ScriptDt.XOffset = txbXaxis.DoubleValue;
        }

        void txbYaxis_ValueValidated(object sender, EventArgs e)
        {
            ScriptDt.YOffset = txbYaxis.DoubleValue;
        }

        /// <summary>
        /// When checked, the plot is centred and the offset boxes are disabled. When unchecked,
        /// PlotOffset is built from the X and Y offsets stored at that moment. The offset handlers
        /// update only XOffset and YOffset, not PlotOffset.
        /// </summary>
        void chbPosition_CheckedChanged(object sender, EventArgs e)
        {
            ScriptDt.Center = chbPosition.Checked;
            if (chbPosition.Checked)
            {
                txbXaxis.Enabled = false;
                txbYaxis.Enabled = false;
                ScriptDt.PlotOffset = "_Center";
            }
            else
            {
                txbXaxis.Enabled = true;
                txbYaxis.Enabled = true;
                ScriptDt.PlotOffset = new Point2D(ScriptDt.XOffset, ScriptDt.YOffset).ToString();
            }
        }

        void chbLineWeight_CheckedChanged(object sender, EventArgs e)
        {
            ScriptDt.WeightLine = chbLineWeight.Checked;
        }

        /// <summary>
        /// Both flags are read from their own buttons, so they stay opposite as long as exactly one
        /// button is checked.
        /// </summary>
        void rdbOrientation_CheckedChanged(object sender, EventArgs e)
        {
            ScriptDt.Landscape = rdbLandscape.Checked;
            ScriptDt.Portrait = rdbPortrait.Checked;
        }

        /// <summary>
        /// SetScale runs only when the selected text matches the pattern. UpdatePoints runs for any
        /// non-null item.
        /// </summary>
        void cmbScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            string? selectedScale = cmbScale.SelectedItem?.ToString();
            if (selectedScale == null)
            {
                return;
            }

            if (Regex.IsMatch(selectedScale, @"[%0 - 9:%]"))
                SetScale();
            UpdatePoints();
        }

        /// <summary>
        /// AssignScale runs only when the other scale field is filled too. The combo then shows the
        /// matching n:m entry, such as "1:50" for 1 and 50, or index 0 when there is no match.
        /// Setting SelectedIndex can raise cmbScale_SelectedIndexChanged.
        /// </summary>
        void txbNumber_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txbNumber2.Text))
            {
                AssignScale();
                // Update option list
                if (printerData != null && printerData.ScaleList.Contains(txbNumber.Text + ":" + txbNumber2.Text))
                    cmbScale.SelectedIndex = printerData.ScaleList.IndexOf(txbNumber.Text + ":" + txbNumber2.Text);
                else cmbScale.SelectedIndex = 0;
            }
            UpdatePoints();
        }

        /// <summary>
        /// Mirror of txbNumber_TextChanged for the second scale value: the same n:m lookup and
        /// fallback to index 0.
        /// </summary>
        void txbNumber2_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txbNumber.Text))
            {
                AssignScale();
                // Update option list
                if (printerData != null && printerData.ScaleList.Contains(txbNumber.Text + ":" + txbNumber2.Text))
                    cmbScale.SelectedIndex = printerData.ScaleList.IndexOf(txbNumber.Text + ":" + txbNumber2.Text);
                else cmbScale.SelectedIndex = 0;
            }
            UpdatePoints();
        }

        /// <summary>
        /// Runs for edits made in the box itself, since AssignScale unhooks this handler while it
        /// writes. A parsable width is passed to printerData, which then tries to match a paper
        /// format.
        /// </summary>
        void txbWidth_TextChanged(object sender, EventArgs e)
        {
            if (double.TryParse(txbWidth.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out double width))
            {
                printerData.WidthOfPaper = width;
                GetPaperFormat(_formats);
            }
        }

        void txbHeight_TextChanged(object sender, EventArgs e)
        {
            if (double.TryParse(txbHeight.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out double height))
            {
                printerData.HeightOfPaper = height;
                GetPaperFormat(_formats);
            }
        }

        /// <summary>
        /// Builds a "width,height" key from printerData and checks the format button for one of six
        /// fixed pairs. For example, 420 and 297 give "420,297" and check rdbA3. Any other pair
        /// leaves the buttons as they are. Checking a button raises rdbutton_CheckedChanged.
        /// </summary>
        void GetPaperFormat(Dictionary<RadioButton, (int Width, int Height, string Format)> DataFormat)
        {
            string Paper = printerData.WidthOfPaper.ToString() + "," + printerData.HeightOfPaper.ToString();
            switch (Paper)
            {
                case "1188,840":
                    rdbA0.Checked = true;
                    break;

                case "840,594":
                    rdbA1.Checked = true;
                    break;

                case "594,420":
                    rdbA2.Checked = true;
                    break;

                case "420,297":
                    rdbA3.Checked = true;
                    break;

                case "297,210":
                    rdbA4.Checked = true;
                    break;

                case "210,148":
                    rdbA5.Checked = true;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Only labels that are keys of printerData.PlotAreaPaperSpace are handled. The flags are
        /// set before UpdateUIState and HandleDisplayLogic because both read them.
        /// </summary>
        void cmbPlotArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            string? selectedArea = cmbPlotArea.SelectedItem as string;
            if (selectedArea == null)
                return;
            string? area;
            if (!printerData.PlotAreaPaperSpace.TryGetValue(selectedArea, out area))
                return;
            // Empty scale fields are initialised first, so that later scale calculations have both
            // values.
            if (string.IsNullOrEmpty(txbNumber.Text) || string.IsNullOrEmpty(txbNumber2.Text))
                InitializeScale();

            isWindow = selectedArea == "Fenêtre";
            isLayout = selectedArea == "Présentation";
            isDisplay = selectedArea == "Affichage";
            isExtended = selectedArea == "Étendu";

            // Update UI states
            UpdateUIState();
            // The command is looked up again by the combo text, which is the key that was just
            // validated above.
            if (!string.IsNullOrEmpty(cmbPlotArea.Text))
                ScriptDt.PlotAreaCommand = printerData.PlotAreaPaperSpace[cmbPlotArea.Text];

            // Handle displays
            HandleDisplayLogic();

            // Keep string in dictionary
            printerData.PlottedZone = area;
        }

        /// <summary>
        /// A layout area enables the manual X and Y offsets and disables centring and fit. Every
        /// other area forces centring on. The paper format group is available only for a window
        /// area.
        /// </summary>
        private void UpdateUIState()
        {
            chbPosition.Enabled = !isLayout;
            // Setting Checked raises chbPosition_CheckedChanged when the value changes, which also
            // updates PlotOffset. The next two lines leave the offset boxes in the same state.
            chbPosition.Checked = !isLayout;

            txbXaxis.Enabled = isLayout;
            txbYaxis.Enabled = isLayout;
            chbFit.Enabled = !isLayout;
            gpbPaperFormat.Enabled = isWindow;
        }

        /// <summary>
        /// Picks the display routine from the checked space and the flags. A window area
        /// initialises the format before it is shown, and with neither space checked nothing is
        /// drawn.
        /// </summary>
        private void HandleDisplayLogic()
        {
            if (rdbPaper.Checked)
            {
                if (isWindow)
                {
                    InitializeFormat();
                    DisplayWindowInPaperSpace();
                }
                else if (isLayout)
                {
                    DisplayLayout();
                }
                else
                {
                    DisplayDataInPaperSpace();
                }
            }
            else if (rdbObject.Checked)
            {
                if (isWindow)
                {
                    InitializeFormat();
                    DisplayWindow();
                }
                else
                {
                    DisplayData();
                }
            }
        }

        /// <summary>
        /// While fit to paper is on, the scale inputs are disabled, since the plot is not drawn at
        /// a fixed scale.
        /// </summary>
        void chbFit_CheckedChanged(object sender, EventArgs e)
        {
            ScriptDt.FitToPaper = chbFit.Checked;

            if (chbFit.Checked)
            {
                txbNumber.Enabled = false;
                txbNumber2.Enabled = false; // don't use values
                cmbScale.Enabled = false;
            }
            else
            {
                txbNumber.Enabled = true;
                txbNumber2.Enabled = true; // Use values too
                cmbScale.Enabled = true;
            }
        }

        /// <summary>
        /// Holds the last unit applied, so a repeated event for the same item does not apply the
        /// unit again.
        /// </summary>
        object _previousSelection;// to prevent multiple unit change
        /// <summary>
        /// Applies the new unit, then recomputes the scaled size and points, and only then records
        /// the item as applied.
        /// </summary>
        void cmbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (object.Equals(cmbUnit.SelectedItem, _previousSelection))
            {
                return;
            }
            SetUnit();
            if (txbNumber.Text != null)
            {
                AssignScale();
                UpdatePoints();
            }
            _previousSelection = cmbUnit.SelectedItem;
        }

        /// <summary>
        /// The format's origin moved, so the stored corner points are rebuilt from the new offset.
        /// </summary>
        void txbXOffsetFormat_ValueValidated(object sender, EventArgs e)
        {
            ScriptDt.FormatXOffset = txbXOffsetFormat.DoubleValue;
            UpdatePoints();
        }

        void txbYOffsetFormat_ValueValidated(object sender, EventArgs e)
        {
            ScriptDt.FormatYOffset = txbYOffsetFormat.DoubleValue;
            UpdatePoints();
        }

        /// <summary>
        /// Met à jour les valeurs de Point1 et Point2 pour tous les éléments 
        /// de ScriptDt.AllColumns en fonction des valeurs de FormatXOffset et 
        /// FormatYOffset et de RealWidth et RealHeight.
        /// </summary>
        void UpdatePoints()
        {
            // With no columns there are no points to update.
            if (ScriptDt.AllColumns == null || ScriptDt.AllColumns.Count == 0)
                return;


            // The lower corner is the format offset, and the upper corner is that offset plus the
            // real size. For example, offsets 10 and 20 with a real size of 42000 by 29700 give
            // corners (10, 20) and (42010, 29720).
            string pointMin = new Point2D
            {
                X = ScriptDt.FormatXOffset,
                Y = ScriptDt.FormatYOffset
            }.ToString();

            string pointMax = new Point2D
            {
                X = ScriptDt.RealWidth + ScriptDt.FormatXOffset,
                Y = ScriptDt.RealHeight + ScriptDt.FormatYOffset
            }.ToString();

            // Only columns whose Point1 or Point2 is already non-null get the new strings. Null
            // points stay null, so columns without point parameters are left alone.
            foreach (var value in ScriptDt.AllColumns)
            {
                if (value.Point1 != null)
                    value.Point1 = pointMin;
                if (value.Point2 != null)
                    value.Point2 = pointMax;
            }
        }

        /// <summary>
        /// For example, X 12.5 and Y 3 are shown as "12.50,3.00". Setting FormattingApplied stops
        /// the grid from formatting the value again.
        /// </summary>
        void dgvParameter_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Vérifie que la valeur est un Point2D
            if (e.Value is Point2D point)
            {
                // Affiche X et Y avec deux décimales
                e.Value = $"{point.X.ToString("F2", CultureInfo.InvariantCulture)},{point.Y.ToString("F2", CultureInfo.InvariantCulture)}";
                e.FormattingApplied = true; // Indique que le formatage a été appliqué
            }
        }

        /// <summary>
        /// Parses typed text in the Point1, Point2 and Coordinate columns into a Point2D, and marks
        /// bad input with a coloured background.
        /// </summary>
        void dgvParameter_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            var columnName = dgvParameter.Columns[e.ColumnIndex].Name;
            // Vérifier si c’est une des colonnes ciblées
            if (columnName != "Point1" && columnName != "Point2" && columnName != "Coordinate")
                return;

            // Capturer la valeur saisie par l'utilisateur
            string input = e.Value?.ToString()?.Trim() ?? "";

            var cell = dgvParameter.Rows[e.RowIndex].Cells[e.ColumnIndex];

            // Cas 1 : Cellule vide → on autorise
            if (string.IsNullOrWhiteSpace(input))
            {
                // The background is reset because an earlier invalid entry may have left the cell
                // coloured.
                cell.Style.BackColor = dgvParameter.DefaultCellStyle.BackColor; // remise du fond normal
                e.Value = null; // valeur nulle
                e.ParsingApplied = true;
                return;
            }

            // Cas 2 : Validation du format "x,y"
            if (Point2D.TryParse(input, out var value))
            {
                cell.Style.BackColor = dgvParameter.DefaultCellStyle.BackColor; // fond normal
                e.Value = value;
                e.ParsingApplied = true;
                return;
            }

            // Cas 3 : Format invalide → on colore en rouge et on empêche la validation
            cell.Style.BackColor = Color.LightCoral;
            // With ParsingApplied false, the grid falls back to its own conversion of the typed
            // text.
            e.ParsingApplied = false;
        }
    }
}

/*
 * Builds and maintains the rows of the parameter grid, which pair drawing file paths with data
 * objects, and sets up the form for the selected template mark. ReadData adds one data object,
 * either as a new row or into an existing file row, choosing by comparing DataCount and DwgCount,
 * which UpdateCurrentBindingCounter refreshes. Configuration resets the shared ScriptDt state and
 * the grid, then looks up the CaseConfig for ScriptDt.Mark. It writes the script title, applies
 * the common settings and, for the print mark, the print-specific grid layout. The delete methods
 * clear a file, a data object or a whole row, and OrganizeRow then repacks files and data objects
 * into rows from the top. The del field collects control-state actions that ReadData and
 * OrganizeRow invoke at the end.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using TemplLib;


namespace Template
{
    public partial class MainWin : System.Windows.Forms.Form, IScriptView
    {
        /// <summary>
        /// Adds one data object of the kind given by SelectIndex. When there are at least as many
        /// data objects as file paths, a new DisplayRow is appended. Otherwise the object goes into
        /// the row at index ScriptDt.DataClassCount, which already holds a file path. Every kind
        /// increments DisplayNumber, and all kinds except text also increment LayerNumber, which
        /// numbers the default names.
        /// </summary>
        public void  ReadData(SetComponent SelectIndex, DataGridView DGView)
        {
            // Making a new row
            UpdateCurrentBindingCounter();
            // DataCount and DwgCount were refreshed just above. Example: 3 data objects and 2
            // files take the true branch and append a row; 1 data object and 3 files take the
            // false branch and fill row 1.
            switch (DataCount >= DwgCount)
            {
                case true:
                    switch (SelectIndex)
                    {
                        case SetComponent.Lay:
                            // LayerNumber is incremented before it is used, so with LayerNumber at
                            // 0 the first default layer is named Calque1.
                            ScriptDt.LayerNumber++;
                            ScriptDt.DisplayNumber++;
                           ScriptDt.AllColumns.Add(new DisplayRow(ScriptDt, dgvParameter) { DataClass = new Entity.Layer("Calque" + ScriptDt.LayerNumber, ScriptDt, this) }); /* Making AutoCAD Layer*/
                            break;
                        case SetComponent.LayOff:
                            ScriptDt.LayerNumber++;
                            ScriptDt.DisplayNumber++;
                            ScriptDt.AllColumns.Add(new DisplayRow(ScriptDt, dgvParameter) { DataClass = new Entity.LayerView("Calque" + ScriptDt.LayerNumber) }); /* Making AutoCAD Layer*/
                            break;
                        case SetComponent.ModifyLay:
                            ScriptDt.LayerNumber++;
                            ScriptDt.DisplayNumber++;
                            ScriptDt.AllColumns.Add(new DisplayRow(ScriptDt, dgvParameter) { DataClass = new Entity.ModifyLayer("Calque" + ScriptDt.LayerNumber, ScriptDt, this) }); /* Making AutoCAD Layer*/
                            break;
                        case SetComponent.Text:
                            ScriptDt.DisplayNumber++;
                            // The new text copies width, height and angle from the row at index
                            // DataCount - 1. A null value there falls back to 100, 20 and 0, the
                            // same defaults used when no data row exists yet.
                            if (DataCount > 0)
                                ScriptDt.AllColumns.Add(new DisplayRow(ScriptDt, dgvParameter) { DataClass = new Entity.AcadText(new Entity.Layer("0", 7), "Saisir un texte ...", new Point2D(), ScriptDt.AllColumns[DataCount - 1].WidthText ?? 100.00, ScriptDt.AllColumns[DataCount - 1].TextHeight ?? 20.00, ScriptDt.AllColumns[DataCount - 1].Angle ?? 0.00) });
                            else
                                ScriptDt.AllColumns.Add(new DisplayRow(ScriptDt, dgvParameter) { DataClass = new Entity.AcadText(new Entity.Layer("0", 7), "Saisir un texte ...", new Point2D(), 100.00, 20.00, 0.00) });
                            // With mark 18 and equal file and data counts, counted after the new
                            // row was added, del is replaced by buttonOff, discarding any actions
                            // chained on it earlier.
                            if (ScriptDt.Mark == 18 && (ScriptDt.DwgPathFileCount == ScriptDt.DataClassCount)) // est-ce qu'il faut positionner le bouton pour texte
                                del = delegate { buttonOff(); };
                            break;
                        case SetComponent.LayToLay:
                            ScriptDt.LayerNumber++;
                            ScriptDt.DisplayNumber++;
                            ScriptDt.AllColumns.Add(new DisplayRow(ScriptDt, dgvParameter) { DataClass = new Entity.TwoLayer("Calque" + ScriptDt.LayerNumber + "_1", "Calque" + ScriptDt.LayerNumber + "_2") }); /* Making AutoCAD Layer*/
                            break;
                        case SetComponent.PrintPDFLayout:
                            ScriptDt.LayerNumber++;
                            ScriptDt.DisplayNumber++;
                            ScriptDt.AllColumns.Add(new DisplayRow(ScriptDt, dgvParameter) { DataClass = new Entity.PrinterPDF("Présentation1", ScriptDt, this) }); /* Making AutoCAD Layout*/
                            // Same replacement of del as for text, here for the print mark once
                            // every file has a data object.
                            if (ScriptDt.Mark == (int)TemplateMark.Print && (ScriptDt.DwgPathFileCount == ScriptDt.DataClassCount))
                                del = delegate { buttonOff(); };
                            break;
                        case SetComponent.PrintPDFWindow:
                            ScriptDt.LayerNumber++;
                            ScriptDt.DisplayNumber++;
                            ScriptDt.AllColumns.Add(new DisplayRow(ScriptDt, dgvParameter) { DataClass = new Entity.PrinterPDF("Présentation1", ScriptDt, this) }); /* Making AutoCAD Layout*/
                            // The window corners default to the whole paper shifted by the format
                            // offset. Example: offsets 10,5 and a size of 420 by 297 give Point1
                            // 10,5 and Point2 430,302, both stored as Point2D strings.
                            ScriptDt.AllColumns[ScriptDt.AllColumns.Count - 1].Point1 = new Point2D { X = 0.00 + ScriptDt.FormatXOffset, Y = 0.00 + ScriptDt.FormatYOffset }.ToString();
                            ScriptDt.AllColumns[ScriptDt.AllColumns.Count - 1].Point2 = new Point2D { X = ScriptDt.RealWidth + ScriptDt.FormatXOffset, Y = ScriptDt.RealHeight + ScriptDt.FormatYOffset }.ToString();
                            if (ScriptDt.Mark == (int)TemplateMark.Print && (ScriptDt.DwgPathFileCount == ScriptDt.DataClassCount))
                                del = delegate { buttonOff(); };
                            break;
                    }
                    break;
                // Changing only data but not layout file
                case false:
                    // This is always true here, because the outer false branch already means
                    // DataCount < DwgCount.
                    switch (DataCount < DwgCount)
                    {
                        case true:
                            // The number of rows already holding data is used as the target index.
                            // When data objects are packed from the top, as OrganizeRow leaves
                            // them, this is the first file row without data.
                            int ListNext = ScriptDt.DataClassCount;
                            switch (SelectIndex)
                            {
                                case SetComponent.Lay:
                                    ScriptDt.LayerNumber++;
                                    ScriptDt.DisplayNumber++;
                                    AssignDataClassExist(ListNext, new Entity.Layer("Calque" + ScriptDt.LayerNumber, ScriptDt, this)); /* Making AutoCAD Layer*/
                                    break;
                                case SetComponent.LayOff:
                                    ScriptDt.LayerNumber++;
                                    ScriptDt.DisplayNumber++;
                                    AssignDataClassExist(ListNext, new Entity.LayerView("Calque" + ScriptDt.LayerNumber)); /* Making AutoCAD Layer*/
                                    break;
                                case SetComponent.ModifyLay:
                                    ScriptDt.LayerNumber++;
                                    ScriptDt.DisplayNumber++;
                                    AssignDataClassExist(ListNext, new Entity.ModifyLayer("Calque" + ScriptDt.LayerNumber, ScriptDt, this)); /* Making AutoCAD Layer*/
                                    break;
                                case SetComponent.Text:
                                    ScriptDt.DisplayNumber++;
                                    if (DataCount > 0)
                                        AssignDataClassExist(ListNext, new Entity.AcadText(new Entity.Layer("0", 7), "Saisir un texte ...", new Point2D(), ScriptDt.AllColumns[DataCount - 1].WidthText ?? 100.00, ScriptDt.AllColumns[DataCount - 1].TextHeight ?? 20.00, ScriptDt.AllColumns[DataCount - 1].Angle ?? 0.00));
                                    else
                                        AssignDataClassExist(ListNext, new Entity.AcadText(new Entity.Layer("0", 7), "Saisir un texte ...", new Point2D(), 100.00, 20.00, 0.00));
                                    break;
                                case SetComponent.LayToLay:
                                    ScriptDt.LayerNumber++;
                                    ScriptDt.DisplayNumber++;
                                    AssignDataClassExist(ListNext, new Entity.TwoLayer("Calque" + ScriptDt.LayerNumber + "_1", "Calque" + ScriptDt.LayerNumber + "_2")); /* Making AutoCAD Layer*/
                                    break;
                                case SetComponent.PrintPDFLayout:
                                    ScriptDt.LayerNumber++;
                                    ScriptDt.DisplayNumber++;
                                    AssignDataClassExist(ListNext, new Entity.PrinterPDF("Présentation1", ScriptDt, this)); /* Making AutoCAD Layout*/
                                    break;
                                case SetComponent.PrintPDFWindow:
                                    ScriptDt.LayerNumber++;
                                    ScriptDt.DisplayNumber++;
                                    AssignDataClassExist(ListNext, new Entity.PrinterPDF("Présentation1", ScriptDt, this)); /* Making AutoCAD Layout*/
                                    // Same default window corners as in the append branch, but
                                    // written to the filled row rather than to the last row.
                                    ScriptDt.AllColumns[ListNext].Point1 = new Point2D { X = 0.00 + ScriptDt.FormatXOffset, Y = 0.00 + ScriptDt.FormatYOffset }.ToString();
                                    ScriptDt.AllColumns[ListNext].Point2 = new Point2D { X = ScriptDt.RealWidth + ScriptDt.FormatXOffset, Y = ScriptDt.RealHeight + ScriptDt.FormatYOffset }.ToString();
                                    break;
                            }
                            break;
                    }
                    break;
            }
            // This is checked after either branch. For marks 16 and 18, once files and data
            // objects are equal in number, buttonOff replaces whatever del held.
            if ((new[] { 16, 18 }.Contains(ScriptDt.Mark)) && BindingDwgCounter() == BindingDataCounter())
                del = delegate { buttonOff(); };
            // The grid is bound and a cell selected only when DisplayNumber equals 1 after the
            // increment above; later additions reuse the existing binding.
            if (ScriptDt.DisplayNumber == 1)
            {
                DisplayBinding();
                SelectCell();
            }
            // del holds whatever control-state action was set last: the scenario's Statut, the
            // print initializers, or buttonOff. It is null after ResetState until one is set.
            del?.Invoke();
        }

        /// <summary>
        /// Puts NewData into an existing row. Layout and list-changed events are suspended for the
        /// assignment and restored in finally, even if the assignment throws. The refresh is posted
        /// with BeginInvoke, so it runs on the UI thread after the current handler returns. It
        /// resets the bindings once and moves the current cell to the first column of the last data
        /// row.
        /// </summary>
        private void AssignDataClassExist(int index, IDataClass NewData)
        {
            // Désactivation
            this.dgvParameter.SuspendLayout();
            // Keeps the BindingSource from raising ListChanged while the row is changed, so the
            // single ResetBindings call below does the refresh.
            this.bindingsource.RaiseListChangedEvents = false;

            try
            {
                ScriptDt.AllColumns[index].DataClass = NewData;
            }
            finally
            {
                // Restauration
                if (this.bindingsource != null)
                    this.bindingsource.RaiseListChangedEvents = true;
                this.dgvParameter.ResumeLayout();

                // Rafraichissement
                this.dgvParameter.BeginInvoke((Action)(() =>
                {
                    // Passing false tells bound controls that item values changed but the schema
                    // did not, so the existing columns are kept.
                    bindingsource?.ResetBindings(false);

                    if (dgvParameter.Rows.Count > 0)
                    {
                        // Index of the last row holding data, taken from the binding's data count;
                        // for example, 3 data objects select row 2.
                        var lastRowIndex = BindingDataCounter() - 1;
                        // The new-row placeholder is skipped because it has no bound item.
                        if (!dgvParameter.Rows[lastRowIndex].IsNewRow)
                            dgvParameter.CurrentCell = dgvParameter.Rows[lastRowIndex].Cells[0];
                    }
                }));
            }
        }
        /// <summary>
        /// Rebuilds the form for ScriptDt.Mark in a fixed order: reset, look up the configuration
        /// (stopping if the mark has none), title, common settings, then print settings for the
        /// print mark. The print step runs last, so the scenario it loads replaces the one
        /// ApplyConfiguration loaded.
        /// </summary>
        private void Configuration()
        {
            ResetState();
            if (!TryLoadConfiguration(out var cfg)) return;
            BuildScriptTitle();
            ApplyConfiguration(cfg);
            if (ScriptDt.Mark == (int)TemplateMark.Print) ApplyPrintConfiguration(cfg);
        }
        /// <summary>
        /// Clears the collections and controls a previous configuration filled, and gives the form
        /// a new empty BindingSource. Setting del to null drops the actions chained by an earlier
        /// configuration, so they do not pile up across calls.
        /// </summary>
        private void ResetState()
        {
            ScriptDt.AllColumns?.Clear();
            ScriptDt.DwgFileNames = new List<string>();
            ScriptDt.DataClasses = new List<IDataClass>();
            ScriptDt.ScriptTitle.Clear();
            ScriptDt.ScriptFinal = new List<string>();
            // LayerNumber restarts at 0, so the next default layer name ends in 1.
            ScriptDt.LayerNumber = ScriptDt.StartNumber = 0;

            dgvParameter.Columns.Clear();
            dgvParameter.DataSource = null;
            lbxScript.Items.Clear();
            bindingsource = new BindingSource() { DataSource = null };
            tbxScriptName.Text = DefaultScriptText;
            gpbPaperFormat.Enabled = false;
            SetVar.Clear();
            del = null;
        }
        private bool TryLoadConfiguration(out CaseConfig cfg)
        {
            cfg = null;
            // The paper-format group box is enabled for the print mark and disabled otherwise, and
            // this happens even when the lookup below fails.
            if (ScriptDt.Mark == (int)TemplateMark.Print) EnableGroupBox(); else DisableGroupBox();

            // An unknown mark shows a warning and leaves cfg null. Configuration then returns with
            // the form left in its reset state.
            if (!_caseConfigurations.TryGetValue(ScriptDt.Mark, out cfg))
            {
                MessageBox.Show($"Configuration inconnue : {ScriptDt.Mark}", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Adds five comment lines to ScriptTitle, each starting with a semicolon: a dashed rule,
        /// three centred lines and a closing rule. The centred lines hold a web address, the
        /// template name and the current date and time, each padded to 76 characters by CenterText.
        /// </summary>
        private void BuildScriptTitle()
        {
            string centeredScriptName = CenterText(ScriptDt.SelectedTemplate, 76);
            string dt = CenterText(DateTime.Today.ToShortDateString() + " : " + DateTime.Now.ToShortTimeString(), 76);
            string web = CenterText("www.lannorix.com", 76);

            ScriptDt.ScriptTitle.AddRange(new[] {
                ";---------------------------------------------------------------------------",
                ";" + web, ";" + centeredScriptName, ";" + dt,
                ";---------------------------------------------------------------------------"
            });
        }
        /// <summary>
        /// Copies the looked-up CaseConfig into the form fields and ScriptDt, loads the configured
        /// scenario, sets the button states, prepares the file dialog, and stores cfg.CtrlState in
        /// del.
        /// </summary>
        private void ApplyConfiguration(CaseConfig cfg)
        {
            // Sets the numeric script configuration values (tag, selecting index,
            // repetition count, multi-select, file filter, and the script type id
            // that drives command generation).
            SameList = cfg.SameList;
            ScriptDt.Tag = cfg.SetTag;
            ScriptDt.SelectingIndex = cfg.SetItem;
            ScriptDt.Repetition = cfg.Repeat;
            ScriptDt.MultiSelectBtnLeft = cfg.MultiSelectLeft;
            ScriptDt.MultiSelectBtnRight = cfg.MultiSelectRight;
            ScriptDt.FileFilter = cfg.FileFilter;

            /* ENTERING DATA FROM SCRIPTMAKER */
            ScriptDt.SetComponent = cfg.Setcomponent;
            ScriptDt.ScriptId = cfg.ScriptIndex;
            ScriptDt.EraseAllRow = cfg.EraseAll;
            ScriptDt.DgvSelectMode = cfg.dgvSelecting;
            ScriptDt.HasData = cfg.HasData;
            dgvParameter.EnableHeadersVisualStyles = false; // To show ColHeader
            dgvParameter.ColumnHeadersDefaultCellStyle.SelectionBackColor = dgvParameter.ColumnHeadersDefaultCellStyle.BackColor;  //To show ColHeader
            DtColumnName = cfg.DtColumnName;
            ScriptData.ColumnHeader = cfg.ColHeader ?? string.Empty;
            ScriptDt.ProjectFileHeader = cfg.ProjectDWGFile ?? string.Empty;
            Header = cfg.Header;

            // For the print mark, ApplyPrintConfiguration loads another scenario that replaces
            // this one.
            _presenter.LoadScenario(cfg.ScenarioAttribute);

            ConfigureButtons(cfg);

            if (!string.IsNullOrEmpty(cfg.ColHeader))
            {
                // The indexer lookup needs a column named cfg.ColHeader to exist in the grid at
                // this point.
                dgvParameter.Columns[cfg.ColHeader].ReadOnly = cfg.ColumnsReadOnly;
            }
            // ScriptDt.FileFilter was set to the same value above, so InitFileDialogDefaults ends
            // up using this filter.
            if (!string.IsNullOrEmpty(cfg.FileFilter))
                InitFileDialogDefaults(cfg.FileFilter);

            // Copying all the elements of another collection to the list
            if (cfg.Variables != null)
                SetVar.AddRange(cfg.Variables);

            // del is assigned here, not added to, so after ResetState it holds only this Statut
            // action; ApplyPrintConfiguration then chains more actions onto it.
            if (cfg.CtrlState != null)
                del = new Statut(cfg.CtrlState);
        }
        /// <summary>
        /// Picks the print scenario from the isWindow, isDisplay, isExtended and isLayout flags,
        /// falling back to the configured scenario when none is set. It shows the matching grid
        /// layout for paper or object space and hides the configured columns in the fallback case.
        /// It then chains five initializers onto del, to run the next time del is invoked.
        /// </summary>
        private void ApplyPrintConfiguration(CaseConfig cfg)
        {
            ScriptScenarioType scenario;
            // The flags are tested in order and the first true one wins. Example: with isWindow
            // and isLayout both true, PrintPDFWindow is chosen.
            scenario = isWindow ? ScriptScenarioType.PrintPDFWindow :
                isDisplay ? ScriptScenarioType.PrintPDF :
                isExtended ? ScriptScenarioType.PrintPDF :
                isLayout ? ScriptScenarioType.PrintPDFLayout :
                cfg.ScenarioAttribute;
            _presenter.LoadScenario(ScriptDt.Scenarios[scenario].ScenarioType);

            ScriptDt.VisibleColumns = cfg.IsVisible;
            ScriptDt.WeightLine = chbLineWeight.Checked = true; // Add line weight in scripts always visible

            // When neither radio button is checked, no display method runs.
            if (rdbPaper.Checked)
            {
                if      (isWindow) DisplayWindowInPaperSpace();
                else if (isLayout) DisplayLayout();
                else               DisplayDataInPaperSpace();
            }
            else if (rdbObject.Checked)
            {
                if (isWindow) DisplayWindow();
                else          DisplayData();
            }

            // Columns are hidden only when no plot-area flag is set, that is, when the scenario
            // fell back to cfg.ScenarioAttribute. Each name in VisibleColumns is looked up by name
            // in the grid.
            if (!isWindow && !isLayout && !isDisplay && !isExtended)
                foreach (string columnsToHide in ScriptDt.VisibleColumns)
                    dgvParameter.Columns[columnsToHide].Visible = false;

            // Using += keeps the Statut action set by ApplyConfiguration, so all the actions run
            // in order on invoke. If del was null, the first += starts the chain.
            del += ActiveRadioButton;
            del += InitializeXY;
            del += InitializeScale;
            del += InitializePlottingArea;
            del += InitializeXYFormat;

            gpbPaperFormat.Enabled = isWindow;
        }
        /// <summary>
        /// Switches the grid to the layout-print scenario for object space. The header keys come
        /// from that scenario, the first key names the project file column and the second the data
        /// column. The point columns are hidden, LayoutName is removed, and the script id is chosen
        /// from the plot-area text. It returns at once if the plot-area list contains an item
        /// LayoutName.
        /// </summary>
        private void DisplayData()
        {
            if (cmbPlotArea.Items.Contains("LayoutName")) return;

            Header = ScriptDt.Scenarios[ScriptScenarioType.PrintPDFLayout].ColumnKeys;
            ScriptDt.ProjectFileHeader = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.PrintPDFLayout].ColumnKeys[0]].Key;
            _presenter.LoadScenario(ScriptDt.Scenarios[ScriptScenarioType.PrintPDFLayout].ScenarioType);
            // Repetition is set to 10 in each print display method.
            ScriptDt.Repetition = 10;
            ScriptData.ColumnHeader = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.PrintPDFLayout].ColumnKeys[1]].Key;
            dgvParameter.Columns["Point1"].Visible = false;
            dgvParameter.Columns["Point2"].Visible = false;
            if (dgvParameter.Columns.Contains("LayoutName")) dgvParameter.Columns.Remove("LayoutName");
            // If cmbPlotArea.Text matches neither text, ScriptId keeps its previous value.
            if (cmbPlotArea.Text == "Affichage") ScriptDt.ScriptId = 165;
            else if (cmbPlotArea.Text == "Étendu") ScriptDt.ScriptId = 166;
            // ReadScript runs last, so it sees the scenario, header and script id set above.
            ReadScript();
        }
        /// <summary>
        /// Same steps as DisplayData but for paper space: it keeps the LayoutName column and sets
        /// ScriptId to 160 whatever the plot-area text.
        /// </summary>
        private void DisplayDataInPaperSpace()
        {
            if (cmbPlotArea.Items.Contains("LayoutName")) return;

            Header = ScriptDt.Scenarios[ScriptScenarioType.PrintPDFLayout].ColumnKeys;
            ScriptDt.ProjectFileHeader = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.PrintPDFLayout].ColumnKeys[0]].Key;
            _presenter.LoadScenario(ScriptDt.Scenarios[ScriptScenarioType.PrintPDFLayout].ScenarioType);
            ScriptDt.Repetition = 10;
            ScriptData.ColumnHeader = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.PrintPDFLayout].ColumnKeys[1]].Key;
            dgvParameter.Columns["Point1"].Visible = false;
            dgvParameter.Columns["Point2"].Visible = false;
            ScriptDt.ScriptId = 160;
            ReadScript();
        }
        /// <summary>
        /// Same body as DisplayDataInPaperSpace; this is the paper-space path taken when isLayout
        /// is set.
        /// </summary>
        private void DisplayLayout()
        {
            if (cmbPlotArea.Items.Contains("LayoutName")) return;

            Header = ScriptDt.Scenarios[ScriptScenarioType.PrintPDFLayout].ColumnKeys;
            ScriptDt.ProjectFileHeader = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.PrintPDFLayout].ColumnKeys[0]].Key;
            _presenter.LoadScenario(ScriptDt.Scenarios[ScriptScenarioType.PrintPDFLayout].ScenarioType);
            ScriptDt.Repetition = 10;
            ScriptData.ColumnHeader = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.PrintPDFLayout].ColumnKeys[1]].Key;
            dgvParameter.Columns["Point1"].Visible = false;
            dgvParameter.Columns["Point2"].Visible = false;
            ScriptDt.ScriptId = 160;
            ReadScript();
        }
        /// <summary>
        /// Object-space window printing: it loads the layout-print scenario, takes the data column
        /// from the scenario's second key and sets ScriptId 164. Unlike DisplayData, it changes
        /// neither Header nor ProjectFileHeader.
        /// </summary>
        private void DisplayWindow()
        {
            if (dgvParameter.Columns.Contains("LayoutName")) dgvParameter.Columns.Remove("LayoutName");
            _presenter.LoadScenario(ScriptDt.Scenarios[ScriptScenarioType.PrintPDFLayout].ScenarioType);
            ScriptDt.Repetition = 10;
            ScriptData.ColumnHeader = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.PrintPDFLayout].ColumnKeys[1]].Key;
            dgvParameter.Columns["LayoutName"].Visible = false;
            ScriptDt.ScriptId = 164;
            ReadScript();
        }
        /// <summary>
        /// Paper-space window printing: same scenario and data column as DisplayWindow with
        /// ScriptId 161, and no column changes.
        /// </summary>
        private void DisplayWindowInPaperSpace()
        {
            _presenter.LoadScenario(ScriptDt.Scenarios[ScriptScenarioType.PrintPDFLayout].ScenarioType);
            ScriptDt.Repetition = 10;
            ScriptData.ColumnHeader = ScriptDt.ColumnsDef[ScriptDt.Scenarios[ScriptScenarioType.PrintPDFLayout].ColumnKeys[1]].Key;
            ScriptDt.ScriptId = 161;
            ReadScript();
        }
        /// <summary>
        /// The prompt used as file name and title depends only on whether the filter text contains
        /// "image". The dialog filter prefers ScriptDt.FileFilter and falls back to the argument
        /// when that is blank.
        /// </summary>
        private void InitFileDialogDefaults(string filter)
        {
            ofdSelectedFile.FileName = filter.Contains("image") ? "Sélectionner un fichier image" : "Sélectionner un fichier Autocad";
            ofdSelectedFile.Title = ofdSelectedFile.FileName;
            ofdSelectedFile.Filter = string.IsNullOrWhiteSpace(ScriptDt.FileFilter) ? filter : ScriptDt.FileFilter;
        }
        /// <summary>
        /// Sets the button states from cfg. When the space choice is enabled, the radio handlers
        /// are detached while the default is set, so the programmatic change does not run them. The
        /// default is paper for the print mark and object otherwise; the handlers are then
        /// reattached and the plot-area list rebuilt.
        /// </summary>
        private void ConfigureButtons(CaseConfig cfg)
        {
            btnDwgFile.Enabled = true;
            btnInserting.Enabled = cfg.EnableInsert;
            btnDelete.Enabled = cfg.EnableDelete;
            btnRemoveSelection.Enabled = cfg.EnableRemoveInsert;
            rdbObject.Enabled = rdbPaper.Enabled = cfg.EnableSpace;
            if (cfg.EnableSpace)
            {
                // Removing a handler that is not attached does nothing, so the detach also works
                // on the first call.
                rdbObject.CheckedChanged -= rdbObject_CheckedChanged;
                rdbPaper.CheckedChanged -= rdbPaper_CheckedChanged;

                if (ScriptDt.Mark == (int)TemplateMark.Print)
                {
                    rdbObject.Checked = false;
                    rdbPaper.Checked = true;
                }
                else
                {
                    rdbObject.Checked = true;
                    rdbPaper.Checked = false;
                }
                rdbObject.CheckedChanged += rdbObject_CheckedChanged;
                rdbPaper.CheckedChanged += rdbPaper_CheckedChanged;
                printerData.SetListPlotArea();
            }
        }
        /// <summary>
        /// Example: a 10-character text at width 76 gets 33 spaces on each side. An 11-character
        /// text gets 32 on the left and 33 on the right, because the division rounds down. Text of
        /// width characters or more is returned unpadded and untruncated.
        /// </summary>
        private string CenterText(string text, int width)
        {
            if (text.Length >= width) return text; // Protection en cas de dépassement

            // On calcule l'espace restant à combler : (largeur cible - longueur du texte) / 2
            int espacesDemandes = (width - text.Length) / 2;

            // On colle les espaces à gauche, puis on complète avec des espaces à droite pour atteindre 76
            return text.PadLeft(espacesDemandes + text.Length).PadRight(width);
        }
        /// <summary>
        /// Builds the fonts folder path under ScriptDt.ProgFile for the configured version and
        /// lists its .shx fonts. With no version set, the path stays empty, Directory.Exists is
        /// false, and the list is empty.
        /// </summary>
        private void DisplayFonts()
        {
            // 1. Build the path to the Fonts folder dynamically 
            string acadRootPath = string.Empty;

            if (!string.IsNullOrEmpty(ScriptData.AutocadVersion))
            {
                acadRootPath = Path.Combine(ScriptDt.ProgFile, "Autodesk", ScriptData.AutocadVersion, "Fonts");
            }

            GetShxFonts(acadRootPath).ToArray();
        }
        /// <summary>
        /// Returns the distinct file names, without folders, of the .shx files anywhere under
        /// acadRootPath, or an empty list when the folder is missing. Distinct compares names with
        /// the default case-sensitive string comparison.
        /// </summary>
        public static List<string> GetShxFonts(string acadRootPath)
        {
            // 1. Safety check: if AutoCAD isn't installed or path is wrong, return empty list
            if (!Directory.Exists(acadRootPath))
            {
                return new List<string>();
            }

            // 2. Get all .shx files in the folder and all subfolders
            string[] files = Directory.GetFiles(acadRootPath, "*.shx", SearchOption.AllDirectories);

            // 3. Extract file names and remove duplicates
            return files.Select(Path.GetFileName)
                        .Distinct()
                        .ToList();
        }
        /// <summary>
        /// Removes a row's file path. A row without a data object is removed outright; otherwise
        /// only ProjectFile is cleared, so the data object stays. OrganizeRow then repacks, so the
        /// files below the cleared one move up a row.
        /// </summary>
        private void DeletePath(int rowIndex)
        {
            // Nothing happens when the current cell is empty or the index lies outside AllColumns.
            if (dgvParameter.CurrentCell?.Value == null) return;
            if (rowIndex < 0 || rowIndex >= ScriptDt.AllColumns.Count) return;

            UpdateCurrentCellIndexes();
            var row = ScriptDt.AllColumns[rowIndex];
            ScriptDt.DwgFileNames.Remove(row.ProjectFile);
            if (row.DataClass == null)
                ScriptDt.AllColumns.RemoveAt(rowIndex);
            else
                row.ProjectFile = null;
            OrganizeRow();
        }
        /// <summary>
        /// Counterpart of DeletePath for the data object: a row without a file is removed,
        /// otherwise only DataClass is cleared, and OrganizeRow repacks.
        /// </summary>
        private void DeleteDataClass(int rowIndex)
        {
            if (dgvParameter.CurrentCell.Value == null) return;
            UpdateCurrentCellIndexes();
            var row = ScriptDt.AllColumns[rowIndex];
            if (row.ProjectFile == null)
                ScriptDt.AllColumns.RemoveAt(rowIndex);
            else
                row.DataClass = null;
            OrganizeRow();
        }
        /// <summary>
        /// Removes the whole row and repacks. The stored cell indexes are refreshed before the
        /// range check, so they update even when the index is rejected.
        /// </summary>
        private void DeleteBoth(int rowIndex)
        {
            UpdateCurrentCellIndexes();
            if (rowIndex < 0 || rowIndex >= ScriptDt.AllColumns.Count) return;
            ScriptDt.AllColumns.RemoveAt(rowIndex);
            OrganizeRow();
        }
        /// <summary>
        /// Rebuilds AllColumns so that file paths and data objects each fill rows from the top in
        /// their existing order, closing the gaps left by deletions. Example: rows (A, d1), (null,
        /// d2), (C, null) become (A, d1), (C, d2). It then refreshes the grid and counters and
        /// resets LayerNumber when no data remains. Last, it runs del, replacing it with buttonOff
        /// when the grid is empty or, for marks 2, 4, 6, 16 and 18, when the counts match.
        /// </summary>
        private void OrganizeRow()
        {
            ScriptDt.DwgFileNames.Clear();
            ScriptDt.DataClasses.Clear();
            var dwgFiles = ScriptDt.AllColumns.Where(pk => pk.ProjectFile != null).Select(pk => pk.ProjectFile).ToList();
            var dataObjects = ScriptDt.AllColumns.Where(ic => ic.DataClass != null).Select(ic => ic.DataClass).ToList();

            ScriptDt.AllColumns.Clear();

            // The row count is the longer list's length, so nothing is cut short. Example: 3 files
            // and 1 data object give 3 rows, with DataClass null in rows 1 and 2.
            int maxCount = Math.Max(dwgFiles.Count, dataObjects.Count);
            for (int i = 0; i < maxCount; i++)
            {
                var row = new DisplayRow(ScriptDt, dgvParameter)
                {
                    ProjectFile = (i < dwgFiles.Count) ? dwgFiles[i] : null,
                    DataClass = (i < dataObjects.Count) ? dataObjects[i] : null
                };
                ScriptDt.AllColumns.Add(row);
            }
            // The grid is refilled and the current cell placed before UpdateCurrentBindingCounter
            // refreshes DataCount and DwgCount.
            FillCell();
            PlaceCurrentCell();
            UpdateCurrentBindingCounter();
            if (DataCount == 0)
                ScriptDt.LayerNumber = 0;
            if (BindingDwgCounter() == 0 && BindingDataCounter() == 0)
                del = delegate { buttonOff(); };
            // Either test replaces del with buttonOff, dropping the actions chained on it before
            // the invoke below.
            if ((new[] { 2, 4, 6, 16, 18 }.Contains(ScriptDt.Mark)) && BindingDwgCounter() == BindingDataCounter())
                del = delegate { buttonOff(); };
            del?.Invoke();
        }
        /// <summary>
        /// Saves the current cell's row and column in rowIndexNumber and colIndexNumber; with no
        /// current cell, the previous values are kept.
        /// </summary>
        private void UpdateCurrentCellIndexes()
        {
            if (dgvParameter.CurrentCell != null)
            {
                rowIndexNumber = dgvParameter.CurrentCell.RowIndex;
                colIndexNumber = dgvParameter.CurrentCell.ColumnIndex;
            }
        }

        /// <summary>
        /// Caches the binding counts in DataCount and DwgCount, which ReadData and OrganizeRow
        /// compare after calling this.
        /// </summary>
        private void UpdateCurrentBindingCounter()
        {
            DataCount = BindingDataCounter();
            DwgCount = BindingDwgCounter();
        }
    }
}

/*
 * Builds the main window of a tool that generates AutoCAD script files from templates, and acts as
 * the IScriptView for a ScriptPresenter. The constructor configures the typed input boxes, creates
 * one ScriptData that the presenter and a DisplayRow over the parameter grid both receive, styles
 * the grid, fills the paper-size table, and loads templates, AutoCAD versions and fonts. The Load
 * event then builds PrinterData around adapters over the print combo boxes and hooks more events
 * and tooltips. The Shown event finishes PrinterData's asynchronous setup, so it relies on Load
 * having already created that object.
 */
using Template.Property;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Text;
using TemplateLibrary;

namespace Template
{
    public partial class MainWin : Form, IScriptView
    {
        /// <summary>
        /// P/Invoke into user32's ShowWindow; passing SW_HIDE (0) as nCmdShow hides the window
        /// whose handle is given.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        /// <summary>
        /// Created with the field, so it exists before the constructor body runs.
        /// </summary>
        private ScriptTemplateList ScriptTempList = new ScriptTemplateList();
        private ScriptPresenter _presenter;
        /// <summary>
        /// Readonly and created at construction, so this reference is never replaced.
        /// </summary>
        private readonly SystemVariables SystemVar = new SystemVariables();

        /// <summary>
        /// Enumerates the font families installed on the machine.
        /// </summary>
        InstalledFontCollection ifc = new InstalledFontCollection();

        /// <summary>
        /// The single ScriptData instance that the constructor hands to the presenter, to
        /// displayRow and to PrinterData, so all of them share one state.
        /// </summary>
        ScriptData ScriptDt;
        /// <summary>
        /// Stays null until MainWin_Load calls InitializePrinterData, so it must not be used before
        /// Load.
        /// </summary>
        PrinterData printerData;
        private readonly List<int> SetVar = new List<int>();
        private readonly string DefaultScriptText = "Entrez le nom du script...";
        string TempBackup;
        private bool MultiSelection;
        private bool SameList;
        private IReadOnlyList<string> Header;
        private IReadOnlyList<string> DtColumnName;
        private IReadOnlyList<string> KeyColumnName;
        /// <summary>
        /// markTwoButton and markOneButton have no value in common.
        /// </summary>
        List<int> markTwoButton = new List<int>() { 1, 3, 5, 7, 9, 10, 12, 13, 17 };
        List<int> markOneButton = new List<int>() { 2, 4, 6, 16, 18 };
        /// <summary>
        /// Holds the same five values as markOneButton, but as a HashSet, so Contains checks run in
        /// constant time.
        /// </summary>
        private readonly HashSet<int> MarksRequiringCompleteData = new HashSet<int>() { 2, 4, 6, 16, 18 };
        /// <summary>
        /// Starts at -1, the value WinForms itself uses for "no selection", so nothing counts as
        /// selected until an index is stored; the other -1 fields below start the same way.
        /// </summary>
        private int _previousTemplateIndex = -1;
        private int _dgvIndex = -1;
        private int SelectedColumn = -1;
        private bool _restoringSelection;
        private readonly Dictionary<int, CaseConfig> _caseConfigurations;
        private int rowIndexNumber = -1;
        private int colIndexNumber = -1;

        BindingSource bindingsource = new System.Windows.Forms.BindingSource();
        DisplayRow displayRow;
        int countViewModel;

        /// <summary>
        /// Starts true and can only be changed from inside this class.
        /// </summary>
        public bool IsActive { get; private set; } = true;

        private int DataCount;
        private int DwgCount;

        /// <summary>
        /// Starts as an empty lambda, so the delegate can be invoked without a null check.
        /// </summary>
        private Statut del = () => { };

        private const int SW_HIDE = 0;

        bool isWindow;
        bool isLayout;
        bool isDisplay;
        bool isExtended;

        /// <summary>
        /// Maps each paper-size radio button to its size and name, so the checked button can be
        /// looked up directly; being readonly, it is filled once in the constructor.
        /// </summary>
        private readonly Dictionary<RadioButton, (int Width, int Height, string FormatName)> _formats;

        /// <summary>
        /// ToolTip partagé pour toutes les descriptions d'interface.
        /// </summary>
        private readonly ToolTip _toolTip = new ToolTip();

        private System.ComponentModel.IContainer components;
        private Panel panel2;
        private Panel panel1;
        private ComboBox cmbUnit;
        private Label label4;
        private ComboBox cmbVersion;
        private Label label3;
        private TextBox tbxDate;
        private Label label2;
        private TextBox tbxScriptName;
        private Label label1;
        private ListBox lbxTemplate;
        private ListBox lbxScript;
        private Panel panel3;
        private DataGridView dgvParameter;
        private Label lblScrName;
        private Label lblScript;
        private Label label5;
        private GroupBox groupBox1;
        private Button btnDelete;
        private Button btnDwgFile;
        private GroupBox gpbWorkSpace;
        private GroupBox groupBox3;
        private Button btnRemoveSelection;
        private Button btnInserting;
        private Button btnExit;
        private Button btnCreateScript;
        private Label lblTitle;
        private OpenFileDialog ofdSelectedFile;
        private FontDialog fontDialog1;
        private RadioButton rdbObject;
        private RadioButton rdbPaper;
        private PageSetupDialog pageSetupDialog1;
        private ComboBox cmbPrinter;
        private Label label7;
        private GroupBox gpbPrinter;
        private GroupBox gpbPlottingArea;
        private GroupBox gpbOffset;
        private ComboBox cmbPlotArea;
        private Label label8;
        private Label label9;
        private CheckBox chbPosition;
        private Label label10;
        private GroupBox gpbPlottingScale;
        private ComboBox cmbScale;
        private Label label11;
        private GroupBox gpbPlottingStyle;
        private ComboBox cmbPlotStyle;
        private Label label12;
        private GroupBox gpbOrientation;
        private RadioButton rdbLandscape;
        private RadioButton rdbPortrait;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private TypedTextBox txbXaxis;
        private TypedTextBox txbYaxis;
        private GroupBox gpbPaperFormat;
        private TypedTextBox txbWidth;
        private RadioButton rdbA4;
        private RadioButton rdbA2;
        private RadioButton rdbA3;
        private RadioButton rdbA1;
        private RadioButton rdbA0;
        private Label label20;
        private Label label19;
        private Label lblDrawingUnit;
        private TypedTextBox txbHeight;
        private TypedTextBox txbNumber;
        private TypedTextBox txbNumber2;
        private RadioButton rdbA5;
        private Label label21;
        private ComboBox cmbFormat;
        private CheckBox chbFit;
        private TypedTextBox txbXOffsetFormat;
        private Label label22;
        private Label lblYOffsetUnit;
        private TypedTextBox txbYOffsetFormat;
        private Label label25;
        private Label lblXOffsetUnit;
        private Label label26;
        private CheckBox chbLineWeight;
        private PictureBox picLannorix;
        private Button btnHelp;

        public MainWin()
        {
            InitializeComponent();
            // InputType is set before the text is cleared and before any handler is attached, so
            // each box validates by its numeric kind from the start; the axis and offset boxes
            // accept negative values, the others do not.
            txbXaxis.InputType = TextBoxType.SignedDouble;
            txbYaxis.InputType = TextBoxType.SignedDouble;
            txbNumber.InputType = TextBoxType.Double;
            txbNumber2.InputType = TextBoxType.Double;
            txbHeight.InputType = TextBoxType.Double;
            txbWidth.InputType = TextBoxType.Double;
            txbXOffsetFormat.InputType = TextBoxType.SignedDouble;
            txbYOffsetFormat.InputType = TextBoxType.SignedDouble;
            txbXaxis.Text = string.Empty;
            txbYaxis.Text = string.Empty;
            txbNumber.Text = string.Empty;
            txbNumber2.Text = string.Empty;
            // Only the axis and offset boxes react to validated values here; txbNumber and
            // txbNumber2 get TextChanged handlers later, in InitializeEvents.
            txbXaxis.ValueValidated += txbXaxis_ValueValidated;
            txbYaxis.ValueValidated += txbYaxis_ValueValidated;
            txbXOffsetFormat.ValueValidated += txbXOffsetFormat_ValueValidated;
            txbYOffsetFormat.ValueValidated += txbYOffsetFormat_ValueValidated;

            // With AutoSize off and AutoEllipsis on, a long script name is cut with "..." instead
            // of widening the label.
            lblScrName.AutoSize = false;
            lblScrName.AutoEllipsis = true;
            // The width comes from the client size the designer set in InitializeComponent, less a
            // fixed 700 pixels.
            lblScrName.Width = ClientSize.Width - 700;



            // ScriptDt must exist before the presenter and displayRow are built, since both
            // receive it.
            ScriptDt = new ScriptData();
            _presenter = new ScriptPresenter(this, ScriptDt);
            displayRow = new DisplayRow(ScriptDt, dgvParameter);
            // _caseConfigurations is readonly, so the constructor is the only place it can be
            // assigned.
            _caseConfigurations = BuildCaseConfigurations();
            // Shows today's date in the current culture's short date format.
            tbxDate.Text = DateTime.Today.ToShortDateString();
            // Header BackColor settings only take effect once visual styles are turned off for the
            // headers.
            dgvParameter.EnableHeadersVisualStyles = false;
            dgvParameter.RowHeadersDefaultCellStyle.BackColor = Color.Red;
            // With automatic generation off, the grid only gets the columns added through
            // AddColumn.
            dgvParameter.AutoGenerateColumns = false;
            dgvParameter.ColumnHeadersDefaultCellStyle.BackColor = Color.AliceBlue;

            // If creating the font throws, the system default font is used instead, so the headers
            // still get a font.
            try
            {
                dgvParameter.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 8, FontStyle.Bold);
            }
            catch (Exception)
            {
                dgvParameter.ColumnHeadersDefaultCellStyle.Font = System.Drawing.SystemFonts.DefaultFont;
            }

            // Hides the blank new-row line, so rows can only be added from code.
            dgvParameter.AllowUserToAddRows = false;
            // Sizes are in millimetres, width (the long side) first then height, each format
            // roughly half the next: A4 is 297 by 210, and A3 is 420 by 297, twice its area.
            _formats = new Dictionary<RadioButton, (int Width, int Height, string FormatName)>
{
    { rdbA5, (210, 148, "A5") },
    { rdbA4, (297, 210, "A4") },
    { rdbA3, (420, 297, "A3") },
    { rdbA2, (594, 420, "A2") },
    { rdbA1, (840, 594, "A1") },
    { rdbA0, (1188, 840, "A0") },
};
            InitializeUiDefaults();

            LoadTemplatesToListBox();
            InitLbxTemplate();

            // Header takes the column keys of the InsertBlock scenario from the shared ScriptData.
            Header = ScriptDt.Scenarios[ScriptScenarioType.InsertBlock].ColumnKeys;
            PopulateVersionAcad();

            DisplayFonts();

            // Shown is raised after Load, so the handler runs once printerData exists.
            Shown += MainWin_Shown;
        }

        /// <summary>
        /// async void, as an event handler must be; the await returns control to the UI thread
        /// while PrinterData initializes.
        /// </summary>
        private async void MainWin_Shown(object? sender, EventArgs e)
        {
            await printerData.InitializeAsync();
        }

        private void InitLbxTemplate()
        {
            // In OwnerDrawFixed mode every item is drawn by the DrawItem handler at the fixed
            // 15-pixel height, and nothing is drawn without that handler.
            lbxTemplate.DrawMode = DrawMode.OwnerDrawFixed;
            lbxTemplate.ItemHeight = 15;
            lbxTemplate.DrawItem += lbxTemplate_DrawItem;
        }

        /// <summary>
        /// Public members of the view that the presenter, which was built with this form, can use
        /// to rebuild the grid's columns and selection mode.
        /// </summary>
        public void ClearColumns()
        {
            dgvParameter.Columns.Clear();
        }

        public void AddColumn(DataGridViewColumn column)
        {
            dgvParameter.Columns.Add(column);
        }

        public void SetSelectionMode(DataGridViewSelectionMode mode)
        {
            dgvParameter.SelectionMode = mode;
        }

        private void MainWin_Load(object sender, EventArgs e)
        {
            // PrinterData is created first so the Shown handler finds it ready.
            InitializePrinterData();
            InitializeEvents();
            InitializeToolTips();


        }

        private void InitializePrinterData()
        {
            // Each combo box is wrapped in the same ComboBoxAdapter type but handed to PrinterData
            // under a separate interface, so PrinterData works through those interfaces rather
            // than the controls themselves.
            IPlottingAreaComboBox wrapperCmbPlotA = new ComboBoxAdapter(cmbPlotArea);
            IPrinterComboBox wrapperCmbPrt = new ComboBoxAdapter(cmbPrinter);
            IScaleComboBox wrapperCmbSca = new ComboBoxAdapter(cmbScale);
            IPlottingStyleComboBox wrapperCmbPltSty = new ComboBoxAdapter(cmbPlotStyle);
            IFormatComboBox wrapperCmbFmt = new ComboBoxAdapter(cmbFormat);

            // Receives the shared ScriptDt and the rdbPaper radio button together with the
            // adapters.
            printerData = new Template.Property.PrinterData(
                ScriptDt,
                rdbPaper,
                wrapperCmbPrt,
                wrapperCmbPlotA,
                wrapperCmbSca,
                wrapperCmbPltSty,
                wrapperCmbFmt);
        }

        private void InitializeEvents()
        {
            // Attached in Load, after the constructor cleared these boxes, so that clearing raised
            // no TextChanged handler.
            txbNumber.TextChanged += txbNumber_TextChanged;
            txbNumber2.TextChanged += txbNumber2_TextChanged;
        }

        private void InitializeToolTips()
        {
            // Delays are in milliseconds: a tip appears after half a second and stays for five
            // seconds.
            _toolTip.AutoPopDelay = 5000;
            _toolTip.InitialDelay = 500;

            // SetToolTip replaces any text already set for a control, so the text set for
            // btnCreateScript further down is the one shown.
            _toolTip.SetToolTip(btnCreateScript, "Génère le fichier script AutoCAD (.SCR) à partir du gabarit sélectionné.");
            _toolTip.SetToolTip(cmbPrinter, "Sélectionnez l'imprimante Windows ou le fichier PC3 utilisé pour le tracé.");
            _toolTip.SetToolTip(cmbPlotStyle, "Détermine les couleurs, épaisseurs de ligne et autres paramètres de tracé.");
            _toolTip.SetToolTip(chbFit, "Ajuste automatiquement le dessin à la zone imprimable.");
            _toolTip.SetToolTip(cmbFormat, "Choisissez le format de papier utilisé pour le tracé.");
            _toolTip.SetToolTip(cmbPlotArea, "Détermine la partie du dessin qui sera tracée.");
            _toolTip.SetToolTip(gpbOffset, "Définissez la position du dessin sur la feuille.");
            _toolTip.SetToolTip(tbxScriptName, "Saisissez le nom du fichier script à générer.");
            _toolTip.SetToolTip(cmbVersion, "Sélectionnez la version d'AutoCAD cible.");
            // The embedded \n breaks this tooltip into two lines.
            _toolTip.SetToolTip(cmbUnit, "Définissez l'unité de dessin utilisée. Ce paramètre est \nparticulièrement utile lors de la création de fichiers PDF.");
            _toolTip.SetToolTip(lbxTemplate, "Sélectionnez un gabarit définissant le traitement à appliquer aux dessins.");
            _toolTip.SetToolTip(lbxScript, "Affiche le contenu du script AutoCAD généré.");
            _toolTip.SetToolTip(dgvParameter, "Affiche et permet de modifier les paramètres utilisés par le script.");
            _toolTip.SetToolTip(btnDwgFile, "Sélectionnez les fichiers DWG à traiter par le script.");
            _toolTip.SetToolTip(btnDelete, "Supprime l'élément sélectionné.");
            _toolTip.SetToolTip(gpbWorkSpace, "Choisissez l'espace de travail dans lequel le script sera exécuté.");
            _toolTip.SetToolTip(btnInserting, "Ajoute les données utilisées par le script.");
            _toolTip.SetToolTip(btnRemoveSelection, "Supprime la donnée sélectionnée.");
            _toolTip.SetToolTip(btnCreateScript, "Crée le fichier script AutoCAD (.SCR).");
            _toolTip.SetToolTip(btnExit, "Ferme l'application.");
            _toolTip.SetToolTip(cmbScale, "Définissez l'échelle utilisée pour le tracé.");
            _toolTip.SetToolTip(chbLineWeight, "Applique les épaisseurs de ligne définies dans le dessin ou le style de tracé.");
            _toolTip.SetToolTip(gpbOrientation, "Choisissez l'orientation du papier : portrait ou paysage.");
            _toolTip.SetToolTip(gpbPaperFormat, "Définissez le format de papier et son positionnement.");
            _toolTip.SetToolTip(txbXOffsetFormat, "Décalage horizontal de l'origine de la zone de tracé.");
            _toolTip.SetToolTip(txbYOffsetFormat, "Décalage vertical de l'origine de la zone de tracé.");
            _toolTip.SetToolTip(lblScript, "Contenu du fichier script AutoCAD généré.");
        }
    }
}

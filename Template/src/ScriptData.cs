/*
 * Holds the shared state and lookup tables for a form that builds CAD scripts, where each row of a
 * grid becomes one script operation. The constructor builds two tables: column definitions keyed
 * by name, and scenarios that list which of those keys each operation uses. It also creates two
 * script folders under My Documents. InitializeScriptData must run next: until it does, LineTypes,
 * LineWeights and Units are null and the "with default" lists are empty. Every other member is a
 * plain property over a private field, so forms share state by reading and writing this one
 * instance.
 */
using System.Text.RegularExpressions;
using TemplateLibrary;
using Template.Entity;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Template
{
    public class ScriptData 
    {
        /// <summary>
        /// Static, so one value is shared by every ScriptData instance and survives when a new one
        /// is created.
        /// </summary>
        public static string ColumnHeader { get; set; } = string.Empty;

        /// <summary>
        /// Filled once by the constructor and never replaced, which is why it is readonly; callers
        /// reach it only through the read-only Scenarios view.
        /// </summary>
        private readonly Dictionary<ScriptScenarioType, ScriptScenario> _scenarios;
        /// <summary>
        /// Every column key that a scenario in _scenarios names must exist here, because scenarios
        /// refer to columns only by these string keys.
        /// </summary>
        private readonly Dictionary<string, ColumnDefinition> _columnsDef;

        /// <summary>
        /// Each key is the name scenarios use, and the first constructor argument is a column
        /// identifier. They differ for NewLayerName, NewColor, NewLineType, NewLineWeight and Text,
        /// so look a column up by key, not by its identifier. LineTypeDefault and LineWeightDefault
        /// share their caption and third argument with LineType and LineWeight but use the
        /// "WithDefault" editor types, which is how one grid field can offer a blank choice.
        /// </summary>
        private Dictionary<string, ColumnDefinition> BuildColumns() => new()
        {
            ["ProjectFile"] = new("ProjectFile", "Fichier projet", "ProjectFile", ColumnEditorType.Text ), 
            ["BlockFiles"] = new("BlockFiles", "Bloc insérer", "BlockFiles", ColumnEditorType.Text),
            ["XrefFile"] = new("XrefFile", "Xref insérer", "XrefFile", ColumnEditorType.Text),
            ["Coordinate"] = new("Coordinate", "Coordonnées", "Coordinate", ColumnEditorType.Point2D),
            ["Point1"] = new("Point1", "Point haut/bas gauche", "Point1", ColumnEditorType.Point2D),
            ["Point2"] = new("Point2", "Point bas/haut droite", "Point2", ColumnEditorType.Point2D),
            ["XScale"] = new("XScale", "Ech. X", "XScale", ColumnEditorType.Double),
            ["YScale"] = new("YScale", "Ech. Y", "YScale", ColumnEditorType.Double),
            ["Angle"] = new("Angle", "Angle", "Angle", ColumnEditorType.Double),
            ["Image"] = new("Image", "Image insérée", "Image", ColumnEditorType.Text),
            ["Scale"] = new("Scale", "Echelle globale", "Scale", ColumnEditorType.Double),
            ["LayerName"] = new("LayerName", "Nom du calque", "LayerName", ColumnEditorType.Text),
            ["AutocadColor"] = new("AutocadColor", "Couleur", "AutocadColor", ColumnEditorType.Integer),
            ["LineType"] = new("LineType", "Types de ligne", "LineType", ColumnEditorType.ComboLineType),
            ["LineWeight"] = new("LineWeight", "Epaisseurs des lignes", "LineWeight", ColumnEditorType.ComboLineWeight),
            ["LineTypeDefault"] = new("LineTypeDefault", "Types de ligne", "LineType", ColumnEditorType.ComboLineTypeWithDefault),
            ["LineWeightDefault"] = new("LineWeightDefault", "Epaisseurs des lignes", "LineWeight", ColumnEditorType.ComboLineWeightWithDefault),
            ["NewLayerName"] = new("LayerName2", "Nom du calque.", "LayerName2", ColumnEditorType.Text),
            ["NewColor"] = new("AutocadColor2", "couleur.", "AutocadColor2", ColumnEditorType.Integer),
            ["NewLineType"] = new("LineType2", "type de ligne.", "LineType2", ColumnEditorType.ComboLineType),
            ["NewLineWeight"] = new("LineWeight2", "Epaisseur des lignes.", "LineWeight2", ColumnEditorType.ComboLineWeight),
            ["Off"] = new("Off", "Activer", "Off", ColumnEditorType.CheckBox),
            ["Freeze"] = new("Freeze", "Geler", "Freeze", ColumnEditorType.CheckBox),
            ["Locked"] = new("Locked", "Vérouiller", "Locked", ColumnEditorType.CheckBox),
            ["Text"] = new("AcadText", "Texte", "AcadText", ColumnEditorType.Text),
            ["TextHeight"] = new("TextHeight", "Hauteur du texte", "TextHeight", ColumnEditorType.Double),
            ["InsertingLayer"] = new("InsertingLayer", "Calque d'insertion", "InsertingLayer", ColumnEditorType.Text),
            ["WidthText"] = new("WidthText", "Largeur du texte", "WidthText", ColumnEditorType.Double),
            ["TextStyle"] = new("TextStyle", "Style de texte","TextStyle", ColumnEditorType.Text),
            ["LayoutName"] = new("LayoutName", "Présentation","LayoutName", ColumnEditorType.Text),
            ["PaperSize"] = new("PaperSize", "Taille papier","PaperSize", ColumnEditorType.Text),
            ["PlottedStyle"] = new("PlottedStyle", "Style de tracé","PlottedStyle", ColumnEditorType.Text),
        };

        /// <summary>
        /// Maps each operation type to its ordered list of column keys from BuildColumns. Every
        /// scenario shown starts with "ProjectFile", and OnlyColumn and PrintPDF use nothing else.
        /// Renaming a key in BuildColumns without renaming it here would leave the scenario
        /// pointing at a column that is not in the table.
        /// </summary>
        private Dictionary<ScriptScenarioType, ScriptScenario> BuildScenarios() => new()
        {
            [ScriptScenarioType.InsertBlock] = new(
                ScriptScenarioType.InsertBlock,
                "ProjectFile",
                "BlockFiles",
                "Coordinate",
                "XScale",
                "YScale",
                "Angle",
                "InsertingLayer"
            ),
            [ScriptScenarioType.InsertXref] = new(
                ScriptScenarioType.InsertXref,
                "ProjectFile",
                "XrefFile",
                "Coordinate",
                "XScale",
                "YScale",
                "Angle",
                "InsertingLayer"
            ),
            [ScriptScenarioType.InsertImage] = new(
                ScriptScenarioType.InsertImage,
                "ProjectFile",
                "Image",
                "Coordinate",
                "Scale",
                "Angle",
                "InsertingLayer"
            ),
            [ScriptScenarioType.CreateLayer] = new(
                ScriptScenarioType.CreateLayer,
                "ProjectFile",
                "LayerName",
                "AutocadColor",
                "LineType",
                "LineWeight"
            ),
            [ScriptScenarioType.OnlyColumn] = new(
                ScriptScenarioType.OnlyColumn,
                "ProjectFile"
            ),
            [ScriptScenarioType.MoveLayerData] = new(
                ScriptScenarioType.MoveLayerData,
                "ProjectFile",
                "LayerName",
                "NewLayerName"
            ),
            [ScriptScenarioType.ModifyLayer] = new(
                ScriptScenarioType.ModifyLayer,
                "ProjectFile",
                "LayerName",
                "NewLayerName",
                "NewColor",
                "LineTypeDefault",
                "LineWeightDefault"
                ),
            [ScriptScenarioType.LockUnlockLayer] = new(
                ScriptScenarioType.LockUnlockLayer,
                "ProjectFile",
                "LayerName",
                "Off",
                "Freeze",
                "Locked"
                ),
            [ScriptScenarioType.UpdateBlock] = new(
                ScriptScenarioType.UpdateBlock,
                "ProjectFile",
                "BlockFiles"
                ),
            [ScriptScenarioType.InsertText] = new(
                ScriptScenarioType.InsertText,
                "ProjectFile",
                "Text",
                "TextStyle",
                "Coordinate",
                "WidthText",
                "TextHeight",
                "InsertingLayer"
                ),
            [ScriptScenarioType.PrintPDFLayout] = new(
                ScriptScenarioType.PrintPDFLayout,
                "ProjectFile",
                "LayoutName",
                "Point1",
                "Point2"
                ),
            [ScriptScenarioType.PrintPDFWindow] = new(
                ScriptScenarioType.PrintPDFWindow,
                "ProjectFile",
                "Point1",
                "Point2"
                ),
            [ScriptScenarioType.PrintPDF] = new(
                ScriptScenarioType.PrintPDF,
                "ProjectFile"
                ),
        };

        private readonly string _folderPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        /// <summary>
        /// Joined with a literal backslash rather than Path.Combine, so the result is a
        /// Windows-style path; the constructor creates it if missing.
        /// </summary>
        private readonly string _directoryName = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + @"\Bocarlab\Scripts";
        private readonly string _filePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        /// <summary>
        /// Captured once when the object is constructed, so a later change of the process's current
        /// directory does not affect AppPath.
        /// </summary>
        private readonly string _appPath = Directory.GetCurrentDirectory();
        private readonly string _userAppPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        private string _fileName = string.Empty;
        private string _scriptName = string.Empty;
        /// <summary>
        /// The BindingLists raise list-changed events when items are added or removed, which lets
        /// bound grids refresh in place. Their setters swap in a whole new instance, and anything
        /// still holding the previous instance keeps seeing the old contents.
        /// </summary>
        private BindingList<DrawingFile> _bindingDwgFiles = [];
        private BindingList<BlockFile> _bindingBlockFiles = [];
        private BindingList<AcadImage> _bindingImageFiles = [];
        private BindingList<Xref> _bindingXrefFiles = [];
        private BindingList<Layer> _bindingLayer = [];
        private BindingList<TwoLayer> _bindingTwoLayers = [];
        private BindingList<AcadText> _bindingText = [];
        private IntermediateViewModel _interViewModel = new();
        private BindingList<IntermediateViewModel> _bindingViewModel = [];
        private BindingList<string> _blockFileNames = [];
        private BindingList<DisplayRow> _allColumns = [];
        private BindingList<object> _insertObject = [];
        private BindingList<object> _bindingObject = [];
        private List<string> _dwgFileNames = [];
        private string _selectedTemplate = string.Empty;
        private TemplateMenu _templateScr = new();
        private string _templateFile = string.Empty;
        private List<string> _scriptLines = [];
        private List<string> _scriptFinal = [];
        private string _tempLine = string.Empty;
        private int _counter;
        private string _tag = string.Empty;
        private List<List<string>> _rowsComplete = [];
        private int _mark;
        private string _fileFilter = string.Empty;
        private int _selectingIndex;
        private bool _multiSelectBtnLeft = true;
        private int _neededColumns;
        private int _repetition;
        private bool _multiSelectBtnRight = true;
        private int _LayerNumber1;
        private int _displayNumber;
        private int _LayerNumber3;
        private int _textNumber;
        private int _startNumber;
        private int _dwgFileNumber;
        /// <summary>
        /// Starts at the enum's zero value, CellSelect, until a form assigns it.
        /// </summary>
        private DataGridViewSelectionMode _dgvSelectMode;
        private List<object> _lastRow = [];
        private LineProperty _acLineTypeProperty = new();
        private ThicknessProperty _acLineThicknessProperty = new();
        private AcadColor _acColorProperty;
        /// <summary>
        /// Runs the installed-version query every time a ScriptData is constructed, because field
        /// initializers run before the constructor body.
        /// </summary>
        private List<string> _allAutocadVersion = AutoCadRegistry.GetInstalledAutoCADVersions();
        private string _userApp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        private string _versionNumber = string.Empty;
        private readonly string _progFile = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        private int _dwgPathFileCount;
        private int _dataClassCount;
        private List<IDataClass> _dataClasses = [];
        private SetComponent _setComponent;
        private List<object> _objectList = [];
        /// <summary>
        /// Declared nullable but initialized with null!, so it really is null until
        /// InitializeScriptData assigns a fresh list; the LineTypes getter hides that with a
        /// null-forgiving operator.
        /// </summary>
        private List<string>? _lineTypes = null!;
        private List<string>? _lineWeights = null!;
        private List<string>? _units;
        private List<string> _lineTypesWithDefault = [];
        private List<string> _lineWeightsWithDefault = [];
        private string _defaultLineType = "";
        private string _defaultLineWeight = "";
        private string _plotterName = string.Empty;
        private int _plotterIndex;
        private string _plotterPathName = string.Empty;
        private string _plotterType = string.Empty;
        /// <summary>
        /// Null despite its non-nullable type until PrinterOrPlotterPC3 is assigned, so reading a
        /// member of it before then throws.
        /// </summary>
        private ReadingPC3 _printerOrPlotterPC3 = null!;
        /// <summary>
        /// Null until assigned; callers must check before looking up a format.
        /// </summary>
        private Dictionary<string, List<int>>? _paperFormats;
        private bool _portrait;
        /// <summary>
        /// Portrait starts false and Landscape starts true. The two are separate fields, so setting
        /// one does not change the other.
        /// </summary>
        private bool _landscape = true;
        private double _XOffset;
        private double _YOffset;
        private bool _center;
        private bool _weightLine;
        private int _scriptId = 0;
        private int _numberMM = 1;
        private int _numberUnit = 1;
        private bool _fitToPaper;
        private bool _eraseAllRow;
        private string _setUnit = string.Empty;
        /// <summary>
        /// The 0.001 seed equals the ratio BuildUnits gives for one unit per metre, so the defaults
        /// match that unit before the user picks another.
        /// </summary>
        private List<double> _lastScaleRatio = [0.001];
        private double _scaleRatio = 0.001;
        /// <summary>
        /// Default sizes used until a form sets RealWidth and RealHeight; Width and Height start at
        /// zero.
        /// </summary>
        private double _realWidth = 1188;
        private double _realHeight = 840;
        private double _width;
        private double _height;
        private double _formatXOffset;
        private double _formatYOffset;
        private string[]? _visibleColumns;
        private bool _hasData;
        private string _plotterFormat = string.Empty;
        private string _plotStyle = string.Empty;
        private string _plotAreaCommand = string.Empty;
        private string _plotOffset = string.Empty;
        private string _newFileName = string.Empty;
        private string _projectFileHeader = string.Empty;
        /// <summary>
        /// Static, so AutocadVersion is shared across instances, unlike the per-instance
        /// VersionNumber.
        /// </summary>
        private static string _autocadVersion = string.Empty;
        private static string _cadDirectory = @"C:\Program Files\Autodesk";
        private object? _prototype;
        private Title Ctl = new();
        private string _documentPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        /// <summary>
        /// Built from the current directory at construction, with a backslash separator, and the
        /// folder is not created here.
        /// </summary>
        private string _currentFolderPath = Directory.GetCurrentDirectory() + @"\Documents\Export";
        private string _savedfileName = string.Empty;
        private List<string> _policeList = [];
        private List<string>? _scriptTitle = [];
        private Dictionary<string, object>? _captions = [];
        /// <summary>
        /// Accepts three comma-separated decimals with optional minus signs and surrounding spaces.
        /// For example "10, -2.5 ,0" matches, while "1e3,0,0", ".5,0,0" and a two-value "3,4" do
        /// not, because the pattern needs digits before any point and exactly two commas.
        /// </summary>
        public static readonly Regex Point3DRegex = new(@"^\s*-?\d+(\.\d+)?\s*,\s*-?\d+(\.\d+)?\s*,\s*-?\d+(\.\d+)?\s*$");

        /// <summary>
        /// By the time this body runs, the field initializers above have already run. So
        /// _directoryName and the version list are set before the directory checks and table builds
        /// below.
        /// </summary>
        public ScriptData()
        {
            WorkingDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            // A get-only auto-property, so this constructor is the only place ExportDirectory can
            // be set; it is a different subfolder from DirectoryName.
            ExportDirectory = Path.Combine(WorkingDirectory, "Lannorix", "Scripts");

            // Directory.CreateDirectory also creates any missing parent folders, so one call
            // covers the whole nested path.
            if (!Directory.Exists(ExportDirectory))
            {
                Directory.CreateDirectory(ExportDirectory);
            }

            // Both tables are built fresh per instance, so changes to one ScriptData's tables do
            // not reach another's.
            _columnsDef = BuildColumns();
            _scenarios = BuildScenarios();

             if (!Directory.Exists(_directoryName))
               {
                   Directory.CreateDirectory(_directoryName);
               }
        }

        /// <summary>
        /// Must be called after construction and before reading LineTypes, LineWeights, Units or
        /// the WithDefault lists. It fills the first three by assignment, but only appends to the
        /// WithDefault lists, so a second call adds another blank entry and another full copy.
        /// </summary>
        public void InitializeScriptData()
        {
            // Each Build call returns a new list, so _lineTypes and _lineTypesWithDefault never
            // share an instance, and editing one leaves the other unchanged.
            _lineTypes = BuildLineTypes();
            _lineWeights = BuildLineWeights();
            // Keeps only the unit labels for display; the numeric ratios stay in BuildUnits and
            // must be looked up again by label.
            _units = BuildUnits().Select(item => item.Key).ToList();
            // The leading empty string is the blank choice the "WithDefault" editors offer, so
            // index 0 means no value and index i+1 matches index i of LineTypes.
            _lineTypesWithDefault.Add(string.Empty);
            _lineWeightsWithDefault.Add(string.Empty);
            _lineTypesWithDefault.AddRange(BuildLineTypes());
            _lineWeightsWithDefault.AddRange(BuildLineWeights());

        }

        /// <summary>
        /// Stores the result in VersionNumber rather than returning it. The lookup ignores case, so
        /// a lowercase spelling of a listed release still matches. Any name not in the map sets
        /// VersionNumber to an empty string, and a null argument makes TryGetValue throw
        /// ArgumentNullException.
        /// </summary>
        public void AcadVersionNumber(string AutocadVersion)
        {
            var versionMap = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
            {
                ["AutoCAD 2018"] = "R22.0",
                ["AutoCAD 2019"] = "R23.0",
                ["AutoCAD 2020"] = "R23.1",
                ["AutoCAD 2021"] = "R24.0",
                ["AutoCAD 2022"] = "R24.1",
                ["AutoCAD 2023"] = "R24.2",
                ["AutoCAD 2024"] = "R24.3",
                ["AutoCAD 2025"] = "R25.0",
                ["AutoCAD 2026"] = "R25.1",
                ["AutoCAD 2027"] = "R26.0"
            };

            // An unknown name clears any previous VersionNumber instead of keeping it.
            VersionNumber = versionMap.TryGetValue(AutocadVersion, out var version) ? version : string.Empty;
        }
        /// <summary>
        /// Builds a new list on each call so callers may modify the result without affecting later
        /// calls. "Continuous" comes first, which puts it at index 0 of LineTypes and index 1 of
        /// LineTypesWithDefault.
        /// </summary>
        public List<string> BuildLineTypes()
        {
            return new List<string>()
                {
                    "Continuous",
                    "AXES",
                    "AXES2",
                    "AXESX2",
                    "BORDURE",
                    "BORDURE2",
                    "BORDUREX2",
                    "CACHE",
                    "CACHE2",
                    "CACHEX2",
                    "DIVISE",
                    "DIVISE2",
                    "DIVISEX2",
                    "EAU_CHAUDE",
                    "FANTOME",
                    "FANTOME2",
                    "FANTOMEX2",
                    "GAZ",
                    "INTERROMPU",
                    "INTERROMPU2",
                    "INTERROMPUX2",
                    "ISOLATION",
                    "LIMITE1",
                    "LIMITE2",
                    "POINTILLE",
                    "POINTILLE2",
                    "POINTILLEX2",
                    "RAILS",
                    "TIRETPT",
                    "TIRETPT2",
                    "TIRETPTX2",
                    "ZIGZAG",
                    "ACAD_ISO02W100",
                    "ACAD_ISO03W100",
                    "ACAD_ISO04W100",
                    "ACAD_ISO05W100",
                    "ACAD_ISO06W100",
                    "ACAD_ISO07W100",
                    "ACAD_ISO08W100",
                    "ACAD_ISO09W100",
                    "ACAD_ISO10W100",
                    "ACAD_ISO11W100",
                    "ACAD_ISO12W100",
                    "ACAD_ISO13W100",
                    "ACAD_ISO14W100",
                    "ACAD_ISO15W100",
                };
        }
        /// <summary>
        /// "_Default" comes first and the rest are millimetre widths in rising order, kept as
        /// display strings, so any numeric use must parse out the number before " mm".
        /// </summary>
        public List<string> BuildLineWeights()
        {
            return new List<string>()
                {
                    "_Default",
                    "0.05 mm",
                    "0.09 mm",
                    "0.13 mm",
                    "0.15 mm",
                    "0.18 mm",
                    "0.20 mm",
                    "0.25 mm",
                    "0.30 mm",
                    "0.35 mm",
                    "0.40 mm",
                    "0.50 mm",
                    "0.53 mm",
                    "0.60 mm",
                    "0.70 mm",
                    "0.80 mm",
                    "0.90 mm",
                    "1.00 mm",
                    "1.06 mm",
                    "1.20 mm",
                    "1.40 mm",
                    "1.58 mm",
                    "2.00 mm",
                    "2.11 mm",
                };
        }
        /// <summary>
        /// Each value is the factor for one drawing unit of that size, and it grows tenfold per
        /// step. For example 1 m gives 0.001 and 1 cm gives 0.1, because a centimetre is ten times
        /// a millimetre, which gives 1. A new dictionary is returned on each call.
        /// </summary>
        public Dictionary<string,double> BuildUnits()
        {
            return new()
            {
                {"1 unité = 1 km", 0.000001},
                {"1 unité = 1 hm", 0.00001},
                {"1 unité = 1 dam", 0.0001},
                {"1 unité = 1 m", 0.001},
                {"1 unité = 1 dm", 0.01},
                {"1 unité = 1 cm", 0.1},
                {"1 unité = 1 mm", 1},
            };
        }
        internal TemplateMenu TemplateScr
        {
            get => _templateScr;
            set => _templateScr = value;
        }
        internal LineProperty AcLineTypeProperty
        {
            get => _acLineTypeProperty;
            set => _acLineTypeProperty = value;
        }
        internal ThicknessProperty AcLineThicknessProperty
        {
            get => _acLineThicknessProperty;
            set => _acLineThicknessProperty = value;
        }
        internal AcadColor AcColorProperty
        {
            get => _acColorProperty;
            set => _acColorProperty = value;
        }

        /// <summary>
        /// The getter's null-forgiving operator hides that the value is null before
        /// InitializeScriptData. A value set through init in an object initializer is later
        /// overwritten by InitializeScriptData.
        /// </summary>
        public List<string>? LineTypes 
        {
            get => _lineTypes!;
            init => _lineTypes = value;
        }
        public List<string>? LineWeights
        {
            get => _lineWeights!;
            init => _lineWeights = value;
        }

        /// <summary>
        /// A list set through init is appended to, not replaced, by InitializeScriptData, so its
        /// own items stay ahead of the blank entry.
        /// </summary>
        public List<string> LineTypesWithDefault
        {
            get => _lineTypesWithDefault!;
            init => _lineTypesWithDefault = value;
        }
        public List<string> LineWeightsWithDefault
        {
            get => _lineWeightsWithDefault!;
            init => _lineWeightsWithDefault = value;
        }
        public string WorkingDirectory { get; }
        public string ExportDirectory { get; }
        public string FileName
        {
            get => _fileName;
            set => _fileName = value;
        }
        public string ScriptName
        {
            get => _scriptName;
            set => _scriptName = value;
        }
        /// <summary>
        /// Resolves to the same My Documents folder as WorkingDirectory, though each reads it
        /// separately at construction.
        /// </summary>
        public string FolderPath => _folderPath;
        public string FilePath => _filePath;
        public string UserAppPath => _userAppPath;
        public string DirectoryName => _directoryName;
        public string SelectedTemplate
        {
            get => _selectedTemplate;
            set => _selectedTemplate = value;
        }
        public string TemplateFile
        {
            get => _templateFile;
            set => _templateFile = value;
        }
        public List<string> ScriptLines
        {
            get => _scriptLines;
            set => _scriptLines = value;
        }
        public List<string> ScriptFinal
        {
            get => _scriptFinal;
            set => _scriptFinal = value;
        }
        public int Counter
        {
            get => _counter;
            set => _counter = value;
        }
        public string TempLine
        {
            get => _tempLine;
            set => _tempLine = value;
        }
        public string AppPath => _appPath;
        public string Tag
        {
            get => _tag;
            set => _tag = value;
        }
        /// <summary>
        /// Each inner list is one row of cell strings, and the outer list holds rows in order.
        /// </summary>
        public List<List<string>> RowsComplete
        {
            get => _rowsComplete;
            set => _rowsComplete = value;
        }
        public int Mark
        {
            get => _mark;
            set => _mark = value;
        }
        public string FileFilter
        {
            get => _fileFilter;
            set => _fileFilter = value;
        }
        public int SelectingIndex
        {
            get => _selectingIndex;
            set => _selectingIndex = value;
        }
        public bool MultiSelectBtnLeft
        {
            get => _multiSelectBtnLeft;
            set => _multiSelectBtnLeft = value;
        }
        public int Repetition
        {
            get => _repetition;
            set => _repetition = value;
        }
        public bool MultiSelectBtnRight
        {
            get => _multiSelectBtnRight;
            set => _multiSelectBtnRight = value;
        }
        /// <summary>
        /// Static property over a static field, so setting it on any instance changes it for all;
        /// AcadVersionNumber takes its name as an argument and does not read this.
        /// </summary>
        public static string AutocadVersion
        {
            get => _autocadVersion;
            set => _autocadVersion = value;
        }
        public List<string> AllAutocadVersion
        {
            get => _allAutocadVersion;
            set => _allAutocadVersion = value;
        }
        /// <summary>
        /// Fixed at its initializer, with no setter, so every instance sees the same folder.
        /// </summary>
        public static string CadDirectory => _cadDirectory!;
        public string UserApp
        {
            get => _userApp;
            set => _userApp = value;
        }
        public string VersionNumber
        {
            get => _versionNumber;
            set => _versionNumber = value;
        }
        public List<string>? ScriptTitle
        {
            get => _scriptTitle;
            set => _scriptTitle = value;
        }
        public Dictionary<string, object>? Captions
        {
            get => _captions;
            set => _captions = value;
        }
        public object? Prototype
        {
            get => _prototype;
            set => _prototype = value;
        }
        public int NeededColumns
        {
            get => _neededColumns;
            set => _neededColumns = value;
        }

        /// <summary>
        /// Backed by _LayerNumber1, while LayerNumber3 uses its own separate field.
        /// </summary>
        public int LayerNumber
        {
            get => _LayerNumber1;
            set => _LayerNumber1 = value;
        }
        public int DisplayNumber
        {
            get => _displayNumber;
            set => _displayNumber = value;
        }
        public int LayerNumber3
        {
            get => _LayerNumber3;
            set => _LayerNumber3 = value;
        }
        public int TextNumber
        {
            get => _textNumber;
            set => _textNumber = value;
        }
        /// <summary>
        /// Read-only views over the dictionaries built in the constructor, so callers can look up
        /// columns and scenarios but cannot add or remove entries through them.
        /// </summary>
        internal IReadOnlyDictionary<string, ColumnDefinition> ColumnsDef => _columnsDef;
        public IReadOnlyDictionary<ScriptScenarioType, ScriptScenario> Scenarios => _scenarios;
        public int StartNumber
        {
            get => _startNumber;
            set => _startNumber = value;
        }

        public int DwgFileNumber
        {
            get => _dwgFileNumber;
            set => _dwgFileNumber = value;
        }

        public DataGridViewSelectionMode DgvSelectMode
        {
            get => _dgvSelectMode;
            set => _dgvSelectMode = value;
        }

        public List<object> LastRow
        {
            get => _lastRow;
            set => _lastRow = value;
        }

        /// <summary>
        /// The list is created empty, and only its contents can change through this getter because
        /// there is no setter.
        /// </summary>
        public List<string> PoliceList => _policeList;
        public string ProgFile => _progFile;

        public string ProjectFileHeader
        {
            get => _projectFileHeader;
            set => _projectFileHeader = value;
        }
        public BindingList<string> BlockFileNames
        {
            get => _blockFileNames;
            set => _blockFileNames = value;
        }
        public BindingList<DisplayRow> AllColumns
        {
            get => _allColumns;
            set => _allColumns = value;
        }
        public BindingList<object> BindingObject
        {
            get => _bindingObject;
            set => _bindingObject = value;
        }
        public BindingList<object> InsertObject
        {
            get => _insertObject;
            set => _insertObject = value;
        }
        public BindingList<DrawingFile> BindingDwgFiles
        {
            get => _bindingDwgFiles;
            set => _bindingDwgFiles = value;
        }
        public BindingList<Layer> BindingLayer
        {
            get => _bindingLayer;
            set => _bindingLayer = value;
        }
        public BindingList<BlockFile> BindingBlockFiles
        {
            get => _bindingBlockFiles;
            set => _bindingBlockFiles = value;
        }
        public BindingList<AcadImage> BindingImageFiles
        {
            get => _bindingImageFiles;
            set => _bindingImageFiles = value;
        }
        public BindingList<Xref> BindingXrefFiles
        {
            get => _bindingXrefFiles;
            set => _bindingXrefFiles = value;
        }
        public BindingList<TwoLayer> BindingTwoLayers
        {
            get => _bindingTwoLayers;
            set => _bindingTwoLayers = value;
        }
        public BindingList<AcadText> BindingText
        {
            get => _bindingText;
            set => _bindingText = value;
        }
        public BindingList<IntermediateViewModel> BindingViewModel
        {
            get => _bindingViewModel;
            set => _bindingViewModel = value;
        }
        public IntermediateViewModel InterViewModel
        {
            get => _interViewModel;
            set => _interViewModel = value;
        }
        public int DwgPathFileCount
        {
            get => _dwgPathFileCount;
            set => _dwgPathFileCount = value;
        }
        public int DataClassCount
        {
            get => _dataClassCount;
            set => _dataClassCount = value;
        }
        public SetComponent SetComponent
        {
            get => _setComponent;
            set => _setComponent = value;
        }
        public List<string> DwgFileNames
        {
            get => _dwgFileNames;
            set => _dwgFileNames = value;
        }
        public List<IDataClass> DataClasses
        {
            get => _dataClasses;
            set => _dataClasses = value;
        }
        /// <summary>
        /// These expose fields that start as empty strings and have no setter here.
        /// </summary>
        public string DefaultLineType => _defaultLineType!;
        public string DefaultLineWeight => _defaultLineWeight;
        public string PlotterName
        {
            get => _plotterName;
            set => _plotterName = value;
        }
        public int PlotterIndex
        {
            get => _plotterIndex;
            set => _plotterIndex = value;
        }
        public string PlotterPathName
        {
            get => _plotterPathName;
            set => _plotterPathName = value;
        }
        public string PlotterType
        {
            get => _plotterType;
            set => _plotterType = value;
        }
        /// <summary>
        /// Returns null until a value is assigned; see the field's null! initializer.
        /// </summary>
        public ReadingPC3 PrinterOrPlotterPC3
        {
            get => _printerOrPlotterPC3;
            set => _printerOrPlotterPC3 = value;
        }
        public Dictionary<string, List<int>>? PaperFormats
        {
            get => _paperFormats;
            set => _paperFormats = value;
        }
        public bool Portrait
        {
            get => _portrait;
            set => _portrait = value;
        }
        public bool Landscape
        {
            get => _landscape;
            set => _landscape = value;
        }
        public double XOffset
        {
            get => _XOffset;
            set => _XOffset = value;
        }
        public double YOffset
        {
            get => _YOffset;
            set => _YOffset = value;
        }
        public bool Center
        {
            get => _center;
            set => _center = value;
        }
        public bool WeightLine
        {
            get => _weightLine;
            set => _weightLine = value;
        }
        /// <summary>
        /// Both start at 1 rather than 0.
        /// </summary>
        public int NumberMM
        {
            get => _numberMM;
            set => _numberMM = value;
        }
        public int NumberUnit
        {
            get => _numberUnit;
            set => _numberUnit = value;
        }
        public int ScriptId
        {
            get => _scriptId;
            set => _scriptId = value;
        }
        public bool FitToPaper
        {
            get => _fitToPaper;
            set => _fitToPaper = value;
        }
        public bool EraseAllRow
        {
            get => _eraseAllRow;
            set => _eraseAllRow = value;
        }
        /// <summary>
        /// Null until InitializeScriptData runs, despite the non-nullable type; after that it holds
        /// the BuildUnits labels.
        /// </summary>
        public List<string> Units
        {
            get => _units!;
            init => _units = value;
        }
        public string SetUnit
        {
            get => _setUnit;
            set => _setUnit = value;
        }
        /// <summary>
        /// Starts with one entry, 0.001, matching ScaleRatio's default, so the list is never empty
        /// unless a caller replaces it.
        /// </summary>
        public List<double> LastScaleRatio
        {
            get => _lastScaleRatio;
            set => _lastScaleRatio = value;
        }
        public double ScaleRatio
        {
            get => _scaleRatio;
            set => _scaleRatio = value;
        }
        public double RealWidth
        {
            get => _realWidth;
            set => _realWidth = value;
        }
        public double RealHeight
        {
            get => _realHeight;
            set => _realHeight = value;
        }
        public double Width
        {
            get => _width;
            set => _width = value;
        }
        public double Height
        {
            get => _height;
            set => _height = value;
        }
        public double FormatXOffset
        {
            get => _formatXOffset;
            set => _formatXOffset = value;
        }
        public double FormatYOffset
        {
            get => _formatYOffset;
            set => _formatYOffset = value;
        }
        /// <summary>
        /// Null until a form assigns it, so a reader must handle the null case before iterating.
        /// </summary>
        public string[]? VisibleColumns
        {
            get => _visibleColumns;
            set => _visibleColumns = value;
        }
        public bool HasData
        {
            get => _hasData;
            set => _hasData = value;
        }
        public string PlotterFormat
        {
            get => _plotterFormat;
            set => _plotterFormat = value;
        }
        public string PlotStyle
        {
            get => _plotStyle;
            set => _plotStyle = value;
        }
        public string PlotAreaCommand
        {
            get => _plotAreaCommand;
            set => _plotAreaCommand = value;
        }
        public string PlotOffset
        {
            get => _plotOffset;
            set => _plotOffset = value;
        }
        /// <summary>
        /// A plain settable string, empty until set.
        /// </summary>
        public string NewFileName
        {
            get => _newFileName;
            set => _newFileName = value;
        }
    }
}

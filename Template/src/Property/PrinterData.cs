/*
 * Collects the plot settings the user picks in the combo boxes and fills those boxes with
 * printers, plot styles, plot areas and scales. The full constructor stores the model, the paper
 * space radio button and the combo boxes. It then builds the plot area and scale lists, fills
 * those two boxes and attaches one SelectedIndexChanged handler per box; each handler copies the
 * selected text into a string field. InitializeAsync must follow: on a worker thread it scans the
 * plotter and plot style folders of every version into Acadsource.SourceDefinitions, then loads
 * the printer and style boxes from the entry of the current version. SetListPlotArea switches the
 * plot area box between the paper space and object space labels.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Template.Property
{
    /// <summary>
    /// Holds the plot settings picked through the combo boxes and fills those boxes from the
    /// printers and plot styles found for each CAD version.
    /// </summary>
    public class PrinterData
    {
        /// <summary>
        /// Gives the version number used in folder paths and the list of versions to scan, and
        /// receives the chosen plot style.
        /// </summary>
        private readonly ScriptData _model;
        /// <summary>
        /// Read only by SetListPlotArea to choose which plot area labels to show.
        /// </summary>
        private readonly RadioButton _rdbPaperSpace;
        private readonly IPrinterComboBox? _comboBoxPrinter;
        private readonly IPlottingAreaComboBox? _comboBoxPlottingArea;
        private readonly IPlottingAreaComboBox? _comboBoxPlottingAreaObject;
        private readonly IScaleComboBox? _comboBoxScale;
        private readonly IPlottingStyleComboBox? _comboBoxPlottingStyle;
        private readonly IFormatComboBox? _comboBoxFormat;
        /// <summary>
        /// Stays empty until the user picks a printer; then it holds the combo text, for example a
        /// name followed by " (PC3)".
        /// </summary>
        private string _printerPC3Name = string.Empty;
        private string _printerWinName = string.Empty;
        private string _paperFormat = string.Empty;
        private string _plottedZone = string.Empty;
        private string _plottingScale = string.Empty;
        private string _plottingStyle = string.Empty;
        /// <summary>
        /// Both start at 1; this class only reads and writes them through their properties.
        /// </summary>
        private double _millimeterNumber = 1;
        private double _unitNumber = 1;
        /// <summary>
        /// Replaced by DisplayPrintersInComboBox with the list held for the current version, so it
        /// shares that list rather than copying it.
        /// </summary>
        private List<PrinterInfo> _printers = new();
        private List<PlottingStyleInfo> PlottingStyles = new();
        /// <summary>
        /// Both paths are overwritten by each GetFolderPathForAutocadVersion call, so after
        /// InitializePlotArea they hold the folders of the last version in AllAutocadVersion.
        /// </summary>
        private string _pathPC3 = string.Empty;
        private string _pathCTB_STB = string.Empty;
        private double _WidthOfPaper;

        private double _HeightOfPaper;
        /// <summary>
        /// Filled by GetPlottingScale through the ScaleList property during construction.
        /// </summary>
        private List<string>? _scaleList;
        /// <summary>
        /// Each inner list holds a label at index 0 and its plot area keyword at index 1.
        /// </summary>
        private List<List<string>> _plotAreaListPaperSpace;
        private List<List<string>> _plotAreaListObjectSpace;
        /// <summary>
        /// Label-to-keyword maps; they stay null until the full constructor calls
        /// GetPlotAreaPaperSpace and GetPlotAreaObjectSpace.
        /// </summary>
        private Dictionary<string, string>? _plotAreaPaperSpace;
        private Dictionary<string, string>? _plotAreaObjectSpace;

        /// <summary>
        /// Holds one source definition per version name; InitializePlotArea appends to it and the
        /// display methods read from it.
        /// </summary>
        private ScriptCreator.AcadSource _acadsource= new();

        /// <summary>
        /// Leaves the model, radio button, combo boxes and plot area lists unset, so only the
        /// properties and GetAllPrinterAndFormat can be used on an instance built this way.
        /// </summary>
        public PrinterData() { }

        /// <summary>
        /// The combo box parameters are optional, but the body dereferences all of them, so every
        /// one must be supplied when this constructor is used.
        /// </summary>
        public PrinterData(ScriptData model, RadioButton rdbPaperSpace, IPrinterComboBox? ComboBoxPrinter = null,
            IPlottingAreaComboBox? ComboBoxPlotting = null, IScaleComboBox? ComboBoxScale = null,
            IPlottingStyleComboBox? ComboBoxPlottingStyle = null, IFormatComboBox? ComboBoxFormat = null)
        {
            _model = model;
            _rdbPaperSpace = rdbPaperSpace;
            _comboBoxPrinter = ComboBoxPrinter;
            _comboBoxPlottingArea = ComboBoxPlotting;
            _comboBoxScale = ComboBoxScale;
            _comboBoxPlottingStyle = ComboBoxPlottingStyle;
            _comboBoxFormat = ComboBoxFormat;
            // Both plot area lists are built here so the combo box can be filled before
            // InitializeAsync runs; the paper space list is shown first.
            _plotAreaListObjectSpace = GetPlotAreaObjectSpace();
            // Besides returning the list, this call also sets _plotAreaPaperSpace, as the object
            // space call above sets _plotAreaObjectSpace.
            _plotAreaListPaperSpace = GetPlotAreaPaperSpace();
            // Only the labels go into the box, so a selection yields, for example, "Étendu" and
            // not "_EXTENT".
            foreach (var plotArea in _plotAreaListPaperSpace.Select(list => list[0]).ToList()) 
                _comboBoxPlottingArea.AddItem(plotArea);
            
            // Twenty entries: "Personnalisée" followed by nineteen ratios.
            _scaleList = GetPlottingScale();
            foreach (var scale in _scaleList) 
                _comboBoxScale.AddItem(scale);

            // Handlers are attached after the initial AddItem calls, so filling the lists does not
            // write into the selected values.
            _comboBoxPlottingArea.SelectedIndexChanged += PlottingComboBoxChanged;
            // Each handler overwrites one string field; only the plot style handler also writes
            // into the model.
            _comboBoxPrinter.SelectedIndexChanged += PrinterComboBoxChanged;
            _comboBoxScale.SelectedIndexChanged += ScaleComboBoxChanged;
            _comboBoxPlottingStyle.SelectedIndexChanged += PlottingStyleComboBoxChanged;
            _comboBoxFormat.SelectedIndexChanged += FormatComboBoxChanged;
        }

        /// <summary>
        /// Call once, after the full constructor, before reading Printers or the selected printer
        /// and style.
        /// </summary>
        public async Task InitializeAsync()
        {
            // The disk scan for every version runs off the UI thread; the combo boxes are filled
            // after the await, back on the calling context.
            await Task.Run(InitializePlotArea);

            // Both display methods index SourceDefinitions with the static
            // ScriptData.AutocadVersion, which must be one of the versions just scanned.
            DisplayPrintersInComboBox();
            DisplayStyleInComboBox();
        }

        public string PrinterPC3Name
        {
            get => _printerPC3Name;
            set => _printerPC3Name = value;
        }

        public string PrinterWinName
        {
            get => _printerWinName;
            set => _printerWinName = value;
        }

        public string PaperFormat
        {
            get => _paperFormat;
            set => _paperFormat = value;
        }


        /// <summary>
        /// Holds the label, not the keyword; look the label up in PlotAreaPaperSpace or
        /// PlotAreaObjectSpace to get the keyword.
        /// </summary>
        public string PlottedZone
        {
            get => _plottedZone;
            set => _plottedZone = value;
        }

        public string PlottingScale
        {
            get => _plottingScale;
            set => _plottingScale = value;
        }

        public string PlottingStyle
        {
            get => _plottingStyle;
            set => _plottingStyle = value;
        }

        public double MillimeterNumber
        {
            get => _millimeterNumber;
            set => _millimeterNumber = value;
        }

        public double UnitNumber
        {
            get => _unitNumber;
            set => _unitNumber = value;
        }

        public string PathPC3
        {
            get => _pathPC3;
            set => _pathPC3 = value;
        }

        public string PathCTB_STB
        {
            get => _pathCTB_STB;
            set => _pathCTB_STB = value;
        }

        public double WidthOfPaper
        {
            get => _WidthOfPaper;
            set => _WidthOfPaper = value;
        }

        public double HeightOfPaper
        {
            get => _HeightOfPaper;
            set => _HeightOfPaper = value;
        }

        public List<string>? ScaleList
        {
            get => _scaleList;
            set => _scaleList = value;
        }

        public List<List<string>> PlotAreaListPaperSpace
        {
            get => _plotAreaListPaperSpace;
            set => _plotAreaListPaperSpace = value;
        }

        public List<List<string>> PlotAreaListObjectSpace
        {
            get => _plotAreaListObjectSpace;
            set => _plotAreaListObjectSpace = value;
        }

        /// <summary>
        /// Read-only, unlike PlotAreaObjectSpace, which also has a setter.
        /// </summary>
        public Dictionary<string, string>? PlotAreaPaperSpace => _plotAreaPaperSpace;

        public List<PrinterInfo> Printers
        {
            get => _printers;
            set => _printers = value;
        }

        public Dictionary<string, string>? PlotAreaObjectSpace
        {
            get => _plotAreaObjectSpace;
            set => _plotAreaObjectSpace = value;
        }

        public ScriptCreator.AcadSource Acadsource
        {
            get => _acadsource;
            set => _acadsource = value;
        }

        /// <summary>
        /// Like the other handlers below, this reads SelectedItem directly, so it throws if the
        /// event fires while nothing is selected.
        /// </summary>
        private void PrinterComboBoxChanged(object sender, EventArgs e)
        {
            // Stores the displayed text "Name (Type)", not the bare printer name or the .pc3 path.
            _printerPC3Name = _comboBoxPrinter.SelectedItem.ToString();
        }

        private void PlottingComboBoxChanged(object sender, EventArgs e)
        {
            // For example, choosing "Fenêtre" stores "Fenêtre"; the matching keyword "_WINDOW"
            // must be looked up in the label map.
            _plottedZone = _comboBoxPlottingArea.SelectedItem.ToString();
        }

        /// <summary>
        /// Stores the text as shown, for example "1:50" or "Personnalisée"; no ratio is parsed
        /// here.
        /// </summary>
        private void ScaleComboBoxChanged(object sender, EventArgs e)
        {
            // ToString on a selected item seldom returns null, so the fallback value is rarely
            // used; a null SelectedItem throws before it.
            _plottingScale = _comboBoxScale.SelectedItem.ToString() ?? "1:1";
        }

        /// <summary>
        /// The text includes the type suffix, for example a style name followed by " (CTB)", and
        /// the model receives the same text.
        /// </summary>
        private void PlottingStyleComboBoxChanged(object sender, EventArgs e)
        {
            _plottingStyle = _comboBoxPlottingStyle.SelectedItem.ToString() ?? "inconnu";
            _model.PlotStyle = _plottingStyle;
        }

        /// <summary>
        /// The paper format box is never filled in this class, so its items come from elsewhere.
        /// </summary>
        private void FormatComboBoxChanged(object sender, EventArgs e)
        {
            _paperFormat = _comboBoxFormat.SelectedItem.ToString() ?? "inconnu";
        }



        /// <summary>
        /// Each item reads "Name (Type)", where Type is "Windows" or "PC3", so item i of the box
        /// matches _printers[i].
        /// </summary>
        public void DisplayPrintersInComboBox()
        {
            // Keyed by the current version, so InitializePlotArea must already have filled the
            // entry for ScriptData.AutocadVersion.
            _printers=Acadsource.SourceDefinitions[ScriptData.AutocadVersion].PrinterOnLine;
            // Clearing first keeps repeated calls from stacking the same printers twice.
            _comboBoxPrinter.ClearItems();
            foreach (var p in _printers)
                _comboBoxPrinter.AddItem(p.Name + " (" + p.Type + ")");
        }
        
        /// <summary>
        /// Items read "Name (Type)", where Type is "CTB" or "STB", in the same order as
        /// PlottingStyles.
        /// </summary>
        public void DisplayStyleInComboBox()
        {
            // Replaces the list reference with the one held by the source definition, so later
            // changes to either are shared.
            PlottingStyles=Acadsource.SourceDefinitions[ScriptData.AutocadVersion].PlotStyleAvailable;

            _comboBoxPlottingStyle.ClearItems();
            foreach (var a in PlottingStyles)
                _comboBoxPlottingStyle.AddItem(a.Name + " (" + a.Type + ")");
        }

        /// <summary>
        /// Lists Windows printers first, then the .pc3 files of the given folder; names are not
        /// de-duplicated between the two groups.
        /// </summary>
        private List<PrinterInfo> GetAvailablePrinter(string printerPath)
        {
            var printers = new List<PrinterInfo>();

            // GetAllPrinterAndFormat queries every installed printer; here it runs once for
            // ContainsKey and again for the indexer when the printer is present, and a printer
            // with invalid settings gets an empty format list.
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                printers.Add(new PrinterInfo
                {
                    Name = printer,
                    Type = "Windows",
                    AvailableFormats = GetAllPrinterAndFormat().ContainsKey(printer)
                        ? GetAllPrinterAndFormat()[printer].Select(f => f.Name).ToList()
                        : []
                });
            }


            // The filter applies case-sensitive Contains to the full file path, folder included,
            // so any path containing "PNG", "JPG" or "Default Windows" is skipped.
            if (Directory.Exists(printerPath))
                foreach (var pc3File in Directory.GetFiles(printerPath, "*.pc3").Where(pc => !pc.Contains("PNG") && !pc.Contains("JPG")
                             && !pc.Contains("Default Windows")))
                {
                    // Every .pc3 printer receives the same fixed list from GetAvailableFormats
                    // rather than formats read from the file.
                    printers.Add(new PrinterInfo
                    {
                        Name = Path.GetFileNameWithoutExtension(pc3File),
                        Type = "PC3",
                        PathPC3 = pc3File,
                        AvailableFormats = GetAvailableFormats()
                    });
                }

            // If the folder does not exist, the result holds only the Windows printers.
            return printers;
        }

        private List<PlottingStyleInfo> GetAvailablePlottingStyle(string stylePath)
        {
            // Returns an empty list when the style folder is missing; otherwise all CTB files come
            // before all STB files.
            var styles = new List<PlottingStyleInfo>();


            // Tests PathCTB_STB, the field set by the last GetFolderPathForAutocadVersion call,
            // while files are listed from stylePath; in InitializePlotArea these are the same
            // folder.
            if (Directory.Exists(PathCTB_STB))
                foreach (var ctbFile in Directory.GetFiles(stylePath, "*.CTB"))
                {
                    styles.Add(new PlottingStyleInfo
                    {
                        Name = Path.GetFileNameWithoutExtension(ctbFile),
                        Type = "CTB",
                        Path = ctbFile
                    });
                }

            // Same folder test as above, repeated for the STB files.
            if (Directory.Exists(PathCTB_STB))
                foreach (var stbFile in Directory.GetFiles(stylePath, "*.STB"))
                {
                    styles.Add(new PlottingStyleInfo
                    {
                        Name = Path.GetFileNameWithoutExtension(stbFile),
                        Type = "STB",
                        Path = stbFile
                    });
                }
            return styles;
        }

        /// <summary>
        /// Also sets _pathPC3 and _pathCTB_STB, so the last version passed wins.
        /// </summary>
        public (string pathPC3, string pathCTB_STB) GetFolderPathForAutocadVersion(string Acadversion)
        {
            // Must run first: it sets _model.VersionNumber, which is part of the path below.
            _model.AcadVersionNumber(Acadversion);

            // Builds the roaming ApplicationData folder, then Autodesk, the version name, the
            // version number from the model, "fra" and "Plotters"; the language folder is fixed to
            // "fra".
            _pathPC3 = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "Autodesk", Acadversion,
                _model.VersionNumber, "fra", "Plotters"
            );

            // The style folder is the "Plot Styles" subfolder inside the plotter folder.
            _pathCTB_STB = Path.Combine(_pathPC3, "Plot Styles");

            return (_pathPC3, _pathCTB_STB);
        }


        private void InitializePlotArea()
        {
            // Runs on a worker thread and appends; calling it twice duplicates every printer and
            // style.
            foreach (var version in _model.AllAutocadVersion)
            {
                (var pathPc3, var pathCTB) = GetFolderPathForAutocadVersion(version);

                // Each version in AllAutocadVersion must already have an entry in
                // SourceDefinitions, or the indexer throws.
                Acadsource.SourceDefinitions[version].PrinterOnLine.AddRange(GetAvailablePrinter(pathPc3));
                // The lists are appended to, never replaced, so entries keep building up across
                // calls.
                Acadsource.SourceDefinitions[version].PlotStyleAvailable.AddRange(GetAvailablePlottingStyle(pathCTB));
            }
        }

        private List<List<string>> GetPlotAreaPaperSpace()
        {
            // Maps the label shown to the user to the plot area keyword; index 0 of each inner
            // list is the label, index 1 the keyword.
            _plotAreaPaperSpace = new Dictionary<string, string>()
            {
                { "Affichage", "_DISPLAY" },
                { "Étendu", "_EXTENT" },
                { "Présentation", "_LAYOUT" },
                { "Fenêtre", "_WINDOW" }
            };

            // Each pair becomes a two-item list, for example ["Fenêtre", "_WINDOW"], which gives
            // the layout used by _plotAreaListPaperSpace.
            return _plotAreaPaperSpace.Select(kv => new List<string> { kv.Key, kv.Value }).ToList();
        }


        /// <summary>
        /// Same keywords as paper space, without "Présentation" and "_LAYOUT", so three entries.
        /// </summary>
        private List<List<string>> GetPlotAreaObjectSpace()
        {
            _plotAreaObjectSpace = new Dictionary<string, string>()
            {
                { "Affichage", "_DISPLAY" },
                { "Étendu", "_EXTENT" },
                { "Fenêtre", "_WINDOW" }
            };

            return _plotAreaObjectSpace.Select(kv => new List<string> { kv.Key, kv.Value }).ToList();
        }

        public void SetListPlotArea()
        {
            // A checked paper space button loads the paper space list, which adds "Présentation",
            // and the object space list otherwise.
            if (_rdbPaperSpace.Checked)
            {
                // Both branches clear the box before refilling it, so labels from the two lists
                // never mix.
                _comboBoxPlottingArea.ClearItems();
                foreach (var plotArea in _plotAreaListPaperSpace.Select(list => list[0]))
                    _comboBoxPlottingArea.AddItem(plotArea);
            }
            else
            {
                _comboBoxPlottingArea.ClearItems();
                foreach (var plotArea in _plotAreaListObjectSpace.Select(list => list[0]))
                    _comboBoxPlottingArea.AddItem(plotArea);
            }
        }

        private List<string> GetPlottingScale()
        {
            // "Personnalisée" stays at index 0 as the custom scale entry; the others are ratios
            // such as "1:50".
            ScaleList = new List<string>()
            {
                "Personnalisée", "1:1", "1:2", "1:5", "1:10", "1:20", "1:50", "1:100", "1:200", "1:500", "1:1000",
                "2:1", "5:1", "10:1", "20:1", "50:1", "100:1", "200:1", "500:1", "1000:1"
            };

            // The same list instance is stored in ScaleList and returned, so changes to one show
            // in the other.
            return ScaleList;
        }

        /// <summary>
        /// A fixed list of format labels, ANSI and ARCH in inches ("pouces") and ISO in
        /// millimetres, used for every .pc3 printer.
        /// </summary>
        private List<string> GetAvailableFormats()
        {
            return new List<string>
            {
                "ANSI A (11.00 x 8.50 pouces)",
                "ANSI A (8.50 x 11.00 pouces)",
                "ANSI B (11.00 x 17.00 pouces)",
                "ANSI B (17.00 x 11.00 pouces)",
                "ANSI C (17.00 x 22.00 pouces)",
                "ANSI C (22.00 x 17.00 pouces)",
                "ANSI D (22.00 x 34.00 pouces)",
                "ANSI D (34.00 x 22.00 pouces)",
                "ANSI E (34.00 x 44.00 pouces)",
                "ANSI expand A (11.00 x 8.50 pouces)",
                "ANSI expand A (8.50 x 11.00 pouces)",
                "ANSI expand B (11.00 x 17.00 pouces)",
                "ANSI expand B (17.00 x 11.00 pouces)",
                "ANSI expand C (17.00 x 22.00 pouces)",
                "ANSI expand C (22.00 x 17.00 pouces)",
                "ANSI expand D (22.00 x 34.00 pouces)",
                "ANSI expand D (34.00 x 22.00 pouces)",
                "ANSI expand E (34.00 x 44.00 pouces)",
                "ANSI full bleed A (11.00 x 8.50 pouces)",
                "ANSI full bleed A (8.50 x 11.00 pouces)",
                "ANSI full bleed B (11.00 x 17.00 pouces)",
                "ANSI full bleed B (17.00 x 11.00 pouces)",
                "ANSI full bleed C (17.00 x 22.00 pouces)",
                "ANSI full bleed C (22.00 x 17.00 pouces)",
                "ANSI full bleed D (22.00 x 34.00 pouces)",
                "ANSI full bleed D (34.00 x 22.00 pouces)",
                "ANSI full bleed E (34.00 x 44.00 pouces)",
                "ANSI full bleed F (28.00 x 40.00 pouces)",
                "ARCH C (18.00 x 24.00 pouces)",
                "ARCH C (24.00 x 18.00 pouces)",
                "ARCH D (24.00 x 36.00 pouces)",
                "ARCH D (36.00 x 24.00 pouces)",
                "ARCH E (36.00 x 48.00 pouces)",
                "ARCH E1 (30.00 x 42.00 pouces)",
                "ARCH expand C (18.00 x 24.00 pouces)",
                "ARCH expand C (24.00 x 18.00 pouces)",
                "ARCH expand D (24.00 x 36.00 pouces)",
                "ARCH expand D (36.00 x 24.00 pouces)",
                "ARCH expand E (36.00 x 48.00 pouces)",
                "ARCH expand E1 (30.00 x 42.00 pouces)",
                "ARCH full bleed A (12.00 x 9.00 pouces)",
                "ARCH full bleed A (9.00 x 12.00 pouces)",
                "ARCH full bleed B (12.00 x 18.00 pouces)",
                "ARCH full bleed B (18.00 x 12.00 pouces)",
                "ARCH full bleed C (18.00 x 24.00 pouces)",
                "ARCH full bleed C (24.00 x 18.00 pouces)",
                "ARCH full bleed D (24.00 x 36.00 pouces)",
                "ARCH full bleed D (36.00 x 24.00 pouces)",
                "ARCH full bleed E (36.00 x 48.00 pouces)",
                "ARCH full bleed E1 (30.00 x 42.00 pouces)",
                "ISO A0 (841.00 x 1 189.00 mm)",
                "ISO A1 (594.00 x 841.00 mm)",
                "ISO A1 (841.00 x 594.00 mm)",
                "ISO A2 (420.00 x 594.00 mm)",
                "ISO A2 (594.00 x 420.00 mm)",
                "ISO A3 (297.00 x 420.00 mm)",
                "ISO A3 (420.00 x 297.00 mm)",
                "ISO A4 (210.00 x 297.00 mm)",
                "ISO A4 (297.00 x 210.00 mm)",
                "ISO expand A0 (841.00 x 1189.00 mm)",
                "ISO expand A1 (594.00 x 841.00 mm)",
                "ISO expand A1 (841.00 x 594.00 mm)",
                "ISO expand A2 (420.00 x 594.00 mm)",
                "ISO expand A2 (594.00 x 420.00 mm)",
                "ISO expand A3 (297.00 x 420.00 mm)",
                "ISO expand A3 (420.00 x 297.00 mm)",
                "ISO expand A4 (210.00 x 297.00 mm)",
                "ISO expand A4 (297.00 x 210.00 mm)",
                "ISO full bleed 2A0 (1189.00 x 1682.00 mm)",
                "ISO full bleed 4A0 (1682.00 x 2378.00 mm)",
                "ISO full bleed A0 (841.00 x 1189.00 mm)",
                "ISO full bleed A1 (594.00 x 841.00 mm)",
                "ISO full bleed A1 (841.00 x 594.00 mm)",
                "ISO full bleed A2 (420.00 x 594.00 mm)",
                "ISO full bleed A2 (594.00 x 420.00 mm)",
                "ISO full bleed A3 (297.00 x 420.00 mm)",
                "ISO full bleed A3 (420.00 x 297.00 mm)",
                "ISO full bleed A4 (210.00 x 297.00 mm)",
                "ISO full bleed A4 (297.00 x 210.00 mm)",
                "ISO full bleed A5 (148.00 x 210.00 mm)",
                "ISO full bleed A5 (210.00 x 148.00 mm)",
                "ISO full bleed B0 (1000.00 x 1414.00 mm)",
                "ISO full bleed B0 (1414.00 x 1000.00 mm)",
                "ISO full bleed B1 (1000.00 x 707.00 mm)",
                "ISO full bleed B1 (707.00 x 1000.00 mm)",
                "ISO full bleed B2 (500.00 x 707.00 mm)",
                "ISO full bleed B2 (707.00 x 500.00 mm)",
                "ISO full bleed B3 (353.00 x 500.00 mm)",
                "ISO full bleed B3 (500.00 x 353.00 mm)",
                "ISO full bleed B4 (250.00 x 353.00 mm)",
                "ISO full bleed B4 (353.00 x 250.00 mm)",
                "ISO full bleed B5 (176.00 x 250.00 mm)",
                "ISO full bleed B5 (250.00 x 176.00 mm)"
            };
        }

        /// <summary>
        /// Builds a new dictionary on each call by querying every installed printer, so callers
        /// that need it repeatedly pay that cost each time.
        /// </summary>
        public Dictionary<string, List<InfoPaperFormat>> GetAllPrinterAndFormat()
        {
            var result = new Dictionary<string, List<InfoPaperFormat>>();

            // Only printers whose settings are valid are kept, so the dictionary may hold fewer
            // names than InstalledPrinters.
            foreach (string printerName in PrinterSettings.InstalledPrinters)
            {
                // Setting PrinterName points the settings at that printer; IsValid is false when
                // the name does not match an installed printer.
                var printerSettings = new PrinterSettings { PrinterName = printerName };

                if (printerSettings.IsValid)
                {
                    var paperInfos = new List<InfoPaperFormat>();

                    // PaperSize Width and Height are in hundredths of an inch, so a Letter sheet
                    // is stored as 850 by 1100, not in millimetres.
                    foreach (PaperSize paperSize in printerSettings.PaperSizes)
                    {
                        paperInfos.Add(new InfoPaperFormat()
                        {
                            Name = paperSize.PaperName,
                            Width = paperSize.Width,
                            Height = paperSize.Height,
                            Kind = paperSize.Kind
                        });
                    }
                    // Indexer assignment, so a repeated printer name keeps only its last paper
                    // list.
                    result[printerName] = paperInfos;
                }
            }
            // Keys are printer names as given by InstalledPrinters, which is how
            // GetAvailablePrinter matches them.
            return result;
        }
    }
}

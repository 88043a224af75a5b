/*
 * AcadSource maps AutoCAD version keys to a SourceDefinition, each holding a list of printers and
 * a list of plot styles. The parameterless constructor builds that map with empty lists for ten
 * versions, from 2018 through 2027. Both constructors read the installed versions through the
 * field initializer. The constructor that takes a ScriptData only stores the model and leaves
 * SourceDefinitions null. PrinterConfig wraps a single PrinterInfo.
 */
using Template;

namespace ScriptCreator
{
    public class AcadSource
    {
        
        private Template.ScriptData _model;
        /// <summary>
        /// Field initializers run before either constructor body, so every AcadSource queries the
        /// installed versions when it is created.
        /// </summary>
        private List<string> _allAutocadVersion=AutoCadRegistry.GetInstalledAutoCADVersions();
        private Dictionary<string, SourceDefinition> _sourceDefinitions;



        public AcadSource()
        {
            // Only this constructor fills the map, so anything reading SourceDefinitions must use
            // an instance built this way.
            _sourceDefinitions = GetResource();
        }
        /// <summary>
        /// Récupère la liste des versions d'AutoCAD installées sur la machine. 
        /// </summary>
        public List<string> AllAutocadVersion { get => _allAutocadVersion; set => _allAutocadVersion = value; }
        public Dictionary<string, SourceDefinition> SourceDefinitions { get => _sourceDefinitions; set => _sourceDefinitions = value; }

        ///<summary>
        ///Méthode qui retourne, pour chaque version d'AutoCAD, 
        ///la source pour les imprimantes et les styles de tracés.
        /// </summary>
         private Dictionary<string, SourceDefinition> GetResource()
        {
            // Each version gets its own new lists, so adding a printer under one version does not
            // change another; with index initializers a repeated key would overwrite the earlier
            // entry instead of throwing.
            return new Dictionary<string, SourceDefinition>
            {
                [version.Acad2018] = new (new List<PrinterInfo>(),new List<PlottingStyleInfo>()),
                [version.Acad2019] = new(new List<PrinterInfo>(), new List<PlottingStyleInfo>()),
                [version.Acad2020] = new(new List<PrinterInfo>(), new List<PlottingStyleInfo>()),
                [version.Acad2021] = new(new List<PrinterInfo>(), new List<PlottingStyleInfo>()),
                [version.Acad2022] = new(new List<PrinterInfo>(), new List<PlottingStyleInfo>()),
                [version.Acad2023] = new(new List<PrinterInfo>(), new List<PlottingStyleInfo>()),
                [version.Acad2024] = new(new List<PrinterInfo>(), new List<PlottingStyleInfo>()),
                [version.Acad2025] = new(new List<PrinterInfo>(), new List<PlottingStyleInfo>()),
                [version.Acad2026] = new(new List<PrinterInfo>(), new List<PlottingStyleInfo>()),
                [version.Acad2027] = new(new List<PrinterInfo>(), new List<PlottingStyleInfo>())

            };
        }

        /// <summary>
        /// Leaves _sourceDefinitions null, because GetResource is called only by the parameterless
        /// constructor.
        /// </summary>
        public AcadSource( ScriptData data)
        {
            _model = data;
        }
    }

    public class SourceDefinition
    {
        private List<PrinterInfo> _printerOnLine;
        private List<PlottingStyleInfo> _plotStyleAvailable;
        /// <summary>
        /// The lists are kept by reference, so changes the caller makes to them later show up here.
        /// </summary>
        public SourceDefinition(List<PrinterInfo> printer, List<PlottingStyleInfo> plotstyle)
        {
            _printerOnLine = printer;
             _plotStyleAvailable = plotstyle;
        }


        public List<PrinterInfo> PrinterOnLine { get => _printerOnLine; set => _printerOnLine = value; }
        public List<PlottingStyleInfo> PlotStyleAvailable { get => _plotStyleAvailable; set => _plotStyleAvailable = value; }
    }
  

    public class PrinterConfig
    {
        private PrinterInfo _printerInformation;
        /// <summary>
        /// Keeps the given PrinterInfo as is, and it can be swapped later through
        /// PrinterInformation.
        /// </summary>
        public PrinterConfig(PrinterInfo prinfo)
        {
            _printerInformation = prinfo;
        }
        public PrinterInfo PrinterInformation { get => _printerInformation; set => _printerInformation = value; }

    }
}

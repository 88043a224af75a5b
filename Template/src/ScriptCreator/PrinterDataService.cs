/*
 * Gathers the data to print with into one PrinterDataResult: printers, plot styles and paper
 * formats grouped under a key. Load calls each helper once, and each helper now returns a new
 * empty collection. Pc3Files is not filled by Load and keeps its empty starting value.
 */
using System.Collections.Generic;
using Template;

namespace ScriptCreator
{
    public sealed class PrinterDataResult
    {
        /// <summary>
        /// Each list starts empty, so a caller never sees null here unless it assigns null itself.
        /// </summary>
        public List<string> Printers { get; set; } = [];

        /// <summary>
        /// Each key maps to the list of paper formats found under it.
        /// </summary>
        public Dictionary<string, List<InfoPaperFormat>> Formats { get; set; } = [];

        public List<string> PlotStyles { get; set; } = [];

        public List<string> Pc3Files { get; set; } = [];
    }
    public class PrinterService
    {
        /// <summary>
        /// Returns a new result on every call, so callers never share collections.
        /// </summary>
        public static PrinterDataResult Load()
        {
            return new PrinterDataResult
            {
                Printers = GetInstalledPrinters(),
                PlotStyles = GetPlotStyles(),
                Formats = GetPaperFormats()
            };
        }


        private static List<string> GetInstalledPrinters()
        {
            return [];
        }
        private static Dictionary<string, List<InfoPaperFormat>> GetPaperFormats()
        {
            return [];
        }


        private static List<string> GetPlotStyles()
        {
            return [];
        }
    }
}

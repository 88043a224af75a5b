/*
 * Loads paper sizes for one plotter from a comma-separated .pmp file named after it in the
 * configured folder. A missing file gives an empty list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Template
{
    public class ReadingPMP
    {
        private readonly string _folderPath;

        public ReadingPMP(string FolderPath)
        {
            _folderPath = FolderPath;
        }

        public List<PaperFormat> ReadFormats(string Plotter)
        {
            var ListFormat = new List<PaperFormat>();
            var filePath = Path.Combine(_folderPath, Plotter + ".pmp");
            if (!File.Exists(filePath))
                return ListFormat;

            foreach (var line in File.ReadLines(filePath))
            {
                // Exemple ligne : "A4,210,297,0,5,5,5,205,292,1,1.33"
                var parts = line.Split(',');
                // Lines with fewer than three fields are skipped. Fields beyond the third are
                // ignored.
                if (parts.Length < 3) continue;

                // Both numbers are parsed with the invariant culture, so the decimal separator is
                // always a dot. For example, "A4,210,297,0" gives Name "A4", Width 210 and Height
                // 297. A line whose width or height does not parse is skipped without any error.
                if (double.TryParse(parts[1], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double width) &&
                    double.TryParse(parts[2], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out double height))
                {
                    ListFormat.Add(new PaperFormat
                    {
                        Name = parts[0],
                        Width = width,
                        Height = height
                    });
                }
            }
            return ListFormat;
        }
    }
}

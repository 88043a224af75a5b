using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;

namespace Template
{
    /// <summary>
    /// Dimensions come from the printer driver in hundredths of an inch. The MM properties convert
    /// them for display.
    /// </summary>
    public class InfoPaperFormat
    {
        /// <summary>
        /// Name of the format like A0, A3 ...
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Width of the paper in 1/100 inch
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// Height of the paper in 1/100 inch
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// Width of the paper in mm
        /// </summary>
        public double WidthMM => Width * 0.254;   // 1/100 inch → mm

        /// <summary>
        /// Height of the paper in mm
        /// </summary>
        public double HeightMM => Height * 0.254;

        /// <summary>
        /// Kind of the paper
        /// </summary>
        public PaperKind Kind { get; set; }

        /// <summary>
        /// String of the paper to show them in the ToolStripSplitButton
        /// </summary>
        public override string ToString()
        {
            // Shows one decimal, e.g. "A4 — 210.1 x 297.0 mm".
            return $"{Name} — {WidthMM:0.0} x {HeightMM:0.0} mm";
        }

        /// <summary>
        /// Gets a list of all paper formats supported by the specified printer.
        /// </summary>
        /// <param name="nomImprimante">The name of the printer to retrieve paper formats from.
        /// This parameter cannot be null or empty.</param>
        /// <returns>A list of <see cref="InfoPaperFormat"/> objects representing the supported paper formats. The list will be
        /// empty if the printer is invalid or not found.</returns>
        public List<InfoPaperFormat> GetFormatsComplets(string nomImprimante)
        {
            var formats = new List<InfoPaperFormat>();

            // Setting PrinterName does not fail on an unknown printer; IsValid is what reports it.
            var printerSettings = new PrinterSettings { PrinterName = nomImprimante };
            if (!printerSettings.IsValid)
                return formats;

            // The order follows what the driver reports, and names may repeat across kinds.
            foreach (PaperSize ps in printerSettings.PaperSizes)
            {
                formats.Add(new InfoPaperFormat
                {
                    Name = ps.PaperName,
                    Width = ps.Width,      // en 1/100e de pouce
                    Height = ps.Height,
                    Kind = ps.Kind
                });
            }

            return formats;
        }
    }
}

/*
 * Reads plotter configuration files from one folder into PrinterPC3 objects. ReadAllPlotters lists
 * every *.pc3 file and hands each one to ReadPC3. ReadPC3 wraps the file's text in an XML root and
 * parses it. It then pulls keyed values and media names out of elements carrying an id attribute.
 * Files that cannot be read or parsed yield null and are left out of the list. A missing folder
 * gives an empty list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Template
{
    public class PrinterInfo
    {
        public string Name { get; set; }
        public string Type { get; set; } // type de fichier PC3
        public string PathPC3 { get; set; } // chemin vers le *.pc3
        public List<string> AvailableFormats { get; set; } // tailles supportées
    }

    public class ReadingPC3
    {
        private readonly string _folderPath;

        public ReadingPC3(string folderPath)
        {
            _folderPath = folderPath;
        }

        public List<PrinterPC3> ReadAllPlotters()
        {
            var ListPrinter = new List<PrinterPC3>();
            if (!Directory.Exists(_folderPath))
                return ListPrinter;

            foreach (var file in Directory.GetFiles(_folderPath, "*.pc3"))
            {
                var printer = ReadPC3(file);
                if (printer != null)
                    ListPrinter.Add(printer);
            }
            return ListPrinter;
        }

        public PrinterPC3 ReadPC3(string filePath)
        {
            try
            {
                // Wrapping the text in a single <root> element lets content with several top-level
                // elements parse as one document. Any read or parse exception falls through to the
                // catch.
                var content = File.ReadAllText(filePath);
                var xml = ContentToXml(content);
                var doc = XDocument.Parse(xml);

                return new PrinterPC3
                {
                    Name = Path.GetFileNameWithoutExtension(filePath),
                    FilePath = filePath,
                    Description = ReadValue(doc, "description"),
                    DriverName = ReadValue(doc, "driver_name"),
                    Port = ReadValue(doc, "port"),
                    Formats = ReadFormats(doc)
                };
            }
            catch
            {
                return null; // fichier illisible (binaire ?)
            }
        }

        /// <summary>
        /// Returns the text of the first element, in document order, whose id attribute equals Key
        /// exactly. If there is no such element, it returns an empty string, never null.
        /// </summary>
        private string ReadValue(XDocument Doc, string Key)
        {
            var element = Doc.Descendants()
                .FirstOrDefault(e => e.Attribute("id")?.Value == Key);

            return element?.Value ?? string.Empty;
        }

        /// <summary>
        /// Collects the text of every element whose id is canonical_media_name, in document order.
        /// Duplicates are kept, and the list is empty when there are none.
        /// </summary>
        private List<string> ReadFormats(XDocument Doc)
        {
            return Doc.Descendants()
                .Where(e => e.Attribute("id")?.Value == "canonical_media_name")
                .Select(e => e.Value)
                .ToList();
        }
        private string ContentToXml(string content)
        {
            return $"<?xml version=\"1.0\"?><root>{content}</root>";
        }
    }
}

using System.Collections.Generic;

namespace Template
{
    /// <summary>
    /// One plotter configuration read from a .pc3 file by ReadingPC3.
    /// </summary>
    public class PrinterPC3
    {
        public string Name { get; set; }
        public string FilePath { get; set; }
        public string Description { get; set; }
        public string DriverName { get; set; }
        public string Port { get; set; }
        public List<string> Formats { get; set; }
    }
}

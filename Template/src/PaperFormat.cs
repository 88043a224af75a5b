/*
 * Plain holder for a named paper size with its width and height.
 */
namespace Template
{
    public class PaperFormat
    {
        public string Name { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }
}

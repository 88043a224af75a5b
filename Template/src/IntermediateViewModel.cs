/*
 * Holds one row's editable drawing settings and raises PropertyChanged so that bound controls
 * refresh. The settings cover file paths, insertion point, scales, angle, layer, color, line type
 * and weight, layer state flags and text properties. Each property wraps its backing field with
 * one of two setter rules. Path, layer name, line type and line weight strings ignore null or
 * empty values and notify on every non-empty assignment. All other properties notify only when the
 * new value differs from the stored one.
 */
using System.Windows.Forms;
using System.ComponentModel;


namespace Template
{
    public class IntermediateViewModel : INotifyPropertyChanged
    {
        static int _countFile = 0;

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Callers pass string literals, so renaming a property means changing its literal too, or
        /// listeners bound by name stop updating.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Backing fields start as null, false or null doubles, so an untouched instance reports
        /// unset strings and numbers as null rather than empty or zero.
        /// </summary>
        private string _projectFile;
        private string _blockFiles;
        private string _xrefFile;
        private string _image;
        private string _coordinate;
        private double? _xScale;
        private double? _yScale;
        private double? _scale;
        private double? _angle;
        private string _insertingLAYER;
        private string _LAYERName;
        private string _LAYERName2;
        private string _autocadColor;
        private string _autocadColor2;
        private string _lineType;
        private string _lineType2;
        private string _lineWeight;
        private string _lineWeight2;
        private bool _off;
        private bool _freeze;
        private bool _locked;
        private string _acadText;
        private string _textStyle;
        private double? _widthText;
        private double? _textHeight;

        public string ProjectFile
        {
            // Once set, this value cannot be cleared: assigning null or an empty string is
            // silently ignored and raises nothing. Assigning the same non-empty value again still
            // raises PropertyChanged, since no equality check is made.
            get => _projectFile; set { if (!string.IsNullOrEmpty(value)) { _projectFile = value; OnPropertyChanged("ProjectFile"); } }
        }


        public string BlockFiles
        {
            get => _blockFiles; set { if (!string.IsNullOrEmpty(value)) { _blockFiles = value; OnPropertyChanged("BlockFiles"); } }
        }
        public string XrefFile
        {
            get => _xrefFile; set { if (!string.IsNullOrEmpty(value)) { _xrefFile = value; OnPropertyChanged("XrefFile"); } }
        }
        public string Image
        {
            get => _image; set { if (!string.IsNullOrEmpty(value)) { _image = value; OnPropertyChanged("Image"); } }
        }
        public string Coordinate
        {
            // Unlike the path properties, this setter accepts null or empty strings, so the
            // coordinate can be cleared, and it notifies only on an actual change of value.
            get => _coordinate; set { if (_coordinate != value) { _coordinate = value; OnPropertyChanged("Coordinate"); } }
        }
        public double? XScale
        {
            // Nullable comparison: going from null to 1.0 counts as a change and notifies, while
            // null to null or 1.0 to 1.0 does not.
            get => _xScale; set { if (_xScale != value) { _xScale = value; OnPropertyChanged("XScale"); } }
        }
        public double? YScale
        {
            get => _yScale; set { if (_yScale != value) { _yScale = value; OnPropertyChanged("YScale"); } }
        }
        public double? Scale
        {
            get => _scale; set { if (_scale != value) { _scale = value; OnPropertyChanged("Scale"); } }
        }
        public double? Angle
        {
            get => _angle; set { if (_angle != value) { _angle = value; OnPropertyChanged("Angle"); } }
        }
        public string InsertingLAYER
        {
            // Same non-empty guard as the path properties: a layer name can be replaced but never
            // blanked.
            get => _insertingLAYER; set { if (!string.IsNullOrEmpty(value)) { _insertingLAYER = value; OnPropertyChanged("InsertingLAYER"); } }
        }
        public string LAYERName
        {
            get => _LAYERName; set { if (!string.IsNullOrEmpty(value)) { _LAYERName = value; OnPropertyChanged("LAYERName"); } }
        }
        public string LAYERName2
        {
            get => _LAYERName2; set { if (!string.IsNullOrEmpty(value)) { _LAYERName2 = value; OnPropertyChanged("LAYERName2"); } }
        }
        public string AutocadColor
        {
            // The color is kept as a string and, unlike the layer and line type strings, may be
            // reset to null or empty.
            get => _autocadColor; set { if (_autocadColor != value) { _autocadColor = value; OnPropertyChanged("AutocadColor"); } }
        }
        public string AutocadColor2
        {
            get => _autocadColor2; set { if (_autocadColor2 != value) { _autocadColor2 = value; OnPropertyChanged("AutocadColor2"); } }
        }
        public string LineType
        {
            get => _lineType; set { if (!string.IsNullOrEmpty(value)) { _lineType = value; OnPropertyChanged("LineType"); } }
        }
        public string LineType2
        {
            get => _lineType2; set { if (!string.IsNullOrEmpty(value)) { _lineType2 = value; OnPropertyChanged("LineType2"); } }
        }
        public string LineWeight
        {
            get => _lineWeight; set { if (!string.IsNullOrEmpty(value)) { _lineWeight = value; OnPropertyChanged("LineWeight"); } }
        }
        public string LineWeight2
        {
            get => _lineWeight2; set { if (!string.IsNullOrEmpty(value)) { _lineWeight2 = value; OnPropertyChanged("LineWeight2"); } }
        }
        public bool Off
        {
            // Flags default to false, so assigning false to a fresh instance raises nothing
            // because the value does not change.
            get => _off; set { if (_off != value) { _off = value; OnPropertyChanged("Off"); } }
        }
        public bool Freeze
        {
            get => _freeze; set { if (_freeze != value) { _freeze = value; OnPropertyChanged("Freeze"); } }
        }
        public bool Locked
        {
            get => _locked; set { if (_locked != value) { _locked = value; OnPropertyChanged("Locked"); } }
        }
        public string AcadText
        {
            get => _acadText; set { if (_acadText != value) { _acadText = value; OnPropertyChanged("AcadText"); } }
        }
        public string TextStyle
        {
            get => _textStyle; set { if (_textStyle != value) { _textStyle = value; OnPropertyChanged("TextStyle"); } }
        }
        public double? WidthText
        {
            get => _widthText; set { if (_widthText != value) { _widthText = value; OnPropertyChanged("WidthText"); } }
        }
        public double? TextHeight
        {
            get => _textHeight; set { if (_textHeight != value) { _textHeight = value; OnPropertyChanged("TextHeight"); } }
        }
    }
}

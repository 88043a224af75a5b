/*
 * Holds the settings of one single-line text to insert in a drawing and exposes them to an
 * editable grid. GetDefinitionColumns, GetValues and GetDataList list the same six fields in the
 * same order. The bindable properties raise PropertyChanged through the inherited
 * OnPropertyChanged only when the value really changes. The constructor writes backing fields
 * directly and raises nothing. A second set of members (Pt, Height, Rotation, StyleName) is not
 * kept in step with the grid fields; the Set methods and ToString work on that set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Template.Property;

namespace Template.Entity
{
    public class AcadText : DrawingFile, IDataClass
    {
        public TextStyle StyleName { get; set; } = new TextStyle();
        public double WidthFactor { get; set; } = 1.0;
        public Layer TextLAYER { get; set; } = new Layer("0");
        [Browsable(false)]
        public string HorizontalAlignment { get; set; } = "Left";
        [Browsable(false)]
        public string VerticalAlignment { get; set; } = "Baseline";

        [Browsable(false)]
        public double Obliquing { get; set; } = 0.0;

        private string _acadTexts = "Saisir un texte ...";
        public string AcadTexts
        {
            get => _acadTexts;
            set { if (_acadTexts != value) { _acadTexts = value; OnPropertyChanged(nameof(AcadTexts)); } }
        }
       

        /// <summary>
        /// Starts from the Name of a new TextStyle instance; it is a separate string and does not
        /// follow later changes to StyleName.
        /// </summary>
        private string _textStyles = new TextStyle().Name;
        public string TextStyles
        {
            get => _textStyles;
            set { if (_textStyles != value) { _textStyles = value; OnPropertyChanged(nameof(TextStyles)); } }
        }
        /// <summary>
        /// A null width is allowed; GetDataList reports it as "0.00".
        /// </summary>
        private double? _widthText = 100.0;
        public double? WidthText
        {
            get => _widthText;
            set
            {
                if (_widthText != value)
                {
                    _widthText = value;
                    OnPropertyChanged(nameof(WidthText));
                }
            }
        }

        private double? _textHeight = 20.0;
        public double? TextHeight
        {
            get => _textHeight;
            set
            {
                if (_textHeight != value)
                {
                    _textHeight = value;
                    OnPropertyChanged(nameof(TextHeight));
                }
            }
        }
        private string _coordinate;
        public string Coordinate
        {
            get => _coordinate;
            set { if (_coordinate != value) { _coordinate = value; OnPropertyChanged(nameof(Coordinate)); } }
        }
        private double? _angle;
        public double? Angle
        {
            get { return _angle; }
            set { if (_angle != value) { _angle = value; OnPropertyChanged(nameof(Angle)); } }
        }
        /// <summary>
        /// Null or empty values are ignored without raising PropertyChanged, so once set the layer
        /// name can only be replaced, not cleared.
        /// </summary>
        private string _insertingLAYER;
        public string InsertingLayer
        {
            get => _insertingLAYER;
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    _insertingLAYER = value;
                    OnPropertyChanged(nameof(InsertingLayer));
                }
            }
        }
        private Point2D _pt;
        /// <summary>
        /// Kept apart from Coordinate: assigning Pt neither rebuilds the Coordinate string nor
        /// raises PropertyChanged.
        /// </summary>
        public Point2D Pt
        {
            get { return _pt; }
            set { _pt = value; }
        }
        public double Height { get; set; }
        public double Rotation { get; set; }
        private Layer _insLAYER;
        public Layer InsLAYER
        {
            get { return _insLAYER; }
            set { _insLAYER = value; }
        }
        public AcadText() { }
        /// <summary>
        /// LayName must not be null, because its LayerName is read. The point is stored both as Pt
        /// and as its ToString text in Coordinate. Height and Rotation are not set here, so they
        /// stay 0 while TextHeight and Angle get the arguments.
        /// </summary>
        public AcadText(Layer LayName, string content = "Saisir un texte ...", Point2D pt01 = default, double width = 100.0, double height = 20.0, double angle = 0.0)
        {
            _acadTexts = content;
            _coordinate = pt01.ToString();
            _pt = pt01;
            _widthText = width;
            _textHeight = height;
            _insertingLAYER = LayName.LayerName;
            _insLAYER = LayName;
            _angle = angle;

        }
        /// <summary>
        /// Column order pairs with GetValues and GetDataList by index: index 0 is the text and
        /// index 5 is the insertion layer.
        /// </summary>
        public IEnumerable<ColumnDefinition> GetDefinitionColumns() =>
           new[]
           {
                new ColumnDefinition(nameof(AcadTexts), "Texte", nameof(AcadTexts), ColumnEditorType.Text),
                new ColumnDefinition("TextStyle", "Style de texte", "TextStyle", ColumnEditorType.Text),
                new ColumnDefinition(nameof(Coordinate), "Coordonnées", nameof(Coordinate), ColumnEditorType.Text),
                new ColumnDefinition(nameof(WidthText), "Largeur du texte", nameof(WidthText), ColumnEditorType.Double),
                new ColumnDefinition(nameof(TextHeight), "Hauteur du texte", nameof(TextHeight), ColumnEditorType.Double),
                new ColumnDefinition("InsertingLAYER", "Calque d'insertion", "InsertingLAYER", ColumnEditorType.Text)
           };

        /// <summary>
        /// Values in the order of the grid columns: text, style, coordinate, width, height, layer.
        /// </summary>
        public IEnumerable<object> GetValues() => [AcadTexts, TextStyles, Coordinate, WidthText, TextHeight, InsertingLayer];


        public void SetStyle(TextStyle styleName) { StyleName = styleName; }
        /// <summary>
        /// Zero and negative heights throw ArgumentException and leave Height untouched; only
        /// Height is written, not the TextHeight shown in the grid.
        /// </summary>
        public void SetHeight(double newHeight) { if (newHeight <= 0) throw new ArgumentException("La hauteur doit être positive."); Height = newHeight; }
        /// <summary>
        /// Converts degrees to radians before storing, e.g. 90 becomes 90 × π / 180 ≈ 1.5708; Angle
        /// is left unchanged.
        /// </summary>
        public void SetRotation(double angleDegrees) { Rotation = angleDegrees * Math.PI / 180.0; }
        public void SetAlignment(string horizontal, string vertical)
        {
            HorizontalAlignment = horizontal;
            VerticalAlignment = vertical;
        }
        /// <summary>
        /// Each empty field falls back to a fixed placeholder.
        /// </summary>
        public List<string> GetDataList()
        {
            // Numbers use the invariant culture, so the decimal separator is a dot whatever the
            // current culture, e.g. a width of 12.5 gives "12.5". InsertingLayer uses ??, which
            // replaces only null, not an empty string.
            var list = new List<string>
            {
                string.IsNullOrEmpty(AcadTexts)? "N/A" : AcadTexts,
                string.IsNullOrEmpty(TextStyles)? "N/A" : TextStyles,
                string.IsNullOrEmpty(Coordinate)?"0,0,0" : Coordinate,
                (WidthText == null)? "0.00" : WidthText.Value.ToString(CultureInfo.InvariantCulture),
                (TextHeight == null)? "0.00" : TextHeight.Value.ToString(CultureInfo.InvariantCulture),
                InsertingLayer ?? "0"
            };
            return list;
        }
        public override string ToString()
        {
            // Reads Pt, Height and StyleName rather than Coordinate, TextHeight and TextStyles.
            return $"Text: \"{AcadTexts}\" at ({Pt.X}, {Pt.Y}, Height={Height}, Style={StyleName}";
        }

    }
}

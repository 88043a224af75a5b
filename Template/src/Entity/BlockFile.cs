/*
 * Describes one block insertion: the block file path, insertion point, per-axis scales, rotation
 * and layer, plus attribute values and dynamic block parameters kept in two dictionaries. Six of
 * these values feed an editable grid through GetDefinitionColumns, GetValues and GetDataList,
 * which share one order. Property setters notify through the inherited OnPropertyChanged, whereas
 * the constructor and the Set methods write fields directly and raise nothing. The Z scale has no
 * property and appears only in ToString.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using Template.Property;

namespace Template.Entity
{
    public class BlockFile : DrawingFile,IDataClass
    {
        /// <summary>
        /// Ignores null or empty paths and does not refresh Name, which keeps the file name taken
        /// by the constructor.
        /// </summary>
        private string _blockFiles;
        public string BlockFiles
        {
            get => _blockFiles;
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    _blockFiles = value;
                    OnPropertyChanged(nameof(BlockFiles));
                }
            }
        }
        private bool _isVisible = true;
        /// <summary>
        /// Tags use the dictionary's default ordinal, case-sensitive comparison, so "NUM" and "num"
        /// are two entries.
        /// </summary>
        private Dictionary<string, string> _attributes = new();
        private Dictionary<string, object> _dynamicParameters = new();


        private string _name;
        private string _coordinate;
        /// <summary>
        /// Changing Coordinate does not move Pt; only SetInsertionPoint keeps the two in step.
        /// </summary>
        public string Coordinate
        {
            get => _coordinate;
            set { if (_coordinate != value) { _coordinate = value; OnPropertyChanged("Coordinate"); } }
        }
        private Point2D _pt;
        private double? _xScale;
        private double? _yScale;
        private double? _zScale;
        private double? _angle;

        public double? XScale
        {
            get => _xScale;
            set
            {
                if (_xScale != value)
                {
                    _xScale = value;
                    OnPropertyChanged(nameof(XScale));
                }
            }
        }
        public double? YScale
        {
            get => _yScale;
            set
            {
                if (_yScale != value)
                {
                    _yScale = value;
                    OnPropertyChanged(nameof(YScale));
                }
            }
        }
        public double? Angle
        {
            get { return _angle; }
            set { if (_angle != value) { _angle = value; OnPropertyChanged(nameof(Angle)); } }
        }
        private string _insertingLAYER;

        public string InsertingLayer
        {
            get => _insertingLAYER;
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    _insertingLAYER = value;
                    OnPropertyChanged("InsertingLayer");
                }
            }
        }

        public BlockFile() { }
        /// <summary>
        /// LayName must not be null, since its LayerName is read. The block name is the path's file
        /// name without extension, e.g. "lib/door.dwg" gives "door". The point is stored both as Pt
        /// and as its ToString text in Coordinate.
        /// </summary>
        public BlockFile(string BlockP, 
            Layer LayName,
            Point2D Pt = default,
            double InsX = 1.0,
            double InsY = 1.0,
            double InsZ = 1.0,
            double InsAngle = 0.0)
        {
            _blockFiles = BlockP;
            _name = Path.GetFileNameWithoutExtension(BlockP);
            _pt = Pt;
            _coordinate = Pt.ToString();
            _xScale = InsX;
            _yScale = InsY;
            _zScale = InsZ;
            _angle = InsAngle;
            _insertingLAYER = LayName.LayerName;
            _insLAYER = LayName;
        }
        public IEnumerable<ColumnDefinition> GetDefinitionColumns() =>
           new[]
           {
                new ColumnDefinition(nameof(BlockFiles), "Bloc insérer", nameof(BlockFiles), ColumnEditorType.Text),
                new ColumnDefinition(nameof(Coordinate), "Coordonnées", nameof(Coordinate), ColumnEditorType.Text),
                new ColumnDefinition(nameof(XScale), "Ech. X", nameof(XScale), ColumnEditorType.Double),
                new ColumnDefinition(nameof(YScale), "Ech. Y", nameof(YScale), ColumnEditorType.Double),
                new ColumnDefinition(nameof(Angle), "Angle", nameof(Angle), ColumnEditorType.Double),
                new ColumnDefinition("InsertingLAYER", "Calque d'insertion", "InsertingLAYER", ColumnEditorType.Text)
           };

        /// <summary>
        /// Reads the backing fields directly, in the same order as the grid columns.
        /// </summary>
        public IEnumerable<object> GetValues() => [_blockFiles, _coordinate, _xScale, _yScale, _angle, _insertingLAYER];
        public Point2D Pt
        {
            get { return _pt; }
            set { _pt = value; }
        }
        /// <summary>
        /// Hides DrawingFile.Name with the block name. Read through a DrawingFile reference, Name
        /// returns the base field instead, which these constructors never set.
        /// </summary>
        public new string Name => _name;
        [Browsable(false)]
        public bool IsVisible
        {
            get => _isVisible;
            private set => _isVisible = value;
        }
        [Browsable(false)]
        public bool IsAnnotative { get; set; } = false;
        public Dictionary<string, string> Attributes => _attributes;
        public bool IsDynamic { get; set; } = false;
        public Dictionary<string, object> DynamicParameters => _dynamicParameters;
        private Layer _insLAYER;

        public Layer InsLAYER
        {
            get { return _insLAYER; }
            set { _insLAYER = value; }
        }
        public List<string> GetDataList()
        {
            // A null scale or angle goes through Convert.ToString's object overload and becomes an
            // empty string, not "0". Non-null values use the invariant culture, e.g. 1.5 gives
            // "1.5".
            return new List<string>{ _blockFiles, _coordinate,
                        Convert.ToString(_xScale, CultureInfo.InvariantCulture),Convert.ToString(_yScale, CultureInfo.InvariantCulture),Convert.ToString(_angle, CultureInfo.InvariantCulture),
                        _insertingLAYER};
        }
        /// <summary>
        /// Updates the point and rebuilds Coordinate from it, without raising PropertyChanged.
        /// </summary>
        public void SetInsertionPoint(double x, double y)
        {
            _pt.X = x;
            _pt.Y = y;
            _coordinate = _pt.ToString();
        }
        /// <summary>
        /// All three factors are checked before any is written, so a rejected call leaves the old
        /// scales in place; zero and negative factors such as -1 are refused.
        /// </summary>
        public void SetScale(double sx, double sy, double sz = 1.0)
        {
            if (sx <= 0 || sy <= 0 || sz <= 0)
                throw new ArgumentException("L’échelle doit être strictement positive.");
            _xScale = sx;
            _yScale = sy;
            _zScale = sz;
        }
        /// <summary>
        /// Stores the value as given, with no conversion, unlike AcadText.SetRotation, which
        /// converts from degrees.
        /// </summary>
        public void SetRotation(double radians)
        {
            _angle = radians;
        }
        public void Hide() => IsVisible = false;
        public void Show() => IsVisible = true;
        /// <summary>
        /// Null, empty or whitespace tags throw; an existing tag is overwritten.
        /// </summary>
        public void SetAttribute(string tag, string value)
        {
            if (string.IsNullOrWhiteSpace(tag))
                throw new ArgumentException("Le tag d’attribut ne peut pas être vide.");
            Attributes[tag] = value;
        }
        public string GetAttribute(string tag)
        {
            // Returns null for an unknown tag, so a stored null value and a missing tag look the
            // same.
            return Attributes.TryGetValue(tag, out var val) ? val : null;
        }
        public bool RemoveAttribute(string tag)
        {
            return Attributes.Remove(tag);
        }
        /// <summary>
        /// Marks the block dynamic as soon as a parameter is set; no method here sets IsDynamic
        /// back to false.
        /// </summary>
        public void SetDynamicParameter(string name, object value)
        {
            IsDynamic = true;
            DynamicParameters[name] = value;
        }
        public object GetDynamicParameter(string name)
        {
            // Returns null both for a missing name and for a parameter stored as null.
            return DynamicParameters.ContainsKey(name) ? DynamicParameters[name] : null;
        }
        public override string ToString()
        {
            return $"Bloc: \"{_name}\" aux coordonnées {_pt}, Echelle en X = {_xScale}, et Y = {_yScale} (Z = {_zScale}), Angle d'insertion = {_angle}";
        }

    }
}

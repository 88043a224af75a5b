/*
 * Describes an external drawing to insert: its file path, insertion point, scales, angle and
 * target layer, plus load, overlay and visibility state. The full constructor makes the path
 * absolute, takes Name from the file name and sets Status from the overlay flag. Load, Unload and
 * ToggleAttachment keep Status in step with IsOverlay and IsLoaded, while the other methods just
 * set fields. GetDefinitionColumns and GetValues pair six grid columns with six values, and
 * GetDataList gives the same six as strings.
 */
using System.Globalization;
using System.IO;
namespace Template.Entity
{ 
    public enum XrefStatus
    {
        Unloaded,   // Pas chargé
        Loaded,     // Chargé
        NotFound,   // Introuvable
        Unresolved, // A des dépendances manquantes
        Overlay,    // Superposé
        Attached    // Attaché
    }
    public class Xref : DrawingFile, IDataClass
    {
        #region Définition de propriétés
        private string _name;
        private string _xrefFile;
        /// <summary>
        /// With the parameterless constructor X and Y scale start at 1 while Z scale and angle stay
        /// null.
        /// </summary>
        private double? _xScale = 1;
        private double? _yScale = 1;
        private double? _zScale ;
        private string _coordinate;
        private double? _angle;
        private string _insertingLAYER;
        private Layer _insLAYER;
        private Point2D _pt ;
        private XrefStatus _status;
        private bool _isOverlay;
        private bool _isLoaded;
        private string _parentLAYER;
        private bool _isVisible;
        #region Propriétés Publiques
        public string XrefFile { get => _xrefFile; set { if (!string.IsNullOrEmpty(value)) { _xrefFile = value; OnPropertyChanged(nameof(XrefFile)); } } }
        /// <summary>
        /// The coordinate and number setters accept null and raise a change only when the value
        /// differs, whereas the text setters drop null or empty input.
        /// </summary>
        public string Coordinate { get => _coordinate; set { if (_coordinate != value) { _coordinate = value; OnPropertyChanged(nameof(Coordinate)); } } }
        public double? XScale { get => _xScale; set { if (_xScale!= value) { _xScale = value; OnPropertyChanged(nameof(XScale)); } } }
        public double? YScale { get => _yScale; set { if (_yScale != value) { _yScale = value; OnPropertyChanged(nameof(YScale)); } } }
        public double? ZScale { get => _zScale; set { if (_zScale != value) { _zScale = value; OnPropertyChanged(nameof(ZScale)); } } }
        public double? Angle { get => _angle; set { if (_angle != value) { _angle = value; OnPropertyChanged(nameof(Angle)); } } }
        public string InsertingLayer { get => _insertingLAYER; set { if (!string.IsNullOrEmpty(value)) { _insertingLAYER = value; OnPropertyChanged(nameof(InsertingLayer)); } } }
        /// <summary>
        /// These state properties set their field without raising any change.
        /// </summary>
        public string Name { get => _name; set => _name = value; }
        public bool IsOverlay { get => _isOverlay; set => _isOverlay = value; }
        public bool IsLoaded { get => _isLoaded; set => _isLoaded = value; }
        public XrefStatus Status { get => _status; set => _status = value; }
        public string ParentLAYER { get => _parentLAYER; set => _parentLAYER = value; }
        public bool IsVisible { get => _isVisible; set => _isVisible = value; }
        public Point2D Pt { get => _pt; set => _pt = value; }
        public Layer InsLAYER { get => _insLAYER; set => _insLAYER = value; }
        #endregion
        #endregion


        #region Constructeurs
        public Xref()
            : base() { }

        public Xref(string fileName , Layer LayName, Point2D Pt = default, double InsX = 1, double InsY = 1, double InsZ = 1, double InsAngle = 0, bool overlay = false)
            : base()
        {
            
            // GetFullPath resolves a relative name against the current directory and throws
            // ArgumentException on an empty name; for "plans\a.dwg" Name becomes "a".
            _xrefFile = Path.GetFullPath(fileName);
            _name = Path.GetFileNameWithoutExtension(fileName);
            _pt = Pt;
            _coordinate = Pt.ToString();
            _xScale = InsX;
            _yScale = InsY;
            _zScale = InsZ;
            _angle = InsAngle;
            // Only the name is copied into the text field, so changing InsertingLayer later leaves
            // InsLAYER pointing at this Layer.
            _insertingLAYER = LayName.LayerName;
            _insLAYER=LayName;
            _isOverlay = overlay;
            _status = overlay ? XrefStatus.Overlay : XrefStatus.Attached;
            // A new Xref reports Attached or Overlay while IsLoaded is still false.
            _isLoaded = false;
          
        }
        #endregion


        #region Méthodes d'affichage

        public IEnumerable<ColumnDefinition> GetDefinitionColumns()
        {
            return new[]
            {
                new ColumnDefinition("XrefFile","Xref insérer","XrefFile", ColumnEditorType.Text),
                new ColumnDefinition("Coordinate", "Coordonnées", "Coordinate", ColumnEditorType.Text),
                new ColumnDefinition("XScale", "Ech. X", "XScale",ColumnEditorType.Double),
                new ColumnDefinition("YScale","Ech. Y","YScale", ColumnEditorType.Double),
                new ColumnDefinition("Angle", "Angle", "Angle", ColumnEditorType.Double),
                new ColumnDefinition("InsertingLAYER","Calque d'insertion", "InsertingLAYER", ColumnEditorType.Text)
            };
        }
        public IEnumerable<object> GetValues() { return new object[] { _xrefFile, _coordinate, _xScale, _yScale, _angle, _insertingLAYER }; }


        #endregion



        #region Méthodes fonctionnelles
        /// <summary>
        /// Marque l'Xref comme chargé dans le dessin.
        /// </summary>
        public void Load()
        {
            // A blank path marks the Xref NotFound and leaves IsLoaded as it was.
            if (string.IsNullOrWhiteSpace(XrefFile))
            {
                Status = XrefStatus.NotFound;
                return;
            }

            IsLoaded = true;
            // The status comes back from the overlay flag, so after Unload a Load turns Unloaded
            // into Attached or Overlay again.
            Status = IsOverlay ? XrefStatus.Overlay : XrefStatus.Attached;
        }

        /// <summary>
        /// Marque l'Xref comme déchargé.
        /// </summary>
        public void Unload()
        {
            IsLoaded = false;
            Status = XrefStatus.Unloaded;
        }

        /// <summary>
        /// Change le type d’attachement d’Overlay à Attachment et inversement.
        /// </summary>
        public void ToggleAttachment()
        {
            IsOverlay = !IsOverlay;
            // Status follows the flag even when unloaded, so toggling after Unload replaces
            // Unloaded while IsLoaded stays false.
            Status = IsOverlay ? XrefStatus.Overlay : XrefStatus.Attached;
        }

        /// <summary>
        /// Change le chemin du fichier Xref.
        /// </summary>
        public void SetFilePath(string newPath)
        {
            // Checked here because the XrefFile setter would let whitespace through and silently
            // drop empty input; the new path is not made absolute and Name is not updated.
            if (string.IsNullOrWhiteSpace(newPath))
                throw new ArgumentException("Le chemin du fichier ne peut pas être vide.");

            XrefFile = newPath;
        }

        /// <summary>
        /// Définit le point d'insertion.
        /// </summary>
        public void SetInsertionPoint(double x, double y)
        {
            // Only the point changes: Coordinate keeps its old text, so GetValues and GetDataList
            // still show the earlier point, and no change is raised.
            _pt.X = x;
            _pt.Y = y;
        }

        /// <summary>
        /// Définit la rotation.
        /// </summary>
        public void SetRotation(double radians)
        {
            // The value is stored as given, without conversion and without raising a change for
            // Angle.
            _angle = radians;
        }

        /// <summary>
        /// Masque l'Xref.
        /// </summary>
        public void Hide()
        {
            IsVisible = false;
        }

        /// <summary>
        /// Affiche l'Xref.
        /// </summary>
        public void Show()
        {
            IsVisible = true;
        }

        #endregion

        public List<string> GetDataList()
        {
            // Invariant culture makes 1.5 come out as "1.5" under any system culture, and a null
            // scale or angle becomes an empty string.
            return new List<string>
            {
                _xrefFile,
                _coordinate,
                Convert.ToString(XScale, CultureInfo.InvariantCulture),
                Convert.ToString(YScale, CultureInfo.InvariantCulture),
                Convert.ToString(_angle, CultureInfo.InvariantCulture),
                _insertingLAYER

            };
        }
        public override string ToString()
        {
            // Unlike GetDataList, the numbers here use the current culture.
            return $"XREF: {Name}, " +
                   $"Chemin: {_xrefFile}, " +
                   $"Loaded={_isLoaded}, Overlay={_isOverlay}, Echelle en x={_xScale},Echelle en y={_yScale}, " +
                   $"Angle={_angle}, Insertion={_pt}";
        }
    }


}

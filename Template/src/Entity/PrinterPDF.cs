/*
 * Holds the settings for one PDF plot row: a layout name, a paper size, a plot style and two
 * corner points kept as text. The constructor that takes a ScriptData works out both corners from
 * the model's format offsets and real size. It stores each corner both as a Point2D and as its
 * string. Every text setter ignores null or empty input and raises OnPropertyChanged only when it
 * accepts a value. GetDefinitionColumns and GetValues list the same five fields in the same order,
 * so column i always pairs with value i.
 */
using Template.Property;

namespace Template.Entity
{
    public class PrinterPDF : DrawingFile, IDataClass
    {
        private readonly ScriptData _model;
        private readonly IScriptView _view;
        #region Définition de propriétés
        private string _layoutName = "Présentation1";
        private string _paperSize = "A0";
        private string _plottedStyle = string.Empty;
        private string _point1;
        private string _point2;
        #region Propriétés Publiques
        public string LayoutName
        {
            get => _layoutName;
            set
            {
                // Null or empty input is dropped, so the layout keeps its earlier name,
                // "Présentation1" when nothing else was set, and no change is raised.
                if (!string.IsNullOrEmpty(value))
                {
                    _layoutName = value;
                    OnPropertyChanged(nameof(LayoutName));
                }
            }
        }

        public string PaperSize
        {
            get => _paperSize;
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    _paperSize = value;
                    OnPropertyChanged(nameof(PaperSize));
                }
            }
        }
        public string PlottedStyle
        {
            get => _plottedStyle;
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    _plottedStyle = value;
                    OnPropertyChanged(nameof(PlottedStyle));
                }
            }
        }
        /// <summary>
        /// Point1 and Point2 are plain text and are not parsed back, so editing them leaves Pt1 and
        /// Pt2 as they were.
        /// </summary>
        public string Point1 { get => _point1; set { if (!string.IsNullOrEmpty(value)) { _point1 = value; OnPropertyChanged(nameof(Point1)); } } }
        public string Point2 { get => _point2; set { if (!string.IsNullOrEmpty(value)) { _point2 = value; OnPropertyChanged(nameof(Point2)); } } }

        #endregion
        #region Propriétés private
        private Point2D _pt1 ;
        /// <summary>
        /// With the one-argument constructor Pt2 keeps this value, and Pt1 stays at its default.
        /// </summary>
        private Point2D _pt2 = new(1188, 840);

        #endregion
        #region Getter Setter
        
        #region Point 1

        public Point2D Pt1 { get => _pt1; set => _pt1 = value; }
        #endregion

        #region Point 2

        public Point2D Pt2 { get => _pt2; set => _pt2 = value; }
        #endregion
        #endregion


        #endregion


        #region Constructeurs
        public PrinterPDF(string layname) :  base()
        {
            // Goes through the setter, so a null or empty layname keeps the default layout name.
            LayoutName = layname;
        }
        public PrinterPDF(string layname, ScriptData model, IScriptView view)
            : this(layname)
        {
            _model = model;
            _view = view;
            // Example: offsets (10, 20) with RealWidth 1188 and RealHeight 840 give Pt1 (10, 20)
            // and Pt2 (1198, 860), the two opposite corners of the sheet.
            _pt1 = new Point2D()
            {
                X = 0+model.FormatXOffset,
                Y = 0+model.FormatYOffset,

            }; 
            _pt2 = new Point2D()
            {
                X = model.RealWidth + model.FormatXOffset,
                Y = model.RealHeight + model.FormatYOffset

            };

            // Written to the backing fields, so building the object raises no change for Point1 or
            // Point2.
            _point1 = _pt1.ToString();
            _point2 = _pt2.ToString();
        }




        #endregion

        public IEnumerable<ColumnDefinition> GetDefinitionColumns()
        {
            // This order must stay in step with GetValues, which gives the row values by position.
            return new[]
            {
                new ColumnDefinition("LayoutName","Présentation","LayoutName", ColumnEditorType.Text),
                new ColumnDefinition("Point1","Point haut/bas gauche","Point1", ColumnEditorType.Text),
                new
                ColumnDefinition("Point2", "Point bas/haut droite","Point2",ColumnEditorType.Text),
                new ColumnDefinition("PaperSize","Taille papier","PaperSize", ColumnEditorType.Text),
                new ColumnDefinition("PlottedStyle","Style de tracé", "PlottedStyle",ColumnEditorType.Text)
            };
        }

        public IEnumerable<object> GetValues() { return new object[] { LayoutName, Point1, Point2, PaperSize, PlottedStyle }; }

    }
}

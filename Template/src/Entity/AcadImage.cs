using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Template.Property;

namespace Template.Entity
{
    /// <summary>
    /// Cette classe représente une Image à visualiser dans un dossier image (PNG, JPG, BMP, TIF, PDF … tout ce qu’AutoCAD sait afficher).<br/>
    /// Elle hérite de <see cref="Base.DrawingFile"/> et ajoute tout le nécessaire pour positionner, redimensionner<br/>
    /// et faire pivoter l’image avant de l’insérer vers un calque de plan (<see cref="InsertingLayer"/>).
    /// </summary>
    public class AcadImage : DrawingFile, IDataClass
    {
        /// <summary>
        /// _coordinate is the text form of _pt, set together in the constructor and SetPosition.
        /// </summary>
        private string _coordinate;
        private double? _scale;
        private double? _angle;
        private string _insertingLAYER;
        private Layer _insLAYER;
        private Point2D _pt;

        /// <summary>
        /// Chemin complet vers l’image source.
        /// </summary>
        public string Image
        {
            get => _image;
            set
            {
                // Null or empty values are ignored, so the path can never be cleared through this
                // setter.
                if (!string.IsNullOrEmpty(value))
                {
                    _image = value;
                    OnPropertyChanged(nameof(Image));
                }
            }
        }

        /// <summary>
        /// Coordonnées (string) de l’image
        /// </summary>
        public string Coordinate
        {
            get => _coordinate;
            set
            {
                if (_coordinate != value)
                {
                    _coordinate = value;
                    OnPropertyChanged(nameof(Coordinate));
                }
            }
        }

        /// <summary>
        /// Nom de l’image (nom du fichier sans extension).
        /// </summary>
        public string ImageName
        {
            get => _imageName;
            set
            {
                if (_imageName == value) return;
                _imageName = value;
                OnPropertyChanged(nameof(ImageName));
            }
        }

        /// <summary>
        /// Facteur d’échelle global de l’image (par défaut : 1, soit taille native).
        /// </summary>
        public double? Scale
        {
            get => _scale;
            set
            {
                if (_scale != value)
                {
                    _scale = value;
                    OnPropertyChanged(nameof(Scale));
                }
            }
        }

        /// <summary>
        /// Angle de rotation autour du point d’insertion (en degrés, sens trigonométrique).
        /// </summary>
        public double? Angle
        {
            get => _angle;
            set
            {
                if (_angle != value)
                {
                    _angle = value;
                    OnPropertyChanged(nameof(Angle));
                }
            }
        }

        /// <summary>
        /// Calque de dessin où sera insérée l’image - en string.
        /// </summary>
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

        public Point2D Pt
        {
            get => _pt;
            set => _pt = value;
        }

        public Layer? InsLAYER => _insLAYER;

        private string _imageName = string.Empty;
        private string _image = string.Empty;

        public AcadImage()
        { }

        /// <summary>
        /// Constructeur principal.
        /// </summary>
        /// <param name="ImgPath">Chemin du fichier image.</param>
        /// <param name="LayName">Calque de destination.</param>
        /// <param name="Pt">Point d’insertion (par défaut : origine).</param>
        /// <param name="Ins">Facteur d’échelle initial (>0).</param>
        /// <param name="InsAngle">Angle de rotation initial (en degrés).</param>
        /// <exception cref="FileNotFoundException">
        /// Levée si le fichier spécifié n’existe pas.
        /// </exception>
        public AcadImage(string ImgPath, Layer LayName, Point2D Pt = default, double Ins = 1.0, double InsAngle = 0.0)
        {
            if (!File.Exists(ImgPath))
                throw new FileNotFoundException("Le fichier image est introuvable.", ImgPath);

            _image = ImgPath;
            _imageName = Path.GetFileNameWithoutExtension(ImgPath);
            _pt = Pt;
            _coordinate = Pt.ToString();
            _scale = Ins;
            _angle = InsAngle;

            // The layer name is copied now; renaming the layer later does not update
            // InsertingLayer.
            _insertingLAYER = LayName.LayerName;

            _insLAYER = LayName;
        }


        /// <summary>
        /// Same order as GetValues and GetDataList.
        /// </summary>
        public IEnumerable<ColumnDefinition> GetDefinitionColumns() => new[]
        {
            new ColumnDefinition(nameof(Image), "Image insérée", "Image", ColumnEditorType.Text),
            new ColumnDefinition(nameof(Coordinate), "Coordonnées", "Coordinate", ColumnEditorType.Text),
            new ColumnDefinition(nameof(Scale), "Echelle globale", "Scale", ColumnEditorType.Double),
            new ColumnDefinition(nameof(Angle), "Angle", "Angle", ColumnEditorType.Double),
            new ColumnDefinition("InsertingLAYER", "Calque d'insertion", "InsertingLAYER", ColumnEditorType.Text)
        };

        /// <summary>
        /// Values in the order image, coordinate, scale, angle, layer.
        /// </summary>
        public IEnumerable<object?> GetValues()
            => new object?[] { _image, _coordinate, _scale, _angle, _insertingLAYER };

        public List<string> GetDataList()
        {
            return new List<string>
            {
                _image,    
                _coordinate,      
                Convert.ToString(_scale, CultureInfo.InvariantCulture),
                Convert.ToString(_angle, CultureInfo.InvariantCulture),
                _insertingLAYER
            };
        }



        /// <summary>
        /// Retourne le point d’insertion actuel.
        /// </summary>
        public Point2D GetPosition() => _pt;

        /// <summary>
        /// Modifie le point d’insertion.
        /// </summary>
        public void SetPosition(double x, double y)
        {
            // Point2D may be a struct, so this writes the field directly and raises no change
            // notification.
            _pt.X = x;
            _pt.Y = y;
            _coordinate = _pt.ToString();
        }

        /// <summary>
        /// Applique un facteur d’échelle uniforme.
        /// </summary>
        /// <param name="factor">Multiplicateur strictement positif.</param>
        public void SetUniformScale(double factor)
        {
            if (factor <= 0) throw new ArgumentException("Le facteur d’échelle doit être strictement positif.");

            // Bypasses the Scale setter, so no change is notified.
            _scale = factor;
        }

        /// <summary>
        /// Définit la rotation (en degrés, comme Angle).
        /// </summary>
        public void SetRotationDeg(double degrees) => _angle = degrees;

        /// <summary>
        /// Retourne l’angle actuel en degrés.
        /// </summary>
        public double? GetRotationDeg() => _angle;

        /// <summary>
        /// Indique si le chemin de fichier est non vide et si le fichier existe.
        /// </summary>
        public bool IsValid()
        {
            // A path with only spaces gives false before the disk is checked.
            return !string.IsNullOrWhiteSpace(_image) && File.Exists(_image);
        }

        /// <summary>
        /// Représentation texte utilisée pour les logs ou l’UI.
        /// </summary>
        public override string ToString() =>
            $"{Name} @ Position ({_pt.X}, {_pt.Y}) - Echelle globale ({Scale}) - Angle {GetRotationDeg():0.##}°";
    }
}

/*
 * Describes a layer edit for a grid: a layer name, a second name, and a color, line type and line
 * weight. These are shown through GetDefinitionColumns and GetValues in a matching five-column
 * order. The line type and weight use the WithDefault combo editors, and the ScriptData
 * constructor takes its defaults from the model's WithDefault lists. The color has no fallback, so
 * a null AutocadColor stays null in the grid values. The on, frozen and locked flags are plain
 * hidden properties that raise no notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Template.Property;
using val = System.Collections.Generic.IEnumerable<string>;
using System.Linq;

namespace Template.Entity
{
    public class ModifyLayer : DrawingFile, IDataClass
    {
        private readonly ScriptData _model;
        private readonly IScriptView _view;
        

        [Browsable(false)]
        public bool IsFrozen { get; set; }
        [Browsable(false)]
        public bool IsLocked { get; set; }

        [Browsable(false)]
        public string Description { get; set; } = null;
        private string _layerName = "0";
        public string LayerName
        {
            get => _layerName;
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    _layerName = value;
                    OnPropertyChanged(nameof(LayerName));
                }
            }
        }
        private string _layerName2 = string.Empty;
        /// <summary>
        /// Starts empty, and its setter ignores null or empty values, so once filled it can be
        /// replaced but not cleared.
        /// </summary>
        public string LayerName2
        {
            get => _layerName2;
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    _layerName2 = value;
                    OnPropertyChanged(nameof(LayerName2));
                }
            }
        }

        [Browsable(false)]
        public bool IsOn { get; set; } = true;

        private int? _autocadColor;
        /// <summary>
        /// Unlike Layer.AutocadColor there is no default: the field starts null and the getter
        /// returns it unchanged.
        /// </summary>
        public int? AutocadColor
        {
            get => _autocadColor;
            set
            {
                if (_autocadColor != value)
                {
                    _autocadColor = value;
                    OnPropertyChanged(nameof(AutocadColor));
                }
            }
        }

        private string _lineType = string.Empty;
        public string LineType
        {
            get => _lineType;
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    _lineType = value;
                    OnPropertyChanged(nameof(LineType));
                }
            }
        }

        private string _lineWeight = string.Empty;
        public string LineWeight
        {
            get => _lineWeight;
            set {
                if (!string.IsNullOrEmpty(value))
                {
                    _lineWeight = value;
                    OnPropertyChanged(nameof(LineWeight));
                }
            }
        }
        
        [Browsable(false)]
        private bool Plot { get; set; } = true;




        public AcadColor cadColor = new AcadColor(System.Drawing.Color.White);

        public ModifyLayer() { }
        /// <summary>
        /// Blank names throw. Assigning string.Empty to LayerName2 goes through a setter that
        /// ignores empty values, so the field keeps its empty initializer.
        /// </summary>
        public ModifyLayer(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentException("Le nom du LAYER ne peut pas être vide.");
            this.LayerName = name;
            this.LayerName2 = string.Empty;
        }
        /// <summary>
        /// model must not be null. Defaults are taken only when the default value is present in
        /// LineTypesWithDefault and LineWeightsWithDefault.
        /// </summary>
        public ModifyLayer(string name, ScriptData model, IScriptView view) : this(name)
        {
            _model = model; 
            _view = view;
            if (model.LineTypesWithDefault.Contains(model.DefaultLineType))
                _lineType = model.DefaultLineType;
            if (model.LineWeightsWithDefault.Contains(model.DefaultLineWeight))
                _lineWeight = model.DefaultLineWeight;

        }

        public IEnumerable<ColumnDefinition> GetDefinitionColumns() =>
           new[]
           {
                new ColumnDefinition("LAYERName", "Nom du calque", "LAYERName", ColumnEditorType.Text),
                new ColumnDefinition("LAYERName2", "Nom du calque.", "LAYERName2", ColumnEditorType.Text),
                new ColumnDefinition(nameof(AutocadColor), "Couleur", nameof(AutocadColor), ColumnEditorType.Integer),
                new ColumnDefinition("LineTypeDefault", "Types de ligne", nameof(LineType), ColumnEditorType.ComboLineTypeWithDefault),
                new ColumnDefinition("LineWeightDefault", "Epaisseurs des lignes", nameof(LineWeight), ColumnEditorType.ComboLineWeightWithDefault)
           };

        public IEnumerable<object> GetValues() => [LayerName, LayerName2, AutocadColor, LineType, LineWeight];

        public void TurnOn() => IsOn = true;
        public void TurnOff() => IsOn = false;
        public void Freeze() => IsFrozen = true;
        public void Thaw() => IsFrozen = false;
        public void Lock() => IsLocked = true;
        public void Unlock() => IsLocked = false;
        
        public void EnablePlotting() => Plot = true;
        public void DisablePlotting() => Plot = false;
        /// <summary>
        /// Updates cadColor only, leaving AutocadColor as it was.
        /// </summary>
        public void SetColor(int aci) => cadColor = new AcadColor(aci);

        /// <summary>
        /// Has four entries and leaves out LayerName2, unlike the five grid values; the color comes
        /// from cadColor.Name.
        /// </summary>
        public List<string> GetDataList()
        {
            var list = new List<string>
            {
                LayerName,
                cadColor.Name,
                LineType,
                LineWeight.ToString()
            };
            return list;
        }

        /// <summary>
        /// LayerName2 is not included.
        /// </summary>
        public override string ToString()
   => $"{LayerName} | Color: {AutocadColor} | Type: {LineType} | Weight: {LineWeight}mm";

        /// <summary>
        /// Copies through the setters, which skip empty strings; this matches the empty defaults.
        /// cadColor, the model and the view are not copied, so the clone's cadColor is the White
        /// default.
        /// </summary>
        public ModifyLayer Clone()
        {
            return new ModifyLayer
            {
                LayerName = this.LayerName,
                LayerName2 = this.LayerName2,
                IsOn= this.IsOn,
                IsFrozen = this.IsFrozen,
                IsLocked = this.IsLocked,
                AutocadColor = this.AutocadColor,
                LineType = this.LineType,
                LineWeight = this.LineWeight,
                Plot = this.Plot,
                Description = this.Description
            };
        }
    }
}

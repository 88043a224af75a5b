/*
 * Holds one drawing layer's definition: name, color number, line type, line weight and the on,
 * frozen, locked and plot flags. The first four values go to a grid through GetDefinitionColumns
 * and GetValues in matching order. Setters raise PropertyChanged only on a real change and ignore
 * null or empty strings for the name, line type and line weight. The constructor that takes a
 * ScriptData picks the model's default line type and weight only when they appear in the model's
 * lists. A second color, cadColor, is changed by SetColor and read by GetDataList, independently
 * of AutocadColor.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Template.Property;
using System.Collections.Generic;
using val = System.Collections.Generic.IEnumerable<string>;
using System.Linq;

namespace Template.Entity
{
    public class Layer : DrawingFile, IDataClass
    {
        private readonly ScriptData _model;
        private readonly IScriptView _view;
        /// <summary>
        /// Starts as "0" and the setter refuses null or empty values, so the name is never empty.
        /// </summary>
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
        private bool _isOn=true;
        public bool IsOn
        {
            get => _isOn;
            set
            {
                if (_isOn != value) { _isOn = value; OnPropertyChanged(nameof(IsOn)); }
            }
        }

        bool _isFrozen;
        public bool IsFrozen
        {
            get => _isFrozen;
            set
            {
                if (_isFrozen != value) { _isFrozen = value; OnPropertyChanged(nameof(IsFrozen)); }
            }
        }
        bool _isLocked;
        public bool IsLocked
        {
            get => _isLocked;
            set
            {
                if (_isLocked != value) { _isLocked = value; OnPropertyChanged(nameof(IsLocked)); }
            }
        }

        private int? _autocadColor = 7;
        /// <summary>
        /// Reading falls back to 7 when the field is null, but the setter compares against the raw
        /// field. Setting null on a layer whose color is 7 raises PropertyChanged although the
        /// value read stays 7.
        /// </summary>
        public int? AutocadColor
        {
            get => _autocadColor ?? 7;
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
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    _lineWeight = value;
                    OnPropertyChanged(nameof(LineWeight));
                }
            }
        }
        [Browsable(false)]
        private bool Plot { get; set; } = true;
        [Browsable(false)]
        public string Description { get; set; } = null;

        public AcadColor cadColor = new AcadColor(System.Drawing.Color.White);
        public Layer() { }
        /// <summary>
        /// The name goes through the setter, so a null or empty name leaves "0"; the color is
        /// written straight to the field without notification.
        /// </summary>
        public Layer(string name, int acadColor = 7)
        {
            this.LayerName = name;
            _autocadColor = acadColor;
        }
        /// <summary>
        /// model must not be null. The default line type and weight are copied only if listed in
        /// model.LineTypes and model.LineWeights; otherwise both stay empty.
        /// </summary>
        public Layer(string name, ScriptData model, IScriptView view) : this(name, 7)
        {
            _model = model;
            _view = view;
            if(model.LineTypes.Contains(model.DefaultLineType))
                _lineType = model.DefaultLineType;
            if (model.LineWeights.Contains(model.DefaultLineWeight))
                _lineWeight = model.DefaultLineWeight;

        }
        public IEnumerable<ColumnDefinition> GetDefinitionColumns() =>
           new[]
           {
                new ColumnDefinition("LAYERName", "Nom du calque", "LAYERName", ColumnEditorType.Text),
                new ColumnDefinition(nameof(AutocadColor), "Couleur", nameof(AutocadColor), ColumnEditorType.Integer),
                new ColumnDefinition(nameof(LineType), "Types de ligne", nameof(LineType), ColumnEditorType.ComboLineType),
                new ColumnDefinition(nameof(LineWeight), "Epaisseurs des lignes", nameof(LineWeight), ColumnEditorType.ComboLineWeight)
           };

        public IEnumerable<object> GetValues() => [LayerName, AutocadColor, LineType, LineWeight];

        public void TurnOn() => IsOn = true;
        public void TurnOff() => IsOn = false;
        public void Freeze() => IsFrozen = true;
        public void Thaw() => IsFrozen = false;
        public void Lock() => IsLocked = true;
        public void Unlock() => IsLocked = false;
        public void EnablePlotting() => Plot = true;
        public void DisablePlotting() => Plot = false;
        /// <summary>
        /// Replaces only cadColor from a color index; AutocadColor, which the grid shows, is
        /// unchanged.
        /// </summary>
        public void SetColor(int aci) => cadColor = new AcadColor(aci);

        /// <summary>
        /// Uses cadColor.Name instead of AutocadColor, so it reflects SetColor rather than grid
        /// edits.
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
        /// Appends "mm" to the stored weight, e.g. "Walls | Color: 1 | Type: Continuous | Weight:
        /// 0.25mm".
        /// </summary>
        public override string ToString()
   => $"{LayerName} | Color: {AutocadColor} | Type: {LineType} | Weight: {LineWeight}mm";

        /// <summary>
        /// Copies through the setters, so a null color becomes an explicit 7 in the copy. cadColor,
        /// the model and the view are not copied, so the clone's cadColor is the White default.
        /// </summary>
        public Layer Clone()
        {
            return new Layer
            {
                LayerName = this.LayerName,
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

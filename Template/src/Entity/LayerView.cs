/*
 * Carries a layer name and its on, frozen and locked flags for a grid that shows the flags as
 * check boxes. GetDefinitionColumns and GetValues list them in the same four-slot order. Each flag
 * setter raises PropertyChanged only on a change, and the Turn, Freeze, Thaw, Lock and Unlock
 * helpers go through those setters.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows.Forms;
using Template.Property;
using System.Collections.Generic;
using val = System.Collections.Generic.IEnumerable<string>;
namespace Template.Entity
{
    public class LayerView : DrawingFile, IDataClass
    {
        private string _layerName = "0";
        private readonly ScriptData _model;
        private readonly IScriptView _view;
        private bool _isOn = true;
        public bool IsOn
        {
            get => _isOn;
            set
            {
                if(_isOn!=value){ _isOn = value; OnPropertyChanged(nameof(IsOn)); }
            }
        }
        bool _isFrozen;
        public bool IsFrozen
        {
            get => _isFrozen;
            set
            {
                if(_isFrozen != value) { _isFrozen = value; OnPropertyChanged(nameof(IsFrozen)); }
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
        [Browsable(false)]
        private bool Plot { get; set; } = true;
        [Browsable(false)]
        public string Description { get; set; } = null;
        public LayerView() { }
        /// <summary>
        /// Throws for null, empty or whitespace names, so a name such as "  ", which Layer's setter
        /// would accept, is refused here.
        /// </summary>
        public LayerView(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                throw new ArgumentException("Le nom du calque ne peut pas être vide.");
            this.LayerName = name;
        }
        /// <summary>
        /// Validates the name first through the chained constructor, then stores the model and view
        /// as given.
        /// </summary>
        public LayerView(string name, ScriptData model, IScriptView view) : this(name)
        {
            _model = model;
            _view = view;
        }

        public IEnumerable<ColumnDefinition> GetDefinitionColumns() =>
           new[]
           {
                new ColumnDefinition("LAYERName", "Nom du calque", "LAYERName", ColumnEditorType.Text),
                new ColumnDefinition("Off","Activer","Off",ColumnEditorType.CheckBox),
                new ColumnDefinition("Freeze","Geler","Freeze", ColumnEditorType.CheckBox),
                new ColumnDefinition("Locked","Vérouiller","Locked", ColumnEditorType.CheckBox)
            };

        public IEnumerable<object> GetValues() => [LayerName, IsOn, IsFrozen, IsLocked];

        public void TurnOn() => IsOn = true;
        public void TurnOff() => IsOn = false;
        public void Freeze() => IsFrozen = true;
        public void Thaw() => IsFrozen = false;
        public void Lock() => IsLocked = true;
        public void Unlock() => IsLocked = false;
        /// <summary>
        /// Plot is private, so these two methods are the only way to change it from outside the
        /// class.
        /// </summary>
        public void EnablePlotting() => Plot = true;
        public void DisablePlotting() => Plot = false;

        public List<string> GetDataList()
        {
            // Flags are written with bool.ToString, giving "True" or "False".
            var list = new List<string> { LayerName, IsOn.ToString(), IsFrozen.ToString(), IsLocked.ToString() };
            return list;
        }
    }
}

/*
 * Pairs two layer names, each also wrapped in a Layer built with the name and 7. LayerName and
 * LayerName2 feed the grid through GetValues, while GetDataList and ToString read the Layer
 * objects. Only the two-argument constructor creates those Layer objects, and the name setters
 * never replace them.
 */
using Template;
namespace Template.Entity;
public class TwoLayer : DrawingFile, IDataClass
{
    #region Définition de propriétés
    private string _layerName;
    private string _layerName2;
    private Layer _layer1 ;
    private Layer _layer2 ;

    #region Propriétés Publiques
    public string LayerName { get => _layerName; set { if (!string.IsNullOrEmpty(value)) { _layerName = value; OnPropertyChanged(nameof(LayerName)); } } }
    public string LayerName2 { get => _layerName2; set { if (!string.IsNullOrEmpty(value)) { _layerName2 = value; OnPropertyChanged(nameof(LayerName2)); } } }
    public Layer Layer1 { get { return _layer1; } }
  
  
    public Layer Layer2 { get { return _layer2; } }
   


    #endregion
    #endregion




    #region Constructeurs
    public TwoLayer()
            : base() { }
    public TwoLayer(string layer1, string layer2)
            : base()
    {
        // The Layer objects take the names given here, and later edits to LayerName or LayerName2
        // do not reach them.
        _layer1 = new(layer1, 7);
        _layer2 = new(layer2, 7);
        _layerName = layer1;
        _layerName2 = layer2;
    }
    #endregion


    #region Méthodes d'affichage

    public IEnumerable<ColumnDefinition> GetDefinitionColumns()
    {
        return new[]
            {
                new ColumnDefinition("LAYERName","Nom du calque","LAYERName", ColumnEditorType.Text),
                new ColumnDefinition("LAYERName2","Nom du calque.","LAYERName2",ColumnEditorType.Text)
            };
    }
    /// <summary>
    /// Gives the editable names, which can differ from the Layer names that GetDataList returns
    /// once a setter has run.
    /// </summary>
    public IEnumerable<object> GetValues() { return new object[] { _layerName, _layerName2}; }

    #endregion

    public List<string> GetDataList()
    {
        // Needs Layer1 and Layer2, which are set only by the two-argument constructor.
        return new List<string>
        {
            Layer1.LayerName,
            Layer2.LayerName
        };
    }
    public override string ToString()
    {
        return "LAYER 1: " + Layer1.LayerName + ", LAYER2 : " + Layer2.LayerName;
    }

}

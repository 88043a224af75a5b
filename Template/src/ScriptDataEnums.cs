/*
 * Shared enums for the script builder: input kinds for text boxes, format and action choices,
 * component sets, scenario types, and the editor kind each grid column uses.
 */
namespace Template
{
    public enum TextBoxType { Integer, Double, Text,SignedDouble }

    public enum ActionFormat
    {
        Format1, Format2, Format3, None
    }
    public enum ActionType
    {
        Act1, Act2, Act3, Act4
    }
    public enum SetComponent
    {
        FirstColumn, File, XFile, ImgFile, Lay, LayToLay, ModifyLay, LayOff, WBlock, Text, PrintPDFLayout, PrintPDFWindow, PrintPDF
    }

    /// <summary>
    /// Each scenario names one kind of script the tool can build.
    /// </summary>
    public enum ScriptScenarioType
    {
        InsertBlock,InsertXref,InsertImage,
        CreateLayer,ModifyLayer,LockUnlockLayer,
        InsertText,
        OnlyColumn,
        MoveLayerData,
        UpdateBlock,
        PrintPDFLayout,
        
        PrintPDFWindow,
        PrintPDF    
    }

    /// <summary>
    /// Sets the editor a grid column gets; the entities' ColumnDefinition lists use Text and
    /// Double.
    /// </summary>
    public enum ColumnEditorType
    {
        Text,
        Integer,
        Double,
        ComboLineType,
        ComboLineWeight,
        ComboLineTypeWithDefault,
        ComboLineWeightWithDefault,
        ComboColor,
        CheckBox,
        Point2D
    }
}

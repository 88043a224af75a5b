/*
 * Wraps one IDataClass record as a grid row. Assigning DataClass clears the cached fields, then
 * copies the fields that fit the current Model.SetComponent scenario into the properties while the
 * loading flags are raised. After that it announces the change and appends the record to
 * Model.DataClasses. Each later edit through a property setter raises PropertyChanged and calls
 * SyncToDataClass, which copies every cached field of the same scenario back into the record. Load
 * and write-back both branch on Model.SetComponent, so a row only round-trips correctly while that
 * value stays the same. The static IsTrueOrFalse flag is shared by all rows, and ProjectFile keeps
 * Model.DwgFileNames in step with the row's path.
 */
using Template.Entity;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Template
{
    /// <summary>
    /// One grid row. It caches the fields of its data record, shows them through property-change
    /// notifications, and writes edits back to the record selected by Model.SetComponent.
    /// </summary>
    public class DisplayRow : ModelView, INotifyPropertyChanged
    {
        /// <summary>
        /// Assigned once by the constructor and readonly after that.
        /// </summary>
        private readonly DataGridView _dgv;

        // Cached properties
        private string _blockFiles;
        /// <summary>
        /// Each cached field backs the property of the same name. The DataClass setter fills only
        /// the fields its current scenario uses, and the rest stay as ResetProperties left them.
        /// </summary>
        private string _xrefFile;
        private string _image;
        private string _coordinate;
        /// <summary>
        /// These are nullable, so a value the record lacks stays null rather than 0.
        /// ResetProperties puts all of them back to null.
        /// </summary>
        private double? _xScale;
        private double? _yScale;
        private double? _scale;
        private double? _angle;
        private string _insertingLayer;
        /// <summary>
        /// _LayerName is used by the Lay, LayOff, LayToLay and ModifyLay scenarios. _LayerName2 is
        /// loaded and written back only by LayToLay and ModifyLay.
        /// </summary>
        private string _LayerName;
        private string _LayerName2;
        /// <summary>
        /// _autocadColor is used by the Lay scenario and _autocadColor2 by ModifyLay. Both map to
        /// the same AutocadColor member of their record type.
        /// </summary>
        private int? _autocadColor;
        private int? _autocadColor2;
        private string _lineType;
        private string _lineType2;
        private string _lineWeight;
        private string _lineWeight2;
        /// <summary>
        /// These flags are plain bools, so ResetProperties sets them to false, not null. They are
        /// used only by the LayOff scenario.
        /// </summary>
        private bool _off;
        private bool _freeze;
        private bool _locked;
        private string _acadText;
        private string _textStyle;
        private double? _widthText;
        private double? _textHeight;
        /// <summary>
        /// ResetProperties does not clear this field, so the project path survives a change of
        /// record. ProjectName is derived from it.
        /// </summary>
        private string _projectFile;
        private string _projectName;
        /// <summary>
        /// This is the record that SyncToDataClass writes into. While it is null, edits change only
        /// the row.
        /// </summary>
        private IDataClass _dataClass;
        /// <summary>
        /// Set while DataClass is being assigned, so that SyncToDataClass does not write back
        /// values that were only just read from the record.
        /// </summary>
        private bool _isSyncing; // Prevents infinite loops
        /// <summary>
        /// Suppresses the write-back calls from the setters while DataClass copies values into
        /// them.
        /// </summary>
        private bool _isLoading = false;
        private bool _isSynMethod = false;

        private Dictionary<string, object> _values = new Dictionary<string, object>();
        /// <summary>
        /// These fields serve the PrintPDFLayout, PrintPDFWindow and PrintPDF scenarios, which all
        /// map the same five PrinterPDF values.
        /// </summary>
        private string _layoutName;
        private string _paperSize;
        private string _plottedStyle;
        private string _point1;
        private string _point2;

        /// <summary>
        /// The model goes to the ModelView base. The row reads SetComponent, DwgFileNames and
        /// DataClasses through the inherited Model.
        /// </summary>
        public DisplayRow(ScriptData model, DataGridView dgv) : base(model)
        {
            _dgv = dgv;
        }

        // ==================== PROPERTIES SYNC ====================

        public string ProjectFile
        {
            // Setting the same path again changes nothing; a replaced path leaves
            // Model.DwgFileNames before the new one is recorded.
            get => _projectFile;
            set
            {
                // The equality check keeps a repeated assignment from removing and then re-adding
                // the same path in Model.DwgFileNames.
                if (_projectFile == value) return;
                if (_projectFile != null) Model.DwgFileNames.Remove(_projectFile);
                _projectFile = value;
                OnPropertyChanged();
                // Only non-null paths are recorded.
                if (value != null)
                {
                    // Unlike the other setters, ProjectFile never calls SyncToDataClass. The path
                    // lives only on the row and in Model.DwgFileNames, never in the record.
                    AddDwgFile(value);
                }
            }
        }

        /// <summary>
        /// Used by the File scenario, paired with a BlockFile record, and by the WBlock scenario,
        /// where it is the only field loaded.
        /// </summary>
        public string BlockFiles
        {
            get => _blockFiles;
            set
            {
                // Null or empty input is ignored and keeps the old value. This means a string
                // property of this kind can never be cleared through its setter, and the same
                // applies to every setter that uses this check.
                if (string.IsNullOrEmpty(value) == false)
                {
                    _blockFiles = value;
                    OnPropertyChanged();
                    // _isLoading is true only inside the DataClass setter. Outside it, each
                    // accepted edit is written straight into the record.
                    if (!_isLoading)
                    {
                        // SyncToDataClass rewrites every field of the current scenario, not just
                        // this one. For example, a File-row edit of BlockFiles copies all six
                        // cached insert values into the BlockFile.
                        SyncToDataClass();
                    }

                }


            }
        }
        /// <summary>
        /// Used only by the XFile scenario, which pairs the row with an Xref record.
        /// </summary>
        public string XrefFile
        {
            get => _xrefFile;
            set
            {
                if (string.IsNullOrEmpty(value) == false)
                {
                    _xrefFile = value;
                    OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }
        /// <summary>
        /// Used only by the ImgFile scenario, which pairs the row with an AcadImage record.
        /// </summary>
        public string Image
        {
            get => _image;
            set
            {
                if (string.IsNullOrEmpty(value) == false)
                {
                    _image = value;
                    OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }
        /// <summary>
        /// Coordinate is shared by the File, XFile, ImgFile and Text scenarios. It is kept as a
        /// string and not parsed here.
        /// </summary>
        public string Coordinate
        {
            get => _coordinate;
            set
            {
                // Unlike the file setters, Coordinate accepts null and empty values and only skips
                // a value equal to the current one.
                if (_coordinate != value)
                {
                    _coordinate = value;
                    OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }

        /// <summary>
        /// XScale and YScale serve File and XFile. ImgFile uses the single Scale value instead.
        /// </summary>
        public double? XScale
        {
            get => _xScale;
            set
            {
                // Nullable comparison: null versus a number counts as a change, so clearing the
                // cell to null is stored and synced.
                if (_xScale != value)
                {
                    _xScale = value;
                    OnPropertyChanged();
                    if (!_isLoading)
                    {
                        // An edit that changes a value from 2.0 to null passes the check above, so
                        // null is copied into the record's XScale on write-back.
                        SyncToDataClass();
                    }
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
                    OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }
        /// <summary>
        /// Used only by the ImgFile scenario, where it takes the place of XScale and YScale.
        /// </summary>
        public double? Scale
        {
            get => _scale;
            set
            {
                if (_scale != value)
                {
                    _scale = value; OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }
        /// <summary>
        /// Angle is shared by File, XFile and ImgFile. The Text scenario does not load or write it.
        /// </summary>
        public double? Angle
        {
            get => _angle;
            set
            {
                if (_angle != value)
                {
                    _angle = value;
                    OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }

        /// <summary>
        /// Shared by File, XFile, ImgFile and Text. Because empty input is ignored, it keeps its
        /// last non-empty value.
        /// </summary>
        public string InsertingLayer
        {
            get => _insertingLayer;
            set
            {
                if (string.IsNullOrEmpty(value) == false)
                {
                    _insertingLayer = value;
                    OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }
        /// <summary>
        /// The first layer name is loaded by every layer scenario (Lay, LayOff, LayToLay and
        /// ModifyLay).
        /// </summary>
        public string LayerName
        {
            get => _LayerName;
            set
            {
                if (string.IsNullOrEmpty(value) == false)
                {
                    _LayerName = value;
                    OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }
        /// <summary>
        /// Filled only by LayToLay and ModifyLay, where it is written back to the record's
        /// LayerName2.
        /// </summary>
        public string LayerName2
        {
            get => _LayerName2;
            set
            {
                if (string.IsNullOrEmpty(value) == false)
                {
                    _LayerName2 = value;
                    OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }
        /// <summary>
        /// Lay scenario only. An edit to null counts as a change and writes null into the Layer's
        /// AutocadColor.
        /// </summary>
        public int? AutocadColor
        {
            get => _autocadColor;
            set
            {
                if (_autocadColor != value)
                {
                    _autocadColor = value;
                    OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }
        /// <summary>
        /// ModifyLay scenario only. SyncToDataClass copies it into the ModifyLayer's AutocadColor
        /// member, mirroring how it was loaded.
        /// </summary>
        public int? AutocadColor2
        {
            get => _autocadColor2;
            set
            {
                if (_autocadColor2 != value)
                {
                    _autocadColor2 = value;
                    OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }

        /// <summary>
        /// Shared by Lay and ModifyLay, which both read and write the record's LineType.
        /// </summary>
        public string LineType
        {
            get => _lineType;
            set
            {
                if (string.IsNullOrEmpty(value) == false)
                {
                    _lineType = value; OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }
        public string LineType2
        {
            get => _lineType2;
            set
            {
                if (string.IsNullOrEmpty(value) == false)
                {
                    _lineType2 = value; OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }
        /// <summary>
        /// Shared by Lay and ModifyLay. The value is a string and is passed through unchanged.
        /// </summary>
        public string LineWeight
        {
            get => _lineWeight;
            set
            {
                if (string.IsNullOrEmpty(value) == false)
                {
                    _lineWeight = value; OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }
        public string LineWeight2
        {
            get => _lineWeight2;
            set
            {
                if (string.IsNullOrEmpty(value) == false)
                {
                    _lineWeight2 = value; OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }
        /// <summary>
        /// LayOff scenario only. The field is loaded from, and written back to, the record's IsOn
        /// member.
        /// </summary>
        public bool Off
        {
            get => _off;
            set
            {
                // Setting the same boolean again neither raises PropertyChanged nor syncs. Only a
                // real flip reaches the record.
                if (_off != value)
                {
                    _off = value;
                    OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }
        public bool Freeze
        {
            get => _freeze;
            set
            {
                if (_freeze != value)
                {
                    _freeze = value;
                    OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }
        public bool Locked
        {
            get => _locked;
            set
            {
                if (_locked != value)
                {
                    _locked = value;
                    OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }
        /// <summary>
        /// Like Coordinate, AcadText and TextStyle accept null and empty input, so text can be
        /// cleared. A cleared value is then written to the record as null.
        /// </summary>
        public string AcadText
        {
            get => _acadText;
            set
            {
                if (_acadText != value)
                {
                    _acadText = value;
                    OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }
        /// <summary>
        /// Text scenario only. It maps to the record's TextStyles member.
        /// </summary>
        public string TextStyle
        {
            get => _textStyle;
            set
            {
                if (_textStyle != value)
                {
                    _textStyle = value;
                    OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }
        /// <summary>
        /// WidthText and TextHeight serve the Text scenario only. Clearing either to null is stored
        /// and synced.
        /// </summary>
        public double? WidthText
        {
            get => _widthText;
            set
            {
                if (_widthText != value)
                {
                    _widthText = value;
                    OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }
        public double? TextHeight
        {
            get => _textHeight;
            set
            {
                if (_textHeight != value)
                {
                    _textHeight = value; OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }

        /// <summary>
        /// Derived from the stored path, so it changes without raising PropertyChanged. A null path
        /// gives null.
        /// </summary>
        public string ProjectName => Path.GetFileNameWithoutExtension(_projectFile);
        /// <summary>
        /// The three PDF scenarios load and write this field in the same way.
        /// </summary>
        public string LayoutName
        {
            get => _layoutName;
            set
            {
                if (string.IsNullOrEmpty(value) == false)
                {
                    _layoutName = value;
                    OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }
        /// <summary>
        /// PaperSize is shared by the three PDF scenarios. Empty input keeps the previous size.
        /// </summary>
        public string PaperSize
        {
            get => _paperSize;
            set
            {
                if (string.IsNullOrEmpty(value) == false)
                {
                    _paperSize = value;
                    OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }
        /// <summary>
        /// PlottedStyle is shared by the three PDF scenarios. Empty input keeps the previous style.
        /// </summary>
        public string PlottedStyle
        {
            get => _plottedStyle;
            set
            {
                if (string.IsNullOrEmpty(value) == false)
                {
                    _plottedStyle = value; OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }
        /// <summary>
        /// Point1 and Point2 are kept as raw strings. No parsing or check of their format happens
        /// here.
        /// </summary>
        public string Point1
        {
            get => _point1;
            set
            {
                if (string.IsNullOrEmpty(value) == false)
                {
                    _point1 = value; OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }
        /// <summary>
        /// Copied to and from PrinterPDF.Point2 in all three PDF scenarios.
        /// </summary>
        public string Point2
        {
            get => _point2;
            set
            {
                if (string.IsNullOrEmpty(value) == false)
                {
                    _point2 = value; OnPropertyChanged();
                    if (!_isLoading)
                    {
                        SyncToDataClass();
                    }
                }
            }
        }

        /// <summary>
        /// Static, so every row shares one flag. SyncToDataClass sets it to true for the File and
        /// Lay scenarios.
        /// </summary>
        public static bool IsTrueOrFalse
        {
            // The backing field starts as true, and SyncToDataClass only ever sets it to true. A
            // false value can therefore come only from this setter.
            get => _isTrueOrFalse;
            set => _isTrueOrFalse = value;
        }

        // Full DataClass access - auto-syncs block properties
        public IDataClass DataClass
        {
            get => _dataClass;
            set
            {
                // Both flags are raised before any cached property is assigned. Setting them any
                // later would let each setter write half-loaded values back into the new record.
                _isLoading = true;
                _isSyncing = true;
                // try/finally clears both flags even when a getter or cast throws. Without it, a
                // failed load would leave the row blocking every later write-back.
                try
                {
                    // The field is replaced before the null check. Assigning null detaches the
                    // row, so later edits write nowhere, while the cached fields keep their old
                    // values because ResetProperties is skipped.
                    _dataClass = value;
                    if (value != null)
                    {
                        // The string setters skip null or empty record values, so the fields of a
                        // previously assigned record are cleared first.
                        ResetProperties();
                        // Sync FROM DataClass TO cached properties
                        switch (Model.SetComponent)
                        {
                            // FirstColumn loads nothing, so after the reset every cached field
                            // stays null or false.
                            case SetComponent.FirstColumn:
                                break;
                            case SetComponent.File:
                                // If the record is not the type the scenario expects, nothing is
                                // loaded and the row stays blank. SyncToDataClass also skips such
                                // a record later.
                                if (value is BlockFile file)
                                {
                                    // Values go through the setters, so each one that differs from
                                    // the reset state raises its own PropertyChanged. Null or
                                    // empty record strings are ignored by those setters and leave
                                    // null behind.
                                    BlockFiles = file.BlockFiles;
                                    Coordinate = file.Coordinate;
                                    // Example: if file.XScale is null, the setter compares null
                                    // with the reset null, sees no change and raises nothing.
                                    XScale = file.XScale;
                                    YScale = file.YScale;
                                    Angle = file.Angle;
                                    InsertingLayer = file.InsertingLayer;
                                }
                                break;
                            case SetComponent.XFile:
                                if (value is Xref xref)
                                {
                                    XrefFile = xref.XrefFile;
                                    Coordinate = xref.Coordinate;
                                    XScale = xref.XScale;
                                    YScale = xref.YScale;
                                    Angle = xref.Angle;
                                    InsertingLayer = xref.InsertingLayer;
                                }
                                break;
                            case SetComponent.ImgFile:
                                if (value is AcadImage images)
                                {
                                    Image = images.Image;
                                    Coordinate = images.Coordinate;
                                    // ImgFile loads Scale rather than XScale and YScale, matching
                                    // the AcadImage members.
                                    Scale = images.Scale;
                                    Angle = images.Angle;
                                    InsertingLayer = images.InsertingLayer;
                                }
                                break;
                            case SetComponent.WBlock:
                                // WBlock loads only the file path, even though the record has the
                                // same BlockFile type as in the File scenario.
                                if (value is Entity.BlockFile block)
                                {
                                    BlockFiles = block.BlockFiles;
                                }
                                break;
                            case SetComponent.Text:
                                if (value is Entity.AcadText texts)
                                {
                                    // The record stores its text and style under the AcadTexts and
                                    // TextStyles members, which map onto the singular row
                                    // properties.
                                    AcadText = texts.AcadTexts;
                                    TextStyle = texts.TextStyles;
                                    Coordinate = texts.Coordinate;
                                    WidthText = texts.WidthText;
                                    TextHeight = texts.TextHeight;
                                    InsertingLayer = texts.InsertingLayer;
                                }
                                break;
                            case SetComponent.Lay:
                                if (value is Entity.Layer layer)
                                {
                                    // Lay fills only the first layer name, the first colour,
                                    // LineType and LineWeight.
                                    LayerName = layer.LayerName;
                                    AutocadColor = layer.AutocadColor;
                                    LineType = layer.LineType;
                                    LineWeight = layer.LineWeight;
                                }
                                break;
                            case SetComponent.LayOff:
                                if (value is Entity.LayerView layerView)
                                {
                                    LayerName = layerView.LayerName;
                                    // The record's IsOn value is copied into Off with no
                                    // inversion, and SyncToDataClass writes it back the same way.
                                    Off = layerView.IsOn;
                                    Freeze = layerView.IsFrozen;
                                    Locked = layerView.IsLocked;
                                }
                                break;
                            case SetComponent.LayToLay:
                                if (value is Entity.TwoLayer twoLayers)
                                {
                                    // LayToLay fills only the two layer names. No colour or line
                                    // settings are loaded.
                                    LayerName = twoLayers.LayerName;
                                    LayerName2 = twoLayers.LayerName2;
                                }
                                break;
                            case SetComponent.ModifyLay:
                                if (value is Entity.ModifyLayer modifyLayer)
                                {
                                    LayerName = modifyLayer.LayerName;
                                    LayerName2 = modifyLayer.LayerName2;
                                    // ModifyLay fills the second colour field, and the linetype and
                                    // lineweight fields that its grid columns bind.
                                    AutocadColor2 = modifyLayer.AutocadColor;
                                    LineType = modifyLayer.LineType;
                                    LineWeight = modifyLayer.LineWeight;
                                }
                                break;
                            case SetComponent.PrintPDFLayout:
                                if (value is Entity.PrinterPDF PDFLayout)
                                {
                                    // All three PDF scenarios load the same five PrinterPDF
                                    // values. They differ only in the SetComponent value that
                                    // selects them.
                                    LayoutName = PDFLayout.LayoutName;
                                    Point1 = PDFLayout.Point1;
                                    Point2 = PDFLayout.Point2;
                                    PaperSize = PDFLayout.PaperSize;
                                    PlottedStyle = PDFLayout.PlottedStyle;
                                }
                                break;
                            case SetComponent.PrintPDFWindow:
                                if (value is Entity.PrinterPDF PDFWindow)
                                {
                                    LayoutName = PDFWindow.LayoutName;
                                    Point1 = PDFWindow.Point1;
                                    Point2 = PDFWindow.Point2;
                                    PaperSize = PDFWindow.PaperSize;
                                    PlottedStyle = PDFWindow.PlottedStyle;
                                }
                                break;
                            case SetComponent.PrintPDF:
                                if (value is Entity.PrinterPDF PDF)
                                {
                                    LayoutName = PDF.LayoutName;
                                    Point1 = PDF.Point1;
                                    Point2 = PDF.Point2;
                                    PaperSize = PDF.PaperSize;
                                    PlottedStyle = PDF.PlottedStyle;
                                }
                                break;
                        }
                    }
                }
                finally
                {
                    // Clearing the flags here means only this setter ever suppresses write-back.
                    // Any edit after the assignment returns syncs normally.
                    _isSyncing = false;
                    _isLoading = false;
                }
                // Raised after the flags are cleared, so listeners see the row in its normal
                // state.
                OnPropertyChanged();

                // Every non-null assignment appends to Model.DataClasses, and reassigning the same
                // record appends it again.
                if (value != null)
                {
                    // This runs only when loading finished without an exception, because a throw
                    // leaves the setter right after the finally block. A failed load is neither
                    // announced nor added.
                    AddData(value);
                }
            }
        }
        // ==================== SYNC METHODS ====================

        private void SyncToDataClass()
        {
            // _isSyncing is the guard that stops the load in the DataClass setter from echoing
            // values back into the record.
            if (_dataClass == null || _isSyncing) return;
            // Model.SetComponent is read again at edit time. If it has changed since the load, a
            // record of another type fails the pattern match and no fields are copied.
            switch (Model.SetComponent)
            {
                case SetComponent.File:
                    // When the record is not a BlockFile, nothing is copied, but the shared flag
                    // below is still set to true.
                    if (_dataClass is BlockFile file)
                    {
                        // All six fields are copied, so a null in the cache overwrites the record.
                        // For example, a row loaded with an empty BlockFiles writes null back on
                        // any later edit.
                        file.BlockFiles = _blockFiles;
                        file.Coordinate = _coordinate;
                        file.XScale = _xScale;
                        file.YScale = _yScale;
                        file.Angle = _angle;
                        file.InsertingLayer = _insertingLayer;
                    }
                    // Only the File and Lay scenarios set the shared static flag.
                    _isTrueOrFalse = true;
                    break;
                case SetComponent.XFile:
                    if (_dataClass is Xref xref)
                    {
                        xref.XrefFile = _xrefFile;
                        xref.Coordinate = _coordinate;
                        xref.XScale = _xScale;
                        xref.YScale = _yScale;
                        xref.Angle = _angle;
                        xref.InsertingLayer = _insertingLayer;
                    }
                    break;
                case SetComponent.ImgFile:
                    if (_dataClass is AcadImage images)
                    {
                        images.Image = _image;
                        images.Coordinate = _coordinate;
                        images.Scale = _scale;
                        images.Angle = _angle;
                        images.InsertingLayer = _insertingLayer;
                    }
                    break;
                case SetComponent.WBlock:
                    if (_dataClass is Entity.BlockFile block)
                    {
                        block.BlockFiles = _blockFiles;
                    }
                    break;
                case SetComponent.Text:
                    if (_dataClass is Entity.AcadText texts)
                    {
                        texts.AcadTexts = _acadText;
                        texts.TextStyles = _textStyle;
                        texts.Coordinate = _coordinate;
                        texts.WidthText = _widthText;
                        texts.TextHeight = _textHeight;
                        texts.InsertingLayer = _insertingLayer;
                    }
                    break;
                case SetComponent.Lay:
                    if (_dataClass is Entity.Layer layer)
                    {
                        layer.LayerName = _LayerName;
                        layer.AutocadColor = _autocadColor;
                        layer.LineType = _lineType;
                        layer.LineWeight = _lineWeight;
                    }
                    // Like the File branch, Lay sets the static flag whether or not the record
                    // matched the Layer type.
                    _isTrueOrFalse = true;
                    break;
                case SetComponent.LayOff:
                    if (_dataClass is Entity.LayerView view)
                    {
                        view.LayerName = _LayerName;
                        view.IsOn = _off;
                        view.IsFrozen = _freeze;
                        view.IsLocked = _locked;
                    }
                    break;
                case SetComponent.LayToLay:
                    if (_dataClass is Entity.TwoLayer twoLayers)
                    {
                        twoLayers.LayerName = _LayerName;
                        twoLayers.LayerName2 = _LayerName2;
                    }
                    break;
                case SetComponent.ModifyLay:
                    if (_dataClass is Entity.ModifyLayer modifyLayer)
                    {
                        modifyLayer.LayerName = _LayerName;
                        modifyLayer.LayerName2 = _LayerName2;
                        // The second colour cache goes into the record's single AutocadColor
                        // member, matching how ModifyLay loaded it.
                        modifyLayer.AutocadColor = _autocadColor2;
                        modifyLayer.LineType = _lineType;
                        modifyLayer.LineWeight = _lineWeight;
                    }
                    break;
                case SetComponent.PrintPDFLayout:
                    if (_dataClass is Entity.PrinterPDF PDFLayout)
                    {
                        // The three PDF branches write the same five values. A change to one
                        // branch's mapping should be made in all three.
                        PDFLayout.LayoutName = _layoutName;
                        PDFLayout.Point1 = _point1;
                        PDFLayout.Point2 = _point2;
                        PDFLayout.PaperSize = _paperSize;
                        PDFLayout.PlottedStyle = _plottedStyle;
                    }
                    break;
                case SetComponent.PrintPDFWindow:
                    if (_dataClass is Entity.PrinterPDF PDFWindow)
                    {
                        PDFWindow.LayoutName = _layoutName;
                        PDFWindow.Point1 = _point1;
                        PDFWindow.Point2 = _point2;
                        PDFWindow.PaperSize = _paperSize;
                        PDFWindow.PlottedStyle = _plottedStyle;
                    }
                    break;
                case SetComponent.PrintPDF:
                    if (_dataClass is Entity.PrinterPDF PDF)
                    {
                        PDF.LayoutName = _layoutName;
                        PDF.Point1 = _point1;
                        PDF.Point2 = _point2;
                        PDF.PaperSize = _paperSize;
                        PDF.PlottedStyle = _plottedStyle;
                    }
                    break;
            }
            // Raised with the caller name "SyncToDataClass", not a property name, so bound
            // listeners cannot tell which field changed.
            OnPropertyChanged();
        }
        /// <summary>
        /// Clears the cached insert, layer, text and PDF fields without raising PropertyChanged. The
        /// project file is not reset.
        /// </summary>
        private void ResetProperties()
        {
            _blockFiles = null;
            _xrefFile = null;
            _image = null;
            _coordinate = null;
            _xScale = null;
            _yScale = null;
            _scale = null;
            _angle = null;
            _insertingLayer = null;
            _LayerName = null;
            _LayerName2 = null;
            _autocadColor = null;
            _autocadColor2 = null;
            _lineType = null;
            _lineType2 = null;
            _lineWeight = null;
            _lineWeight2 = null;
            // The flags go to false. A LayOff record whose IsOn, IsFrozen and IsLocked are all
            // false therefore raises no PropertyChanged for them during load.
            _off = false;
            _freeze = false;
            _locked = false;
            _acadText = null;
            _textStyle = null;
            _widthText = null;
            _textHeight = null;
            // This field is cleared without notification. Listeners learn about the reset only
            // through the PropertyChanged that the DataClass setter raises at the end.
            _layoutName = null;
            _paperSize = null;
            _plottedStyle = null;
            _point1 = null;
            _point2 = null;
        }
        // ==================== INOTIFYPROPERTYCHANGED ====================

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the name of the calling property automatically.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string n = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(n));
        /// <summary>
        /// This is shared by every row instance. It starts true and is changed only through
        /// IsTrueOrFalse or by SyncToDataClass.
        /// </summary>
        private static bool _isTrueOrFalse = true;

        // ==================== BLOCK MANAGEMENT ====================
        public void AddDwgFile(string DwgPath) => Model.DwgFileNames.Add(DwgPath);
        /// <summary>
        /// Null records are ignored, and duplicates are not checked.
        /// </summary>
        public void AddData(IDataClass Data) 
        {
            // AddData is public, so this null check also covers callers other than the DataClass
            // setter, which already skips null.
            if(Data != null)
                Model.DataClasses.Add(Data);
        }
    }
}

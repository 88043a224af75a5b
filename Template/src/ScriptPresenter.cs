/*
 * Builds the grid columns for a chosen script scenario. LoadScenario clears the view, then
 * resolves each of the scenario's column keys to a ColumnDefinition in the model and hands the
 * column CreateColumn makes to the view. CreateColumn picks the column class, number format and
 * alignment from the definition's editor type. It then applies the header, name, data binding and
 * invariant culture that every column shares. The presenter keeps no grid state of its own: the
 * view and model from the constructor, plus one shared point cell style, are all it works with.
 */
namespace Template
{
    using System;
    using System.Globalization;
    using System.Windows.Forms;

    public class ScriptPresenter
    {

        private readonly IScriptView _view;
        private readonly ScriptData _model;
        /// <summary>
        /// One style instance is assigned to every Point2D column this presenter creates, so later
        /// writes to it (alignment, FormatProvider) change it for all of those columns at once.
        /// </summary>
        private DataGridViewCellStyle pointStyle = new DataGridViewCellStyle()
        {
            Format = "0.00,0.00",
            Alignment = DataGridViewContentAlignment.BottomRight
        };

        public ScriptPresenter(IScriptView view, ScriptData model)
        {
            _view = view;
            _model = model;
        }

        public void LoadScenario(ScriptScenarioType scenarioKey)
        {
            // Clearing first makes repeated loads replace the previous scenario's columns instead
            // of appending to them.
            _view.ClearColumns();

            var scenario = _model.Scenarios[scenarioKey];

            // Columns are added in the order of ColumnKeys, so that order is the left-to-right
            // order in the grid.
            foreach (var key in scenario.ColumnKeys)
            {
                var columnDef = _model.ColumnsDef[key];
                var column = CreateColumn(columnDef);
                _view.AddColumn(column);
            }
        }

        /// <summary>
        /// Maps a column definition to a configured grid column; each switch branch sets the class
        /// and cell style, and the shared settings after the switch apply to every branch.
        /// </summary>
        private DataGridViewColumn CreateColumn(ColumnDefinition def)
        {
            DataGridViewColumn column;

            switch (def.EditorType)
            {
                case ColumnEditorType.Double:
                    column = new DataGridViewTextBoxColumn();
                    column.DefaultCellStyle.Format = "N3";
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                    break;

                case ColumnEditorType.Integer:
                    column = new DataGridViewTextBoxColumn();
                    column.DefaultCellStyle.Format = "N0";
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                    break;

                case ColumnEditorType.CheckBox:
                    column = new DataGridViewCheckBoxColumn();
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    break;

                // Combo columns take their choices from lists on the model; the WithDefault
                // variants below differ only in which model list they bind.
                case ColumnEditorType.ComboLineWeight:
                    var cbLineweight = new DataGridViewComboBoxColumn
                    {
                        FlatStyle = FlatStyle.Flat,
                        DataSource = _model.LineWeights
                    };
                    cbLineweight.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                    column = cbLineweight;
                    break;

                case ColumnEditorType.ComboLineType:
                    var cbLineType = new DataGridViewComboBoxColumn
                    {
                        FlatStyle = FlatStyle.Flat,
                        DataSource = _model.LineTypes
                    };
                    cbLineType.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                    column = cbLineType;
                    break;

                case ColumnEditorType.ComboLineWeightWithDefault:
                    var cbLineweightDef = new DataGridViewComboBoxColumn
                    {
                        FlatStyle = FlatStyle.Flat,
                        DataSource = _model.LineWeightsWithDefault
                    };
                    cbLineweightDef.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                    column = cbLineweightDef;
                    break;

                case ColumnEditorType.ComboLineTypeWithDefault:
                    var cbLineTypeDef = new DataGridViewComboBoxColumn
                    {
                        FlatStyle = FlatStyle.Flat,
                        DataSource = _model.LineTypesWithDefault
                    };
                    cbLineTypeDef.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                    column = cbLineTypeDef;
                    break;

                // Point columns share pointStyle; the Point1 and Point2 keys are display-only.
                case ColumnEditorType.Point2D:
                    column = new DataGridViewTextBoxColumn();
                    column.DefaultCellStyle = pointStyle;
                    column.ToolTipText = "Format : X.XX,Y.YY  ex: 50.45,20.10";
                    if (def.Key == "Point1" || def.Key == "Point2")
                    {
                        column.ReadOnly = true;
                    }
                    // This writes into the shared pointStyle rather than a per-column copy.
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                    break;

                // Any other editor type becomes a plain text column; the file and image keys are
                // read-only, and ProjectFile alone is left-aligned.
                default:
                    column = new DataGridViewTextBoxColumn();
                    if(def.Key == "ProjectFile" || def.Key == "BlockFile" || def.Key == "XrefFile" || def.Key == "Image")
                    {
                        column.ReadOnly = true;
                    }
                    if(def.Key == "ProjectFile")
                    {
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomLeft;
                    }
                    else
                    {
                        column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.BottomRight;
                    }
                    break;
            }

                column.HeaderText = def.Header;
                // Name and DataPropertyName both use PropertyName, so the bound items must expose
                // a property of exactly that name for cells to fill.
                column.Name = def.PropertyName;
                column.DataPropertyName = def.PropertyName;
                column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                // The invariant culture fixes the separators regardless of machine locale, e.g.
                // 1234.5 in a Double column with "N3" shows as 1,234.500.
                column.DefaultCellStyle.FormatProvider = CultureInfo.InvariantCulture;

                return column;
        }
    }
}

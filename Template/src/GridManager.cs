using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Template
{
    /// <summary>
    /// Manages a datagridview and expose method to modify it
    /// </summary>
    public class GridManager : ModelView
    {
        /// <summary>
        /// Rows pair a file path with an option object by position. Either side may be null when
        /// the two lists differ in length.
        /// </summary>
        private readonly DataGridView _dgv;
        private readonly BindingList<DisplayRow> _displayList = new();
        private readonly BindingSource _bindingSource = new();
        /// <summary>
        /// Paths in insertion order, kept apart from the rows so SynchronizeDisplay can rebuild
        /// the pairing.
        /// </summary>
        private readonly List<string> _filePath = new List<string>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_model"></param>
        /// <param name="dgv"></param>
        public GridManager(ScriptData _model, DataGridView dgv) : base(_model)
        {
            _dgv = dgv;
            _bindingSource.DataSource = _displayList;
            _dgv.AutoGenerateColumns = false;
            // Columns are built by hand in RebuildColumns, so automatic generation stays off.
            _dgv.DataSource = _bindingSource;
        }

        /// <summary>
        /// Change the type of the content of the dgv 
        /// </summary>
        public void ChangeClass<T>(BindingList<T> bindData) where T : IDataClass
        {
            // Columns are rebuilt before rows are filled, because FillCell writes by column index.
            RebuildColumns(bindData.FirstOrDefault());
            SynchronizeDisplay(bindData.Cast<IDataClass>().ToList());
        }

        /// <summary>
        /// Rebuild the column with the IDataClass columns
        /// </summary>
        /// <param name="exemple">Use to find columns value</param>
        private void RebuildColumns(IDataClass exemple)
        {
            _dgv.Columns.Clear();
            var cols = _dgv.Columns;

            var colChemin = new DataGridViewTextBoxColumn
            {
                Name = "col_chemin",
                HeaderText = "Chemin fichier",
                DataPropertyName = "CheminFichier",
                Width = 250,
                ReadOnly = false
            };
            cols.Add(colChemin);
            // The option columns follow the path, in the order of the example's column definitions.
            if (exemple != null)
            {
                foreach (var def in exemple.GetDefinitionColumns())
                {
                    cols.Add(new DataGridViewTextBoxColumn { Name = def.Key, HeaderText = def.Header, DataPropertyName = def.PropertyName });
                }
            }
        }

        /// <summary>
        /// Modify the content of the dgv to equivalent the content of the ScriptString (push the values of the model into the dgv)
        /// </summary>
        /// <param name="bindData">List of data to push into dgv</param>
        public void SynchronizeDisplay(List<IDataClass> bindData)
        {
            _displayList.Clear();
            // One row per index up to the longer list. For 3 paths and 5 options, rows 3 and 4 get
            // a null path.
            int maxCount = System.Math.Max(_filePath.Count, bindData.Count);

            for (int i = 0; i < maxCount; i++)
            {
                _displayList.Add(new DisplayRow(Model, _dgv)
                {
                    ProjectFile = i < _filePath.Count ? _filePath[i] : null,
                    DataClass = i < bindData.Count ? bindData[i] : null
                });
            }
            // Runs after every row is added, because it indexes _dgv.Rows by the same position as
            // _displayList.
            FillCell();
        }

        /// <summary>
        /// Fill the cell of dgv to the corresponding value in the IDataClass, except for the path
        /// </summary>
        private void FillCell()
        {
            for (int i = 0; i < _displayList.Count; i++)
            {
                var data = _displayList[i].DataClass;
                if (data != null)
                {
                    var values = data.GetValues().ToList();
                    // On commence at 1 because we don't modify the col 0 who is the path
                    for (int j = 0; j < values.Count; j++)
                    {
                        if (j + 1 < _dgv.Columns.Count) // sécurité légère
                            _dgv.Rows[i].Cells[j + 1].Value = values[j];
                    }
                }
            }
        }

        /// <summary>
        /// Add a file to the dgv
        /// </summary>
        /// <param name="DwgPath">Path of the dwg file</param>
        public void AddDwgFile(string DwgPath)
        {
            _filePath.Add(DwgPath);

            // A new path first fills the earliest row that has options but no path, so it pairs
            // with the first unassigned options.
            DisplayRow ligneVide = _displayList.FirstOrDefault(r => r.ProjectFile == null);
            if (ligneVide != null)
            {
                ligneVide.ProjectFile = DwgPath;
            }
            else
            {
                _displayList.Add(new DisplayRow(Model, _dgv) { ProjectFile = DwgPath });
            }
        }

        /// <summary>
        /// Delete the selected line in the dgv
        /// </summary>
        /// <param name="rowIndex">index of the row</param>
        /// <param name="colIndex">index of the colu</param>
        public void DeleteLine(int rowIndex, int colIndex)
        {
            // Indices outside the list are ignored, which covers header clicks (-1).
            if (rowIndex < 0 || rowIndex >= _displayList.Count) return;

            if (colIndex == 0) // La première colonne est ProjectFile
            {
                DeletePath(rowIndex);
            }
            else // Toutes les autres colonnes → DataClass
            {
                DeleteDataClass(rowIndex);
            }
        }

        /// <summary>
        /// Delete the path of the file of the line if it's the only data in the IDataClass value of the line
        /// </summary>
        /// <param name="rowIndex">Index of the line</param>
        private void DeletePath(int rowIndex)
        {
            var row = _displayList[rowIndex];
            // List.Remove drops only the first equal entry, so with a duplicated path one copy
            // stays in _filePath.
            _filePath.Remove(row.ProjectFile);

            if (row.DataClass == null)
            {
                // Supprimer complètement la ligne si DataClass est aussi vide
                _displayList.RemoveAt(rowIndex);
            }
            else
            {
                // Garder la ligne avec DataClass si nécessaire
                row.ProjectFile = null;
            }
            // Rows are repacked after each delete so paths and options stay paired from the top.
            OrganizeRow();
        }

        /// <summary>
        /// Delete the option of one line
        /// </summary>
        /// <param name="rowIndex">Index of the line</param>
        private void DeleteDataClass(int rowIndex)
        {
            var row = _displayList[rowIndex];
            if (row.ProjectFile == null)
            {
                // Supprimer complètement la ligne si ProjectFile est aussi vide
                _displayList.RemoveAt(rowIndex);
            }
            else
            {
                // Garder la ligne avec ProjectFile si nécessaire
                row.DataClass = null;
            }
            OrganizeRow();
        }

        /// <summary>
        /// Reorganize the row to merge ProjectFile with No DataClass and the IDataClass with any ProjectFile
        /// </summary>
        private void OrganizeRow()
        {
            // Packs both columns upward, keeping their order. Rows (A,null), (null,X), (B,Y)
            // become (A,X), (B,Y).
            var filePaths = _displayList.Where(r => r.ProjectFile != null).Select(r => r.ProjectFile).ToList();
            var dataClasses = _displayList.Where(r => r.DataClass != null).Select(r => r.DataClass).ToList();

            _displayList.Clear();
            int maxCount = System.Math.Max(filePaths.Count, dataClasses.Count);
            // Only _displayList is rebuilt here; _filePath keeps its own order.
            for (int i = 0; i < maxCount; i++)
            {
                _displayList.Add(new DisplayRow(Model, _dgv)
                {
                    ProjectFile = i < filePaths.Count ? filePaths[i] : null,
                    DataClass = i < dataClasses.Count ? dataClasses[i] : null
                });
            }
            // Repacked rows are new objects, so their cells must be written again.
            FillCell();
        }
    }
}

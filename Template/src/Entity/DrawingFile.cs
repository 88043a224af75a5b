/*
 * Base for the drawing entities: keeps a project file path and its name, and supplies the
 * PropertyChanged event and the OnPropertyChanged helper that the subclasses call from their
 * setters.
 */
using System.ComponentModel;
using System.IO;
using Microsoft.Win32;

namespace Template.Entity
{
    public class DrawingFile
    {
        private string _projectFile;
        public string ProjectFile
        {
            get => _projectFile;
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    _projectFile = value;
                    OnPropertyChanged(nameof(ProjectFile));
                }
            }
        }
        private string _name;
        public string Name => _name;
        public DrawingFile() { }
        /// <summary>
        /// File.Exists returns false for a missing file and also for a null or empty path, so all
        /// of these throw FileNotFoundException before any field is set.
        /// </summary>
        public DrawingFile(string DwgPath)
        {
            if (!File.Exists(DwgPath))
                throw new FileNotFoundException("Le fichier est introuvable.", DwgPath);
            _projectFile = DwgPath;
            _name = Path.GetFileNameWithoutExtension(DwgPath);
        }
        public override string ToString() => Name + " @ Chemin du fichier : " + _projectFile;

        #region PropertChangedEventHandler

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null-conditional call makes raising with no subscribers a no-op.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        #endregion
    }
}

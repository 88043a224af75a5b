namespace Template
{
    /// <summary>
    /// Nothing here checks that Path exists or that Type matches the file.
    /// </summary>
    public class PlottingStyleInfo
    {
        public string Name { get; set; }
        public string Type { get; set; }  // type de fichier CTB ou STB
        public string Path { get; set; }  // chemin complet du fichier CTB ou STB
    }

}

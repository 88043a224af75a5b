using System.Collections.Generic;
using System.Linq;

namespace Template.Entity
{
    public sealed class ShxFontInfo
    {
        public string Name { get; set; }
        public string FullPath { get; set; }
        public string Directory { get; set; }
    }

    /// <summary>
    /// The name comparison ignores case, so "Txt" and "TXT" count as duplicates.
    /// </summary>
    public static class ShxFontAnalyzer
    {
        /// <summary>
        /// Renvoie un dictionnaire name → liste de tous les chemins trouvés,
        /// **uniquement pour les noms qui apparaissent plus d’une fois**.
        /// </summary>
        public static Dictionary<string, List<ShxFontInfo>> FindDuplicates(
            IEnumerable<ShxFontInfo> fonts)
        {
            // 1) group by name, same as sql `group by`
            // 2) garde seulement les groupes ayant > 1 éléments
            // 3) projette chaque groupe vers une liste de ShxFontInfo
            return fonts
                .GroupBy(f => f.Name, System.StringComparer.OrdinalIgnoreCase)
                .Where(g => g.Count() > 1)
                .ToDictionary(
                    g => g.Key,
                    g => g.ToList(),
                    System.StringComparer.OrdinalIgnoreCase);
        }
    }

}

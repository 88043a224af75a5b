/*
 * Holds a fixed menu of 18 script templates, each row being a display label, a text-file name and
 * a two-digit code, and resolves labels to row positions or file names by linear search. Labels
 * are compared with ordinal, case-sensitive string equality, and both lookups throw
 * ArgumentOutOfRangeException when nothing matches.
 */
namespace TemplateLibrary;

public class TemplateMenu
{
    /// <summary>
    /// Row order matters: row i carries code i+1, so "Préparer un Etransmit" sits at index 14 with
    /// code "15".
    /// </summary>
    private List<List<string>> _template = new()
    {
        new List<string> { "Insérer des blocs — Tous les fichiers", "01-Insertion de 1 à n blocs pour tous les fichiers.txt" , "01"},
        new List<string> { "Insérer un bloc — Par fichier", "02-Insertion d'un bloc différent par fichier.txt" , "02"},
        new List<string> { "Insérer des XRefs — Tous les fichiers", "03-Insertion de 1 à n XRefs pour tous les fichiers.txt" , "03"},
        new List<string> { "Insérer une XRef — Par fichier", "04-Insertion d'un XRef différent par fichier.txt" , "04"},
        new List<string> { "Insérer des images — Tous les fichiers", "05-Insertion d'une image pour tous les fichiers.txt" , "05"},
        new List<string> { "Insérer une image — Par fichier", "06-Insertion d'une image différente par fichier.txt" , "06"},
        new List<string> { "Créer des calques", "07-Création de calques.txt" , "07"},
        new List<string> { "Réinitialiser la couleur des calques", "08-Rétablit la couleur des calque.txt" , "08"},
        new List<string> { "Déplacer le contenu entre calques", "09-Déplace le contenu d'un calque vers un autre.txt" , "09" },
        new List<string> { "Modifier les propriétés des calques", "10-Change les propriétés des calques.txt" , "10"},
        new List<string> { "Activer tous les calques", "11-Active tous les calques.txt" , "11"},
        new List<string> { "Désactiver les calques par nom", "12-Désactive les calques.txt" , "12"},
        new List<string> { "Mettre à jour les blocs existants", "13-Mettre à jour les blocs.txt" , "13"},
        new List<string> { "Purge et contrôle automatique", "14-AUDIT et purge.txt" , "14"},
        new List<string> { "Préparer un Etransmit", "15-Etransmit.txt" , "15"},
        new List<string> { "Imprimer en PDF", "16-Imprimer en PDF.txt" , "16"},
        new List<string> { "Insérer des textes — Tous les fichiers", "17-Texte simple.txt", "17" },
        new List<string> { "Insérer un texte — Par fichier", "18-Textes multples.txt" , "18"},
    };
    public TemplateMenu()
    {
    }

    /// <summary>
    /// Returns the row count, 18 as initialised.
    /// </summary>
    public int Length()
    {
        return Template.Count;
    }

    /// <summary>
    /// Gives the zero-based row position of a label, not its code; if labels repeat, the first
    /// matching row wins.
    /// </summary>
    public int this[string templ] => FindTempIndex(templ);

    private int FindTempIndex(string temp)
    {
        for (int i = 0; i < Template.Count; ++i)
        {
            if (temp == Template[i][0])
            {
                return i;
            }
        }
        // Thrown without a message, so an unknown label shows up only as the exception type.
        throw new ArgumentOutOfRangeException();
    }

    /// <summary>
    /// Returns column 1, the file name; for example, "Créer des calques" gives "07-Création de
    /// calques.txt".
    /// </summary>
    public string getValue(string key)
    {
        for (var i = 0; i < Template.Count; ++i)
        {
            if (key == Template[i][0])
            {
                return Template[i][1];
            }
        }
        throw new ArgumentOutOfRangeException("Hors de la porté ");
    }

    /// <summary>
    /// Returns the live row list, so edits to it change the menu; an index outside 0–17 makes List
    /// throw.
    /// </summary>
    public List<string> this[int index] => Template[index];

    public List<List<string>> Template => _template;
}

namespace TemplLib;

/// <summary>
/// A template's mark is its one-based place in the template list (TemplateMenu).
/// </summary>
public enum TemplateMark
{
    /// <summary>
    /// "Insérer une image — Par fichier": the one template that also takes .dxf drawings.
    /// </summary>
    Replacement = 6,
    /// <summary>
    /// "Imprimer en PDF".
    /// </summary>
    Print = 16
}

/*
 * Lists the four kinds of plot area a plot can use.
 */
namespace Template.Property
{
    public enum PlotAreaType
    {
        Fenêtre,
        Présentation,
        Affichage,
        Étendu
    }
}

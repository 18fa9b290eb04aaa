/*
 * Document formats; Indetermine is 0, so an unset format reads as undetermined.
 */
namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    public enum FormatDocument
    {
        Indetermine,

        Png,

        Pdf,

        Autre
    }
}

/*
 * Three notary-list filter choices; Tous is 0, so it is the default value.
 */
namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    public enum FiltreListeNotaires
    {
        Tous,

        NotaireInstrumentaire,

        NotairesParticipants,
    }
}

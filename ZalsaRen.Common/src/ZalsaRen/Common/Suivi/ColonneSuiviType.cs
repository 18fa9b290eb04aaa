/*
 * Lists the column kinds of the tracking view (suivi), each fixed to an explicit integer from 1 to
 * 34, with no gaps or repeats.
 */
namespace ZalsaRen.Common.Suivi
{
    /// <summary>
    ///     Colonnes du suivi
    /// </summary>
    public enum ColonneSuiviType
    {
        /// <summary>
        /// Numbering starts at 1, so default(ColonneSuiviType), which is zero, names no column.
        /// </summary>
        Dossier = 1,
        /// <summary>
        /// Because every value is explicit, reordering the members does not change the integer each
        /// name converts to.
        /// </summary>
        Titre = 2,
        Conservation = 3,
        DateCreation = 4,
        DateDemandeVirement = 5,
        DateAOPositif = 6,
        DateSignatureFlux = 7,
        DateSignatureActe = 8,
        DateEnvoiFlux = 9,
        DateAcceptation = 10,
        Notaire = 11,
        DocNum = 12,
        Vide = 13,
        DateEnvoi = 14,
        DateHeure1 = 15,
        DateHeure2 = 16,
        Affiche = 17,
        Virement = 18,
        ValeurVirement = 19,
        PreuveDeVirement = 20,
        DateReferenceAvecTime = 21,
        IconeEtTexte = 22,
        DatePublication = 23,
        DateSignature = 24,
        DateReception = 25,
        TypeActe = 26,
        Signature = 27,
        IntegreeSignificative = 28,
        EnvoyeeEnCoursDeTraitement = 29,
        NomDossier = 30,
        Indetermine = 31,
        EtatDemandeCopie = 32,
        Etat = 33,
        /// <summary>
        /// Envoi has the highest value, 34. Casting an integer outside 1 to 34 to this type gives
        /// an unnamed value, not an error.
        /// </summary>
        Envoi = 34,
    }
}

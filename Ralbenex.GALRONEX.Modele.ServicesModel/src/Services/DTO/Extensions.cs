/*
 * Converts the REST services' enumerations into the application's own, one switch per type, and
 * turns a list of rule results into trace text. Each conversion maps member to member and sends
 * any value it does not name to a default.
 */
using System.Collections.Generic;
using System.Text;
using Ralbenex.GALRONEX.Modele.Enumerations;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;
using Rest = Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations;

namespace Ralbenex.GALRONEX.Services.DTO.Extensions
{
    /// <summary>
    /// Valeurs des services REST ramenées aux énumérations de l'application.
    /// </summary>
    public static class APIRestDTOExtensions
    {
        public static EtatMicen ToEtatMicen(this Rest.RapportEtat etat)
        {
            switch (etat)
            {
                case Rest.RapportEtat.Initialise: return EtatMicen.Initialise;
                case Rest.RapportEtat.Conforme: return EtatMicen.Conforme;
                case Rest.RapportEtat.Signe: return EtatMicen.Signe;
                case Rest.RapportEtat.Depose: return EtatMicen.Depose;
                case Rest.RapportEtat.Securise: return EtatMicen.Securise;
                case Rest.RapportEtat.Abandonne: return EtatMicen.Abandonne;
                case Rest.RapportEtat.ErreurSignature: return EtatMicen.ErreurSignature;
                case Rest.RapportEtat.ErreurDepot: return EtatMicen.ErreurDepot;
                // Inconnu, Traite and InProgress have no case of their own and arrive here, as
                // does any number cast outside the enumeration.
                default: return EtatMicen.Indefini;
            }
        }

        public static EtatSeanceSignatureADistance ToEtatSeance(this Rest.EtatSeance etat)
        {
            switch (etat)
            {
                case Rest.EtatSeance.EnPreparation: return EtatSeanceSignatureADistance.EnPreparation;
                case Rest.EtatSeance.EnSignature: return EtatSeanceSignatureADistance.EnSignature;
                // Names differ between the two sides from here on: EnCoursSignature becomes
                // SignatureEnCours, ACloturer ACloture, and ClotureAutomatique Terminee.
                case Rest.EtatSeance.EnCoursSignature: return EtatSeanceSignatureADistance.SignatureEnCours;
                case Rest.EtatSeance.Suspendue: return EtatSeanceSignatureADistance.Suspendue;
                case Rest.EtatSeance.ACloturer: return EtatSeanceSignatureADistance.ACloture;
                case Rest.EtatSeance.Cloture: return EtatSeanceSignatureADistance.Cloturee;
                case Rest.EtatSeance.ClotureAutomatique: return EtatSeanceSignatureADistance.Terminee;
                case Rest.EtatSeance.Annule: return EtatSeanceSignatureADistance.Annulee;
                // Every declared member of Rest.EtatSeance has a case above, so only a value cast
                // from a number outside the enumeration gets Inexistante.
                default: return EtatSeanceSignatureADistance.Inexistante;
            }
        }

        public static EtatRecueil ToEtatRecueil(this Rest.EtatRecueil etat)
        {
            switch (etat)
            {
                case Rest.EtatRecueil.Prepare: return EtatRecueil.Prepare;
                case Rest.EtatRecueil.Actif: return EtatRecueil.Actif;
                case Rest.EtatRecueil.Complet: return EtatRecueil.Complet;
                // Rest.EtatRecueil.Inexistant takes this branch, which gives the same-named
                // member.
                default: return EtatRecueil.Inexistant;
            }
        }

        /// <summary>
        /// Une ligne par règle (code, libellé, statut) suivie de ses erreurs.
        /// </summary>
        public static string ToTrace(this List<RegleDTO> regles, string titre)
        {
            // regles must not be null, since its Count is read first; for titre "Regles" and three
            // rules the header is "Regles : 3".
            var data = new StringBuilder(titre + " : " + regles.Count).AppendLine();
            foreach (RegleDTO regle in regles)
            {
                data.AppendLine($"  {regle.Code} {regle.Libelle} : {regle.Statut}");
                // A rule whose Erreurs is null prints only its own line; each error goes on a
                // further indented line starting with a dash.
                if (regle.Erreurs != null)
                    foreach (string erreur in regle.Erreurs)
                        data.AppendLine("    - " + erreur);
            }
            return data.ToString();
        }
    }
}

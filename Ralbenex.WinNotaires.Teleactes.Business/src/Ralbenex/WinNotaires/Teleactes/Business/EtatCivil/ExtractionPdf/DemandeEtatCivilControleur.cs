using System;
using System.Linq;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum;

using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;

using Ralbenex.WinNotaires.Data.DatabaseItemObjects.EtatCivil;

using Ralbenex.Common.Data;
using Ralbenex.Common.Data.Persistence.Providers;
using Ralbenex.Common.Data.Persistence.Providers.SqlProvider;
using Ralbenex.WinNotaires.Data;
using Ralbenex.Common.Tools;
using Ralbenex.Common.Data.Persistence;
using System.ComponentModel;

using ZalsaRen.WinNotaires.Common.Teleactes;
using ZalsaRen.WinNotaires.Business;

using Ralbenex.WinNotaires.Teleactes.Common.Properties;
using Ralbenex.WinNotaires.Teleactes.Business.Depots;

namespace Ralbenex.WinNotaires.Teleactes.Business.EtatCivil.ExtractionPdf
{
    /// <summary>
    /// contient toutes les fonctions utilitaires relatives à une demande d'état civil.
    /// </summary>
    public class DemandeEtatCivilControleur
    {
        /// <summary>
        /// renvoi si un état civil en argument est proche de la fin de période d'envoi
        /// </summary>
        public static bool IsFicheProcheDelaiPurge(DemandeEtatCivil dav)
        {
            bool isProche = false;

            // Only requests that were sent and are still waiting for acceptance can be near the
            // purge. A null request or any other state returns false.
            if ((dav != null) &&
                (dav.Etat == EtatEtatCivil.EnvoyeeEnCoursDeTraitement))
            {

                // Delaipurg is read as a number of days. Seven days are taken off it so the
                // warning shows up one week before the purge. With a delay of 30, a request sent
                // 23 or more days ago counts as near.
                decimal delai = EtatcivilParam.Current.Delaipurg;

                // A delay of 7 or less is used as it is. Subtracting here would give zero or a
                // negative span, so every sent request would be flagged at once or the cutoff
                // would move into the future.
                if (delai > 7)
                {
                    delai -= 7;
                }

                // This is the cutoff instant: anything sent on or before it is near the purge. It
                // uses local time, so the comparison is only correct if DateEnvoi is also stored
                // in local time.
                DateTime dt = DateTime.Now.Subtract(TimeSpan.FromDays((double)delai));

                // pour comprendre un peut pushé
                // if envoyé <= ( aujourd'hui -(delaipurge -7 )

                if ((dav.DateEnvoi != DateTime.MinValue) && (dav.DateEnvoi <= dt))
                    isProche = true;
            }
            return isProche;
        }

        /// <summary>
        /// renvoi si une fiche de dav existe pour un numéro client de l'office en cours d'envoi
        /// </summary>
        public static bool IsDemandeExistanteEncours(decimal numeroClient
            , TypeActeEC type
            , decimal numeroDossier
            , decimal numeroActe
            , bool exclureFicheEncours
            , ref string nomDernierDossier)
        {
            bool exist = false;

            if (numeroClient > 0)
            {
                // This maps the act type to the ETC_TYPE code stored in the database. Any type not
                // listed in the switch keeps the default of 1, the same code as Naissance.
                decimal typeDemande = 1;

                switch (type)
                {
                    case TypeActeEC.VAN:
                        typeDemande = 1;
                        break;
#if TYPES_ACTE_V0 // these act types are not in TypeActeEC (COMEDEC 0.5a/0.4a)
                    case TypeActeEC.ReconnaissanceEnfant:
                        typeDemande = 0;
                        break;
#endif
                    case TypeActeEC.VAD:
#if TYPES_ACTE_V0
                    case TypeActeEC.Naissance_ParIndication:
#endif
                        typeDemande = 2;
                        break;
                    case TypeActeEC.VAM:
#if TYPES_ACTE_V0
                    case TypeActeEC.MariageCorse:
#endif
                        typeDemande = 3;
                        break;
                }

                DatabaseCriteria criteria = new DatabaseCriteria();

                criteria.AddFilter("CLI_NUM", numeroClient, CompareMode.Equal);
                criteria.AddFilter("ETC_TYPE", typeDemande, CompareMode.Equal);

                // Only requests still waiting for acceptance are counted. Accepted or finished
                // requests never block a new one.
                criteria.AddFilter("ETC_ETAT", new int[] { (int)EtatEtatCivil.EnvoyeeEnCoursDeTraitement}, CompareMode.In);

                // Sorting newest first makes First() the most recently sent request, and its file
                // name is the one reported back to the caller.
                criteria.OrderBy("ETC_ENV", ListSortDirection.Descending);

                EtatCivilsCollection etatCivils = EtatCivilsCollection.GetEtatCivils(criteria);

                // When the request being edited is already saved in the pending state, it matches
                // its own query. So a second row is needed before another pending request is
                // reported.
                if (exclureFicheEncours)
                {
                    if (etatCivils.Count > 1)
                    {

                        // The file name is only used in a message. If the lookup fails, the
                        // request is still reported as existing, and nomDernierDossier keeps the
                        // value it came in with.
                        try
                        {
                            nomDernierDossier = GetNomDossierDernierEtatCivil(etatCivils.First().NumeroDossier);
                        }
                        catch (Exception)
                        { }
                        exist = true;
                    }
                }
                else
                {
                    if (etatCivils.Count > 0)
                    {
                        try
                        {
                            nomDernierDossier = GetNomDossierDernierEtatCivil(etatCivils.First().NumeroDossier);
                        }
                        catch (Exception)
                        { }
                        exist = true;
                    }
                }
            }
            return exist;
        }

        /// <summary>
        /// retourne le nom du dossier pour l'affichage dans le message d'erreur d'existance d'une fiche d'état civil en cours
        /// </summary>
        public static string GetNomDossierDernierEtatCivil(decimal numeroDossier)
        {
            string nomDernierDossier = "";

            // A file number of zero or less means the request has no file, and an empty name is
            // returned.
            if (numeroDossier > 0)
            {
                Dossier dossier = Dossier.GetDossier(numeroDossier);
                if (dossier != null)
                {
                    nomDernierDossier = dossier.Nom;
                }
            }

            return nomDernierDossier;

        }
    }
}

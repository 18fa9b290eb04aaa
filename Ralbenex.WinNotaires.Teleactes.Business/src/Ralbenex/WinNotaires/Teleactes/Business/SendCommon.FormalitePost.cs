using System;
using Ralbenex.WinNotaires.Data;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common.Teleactes;

namespace Ralbenex.WinNotaires.Teleactes.Business
{
    /// <summary>
    /// Later filings of a deposit (its inscriptions and capital-gains declarations, sent in the same flux): the reply
    /// handlers of deposits (TraitementRetourDepots/Attr) call these two members, absent from the first commit.
    /// </summary>
    public static partial class SendCommon
    {
        /// <summary>Writes the deposit's history row (same flux, file, error) for each of its later filings.</summary>
        public static bool UpdateTaHistFormalitePost(TypeFlux typeflux, string relativePath, decimal depNum, string dginum, string fluxid, int errcode, string errmsg)
        {
            bool ok = true;
            string horodatage = DateTime.Now.ToString("yyyyMMddHHmmss");
            foreach (Inscript i in InscriptCollection.FromDepNum(depNum, TypeInscript.Inscription))
                ok &= Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), i.NumeroDocument, dginum, fluxid, horodatage,
                    (int)i.NumeroActe, (int)i.NumeroDossier, errcode, errmsg, ParametresIni.DernierConnecte, relativePath);
            foreach (Pvi p in PviCollection.FromDepNum(depNum))
                ok &= Tahist.UpdateTaHIST(WinnotTools.GetID(WinnotTools.NomObjet.MessagePourLesEnvoisTeleactes), p.NumeroDocument, dginum, fluxid, horodatage,
                    (int)p.NumeroActe, (int)p.NumeroDossier, errcode, errmsg, ParametresIni.DernierConnecte, relativePath);
            return ok;
        }

        /// <summary>The deposit was taken in by the registry: its inscriptions not yet there are too, on that date.</summary>
        public static bool UpdateEtatFormalitePost(decimal depNum, DateTime dateIntegration)
        {
            bool ok = true;
            foreach (Inscript i in InscriptCollection.FromDepNum(depNum, TypeInscript.Inscription))
            {
                if (i.Etat >= (int)EtatInscription.EnvoyeePriseEnCompteParFIDJI) continue;
                i.Etat = (int)EtatInscription.EnvoyeePriseEnCompteParFIDJI;
                i.DateInt = dateIntegration;
                ok &= i.Save();
            }
            return ok;
        }
    }
}

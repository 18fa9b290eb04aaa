/*
 * Turns a compliance report into text listing the error messages of rules whose status is
 * OutOfSync, one message per line, each prefixed with a dash.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.AutresDTO;
using Ralbenex.GALRONEX.Services.DTO.APIRestDTO.Enumerations;

namespace Ralbenex.GALRONEX.Modele.ServicesModel.Extensions
{
    public static class RapportReglesConformiteDTOExtensions
    {
        public static String GetErreursConformiteDescription(this RapportReglesConformiteDTO rapport)
        {
            // A null report or rule list yields null, unlike the empty string returned when no
            // rule is out of sync.
            if (rapport?.Regles == null)
            {
                return null;
            }

            var erreursFormatees = string.Empty;

            //On récupère seulement les règles NON-CONFORMES.
            List<RegleDTO> erreursConformite = rapport.Regles.Where(r => r.Statut == StatutRegle.OutOfSync).ToList();

            if (erreursConformite != null && erreursConformite.Any())
            {
                //Pour chaque règle, on formate ses descriptions d'erreurs dans une string.
                foreach (RegleDTO regle in erreursConformite)
                {
                    if (regle.Erreurs != null && regle.Erreurs.Any())
                    {
                        foreach (string error in regle.Erreurs)
                        {
                            // The newline is added before each entry, so two errors give a
                            // newline, "- a", a newline, "- b".
                            erreursFormatees += Environment.NewLine;
                            erreursFormatees += "- " + error;
                        }
                    }
                }
            }
            return erreursFormatees;
        }
    }
}

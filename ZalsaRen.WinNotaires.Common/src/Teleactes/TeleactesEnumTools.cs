using System;

namespace ZalsaRen.WinNotaires.Common.Teleactes
{
    public class TeleactesEnumTools
    {
        /// <summary>
        ///   Permet de convertir la chaine de caractère récupérée depuis un flux à sa valeur en enuméré
        /// </summary>
        /// <param name="codeTypeFlux">Identifiant de type de flux</param>
        /// <param name="typeReponseCH">Code d'identification des flux interne au CH</param>
        /// <returns>Lenuméré correspondant, sinon EnumTypeFlux.Indetermine</returns>
        public static TypeFlux GetTypeFlux(string codeTypeFlux, string typeReponseCH)
        {
            // Codes other than the four listed, including a null code, leave Indetermine.
            var result = TypeFlux.Indetermine;
            switch (codeTypeFlux)
            {
                case "RI":
                    result = TypeFlux.IntegrationDepot;
                    break;
                case "AR":
                    result = TypeFlux.RefusIntegrationDepot;
                    break;
                case "SI":
                    // typeReponseCH is read only for "SI" and must not be null there.
                    // string.Equals compares ordinally and is case-sensitive, so "pb" is not
                    // recognised. Unknown sub-codes keep Indetermine.
                    if (typeReponseCH.Equals("PB"))
                    {
                        result = TypeFlux.AcceptationDepotInitial;
                        break;
                    }

                    if (typeReponseCH.Equals("RF"))
                        result = TypeFlux.RefusDepot;
                    else if (typeReponseCH.Equals("RJ"))
                        result = TypeFlux.RefusDefinitifDepot;
                    else if (typeReponseCH.Equals("RP"))
                        result = TypeFlux.RejetPartielDepot;
                    else if (typeReponseCH.Equals("RG"))
                        result = TypeFlux.PublicationRegularisationDepot;
                    else if (typeReponseCH.Equals("MR"))
                        result = TypeFlux.MentionRejetDepot;
                    break;
                case "FT":
                    result = TypeFlux.FactureDematerialiseeV4;
                    break;
            }

            return result;
        }
    }
}

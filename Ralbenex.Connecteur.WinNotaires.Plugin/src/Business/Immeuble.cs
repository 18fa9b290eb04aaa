using Ralbenex.Common.Data;
using Ralbenex.Connecteur.Plugin.Core;
using ZalsaRen.WinNotaires.Business;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralbenex.Connecteur.WinNotaires.Plugin.Business
{
    /// <summary>
    /// Implémentation de IImmeuble : un bien WINnotaires (adresse principale, première parcelle).
    /// </summary>
    public class Immeuble : IBaseObject, IImmeuble
    {
        public string Identifiant { get; private set; }
        public string NumeroVoie { get; private set; }
        public string Voie { get; private set; }
        public string Adresse { get; private set; }
        public string CodePostal { get; private set; }
        public string Commune { get; private set; }
        public string PrefixeCadastral { get; private set; }
        public string NumeroDePlanCadastral { get; private set; }
        public string SectionCadastrale { get; private set; }
        public string LieuDit { get; private set; }

        private Immeuble(Bien bien)
        {
            Identifiant = bien.Id.ToString();
            Adresse = string.Join(" ", new[] { bien.Adresse, bien.Adresse2 }.Where(s => !string.IsNullOrEmpty(s)));
            CodePostal = bien.CodePostal;
            Commune = bien.Ville;
            var adresse = bien.Adresses.GetAdressePrincipale();
            if (adresse != null)
            {
                NumeroVoie = adresse.VoieNumero;
                Voie = adresse.VoieNom;
            }
            var cadastre = bien.Cadastres.FirstOrDefault();
            if (cadastre != null)
            {
                PrefixeCadastral = cadastre.Prefixe;
                NumeroDePlanCadastral = cadastre.Numero;
                SectionCadastrale = cadastre.Section;
                LieuDit = cadastre.LieuDit;
            }
        }

        /// <summary>
        /// L'adresse du bien (index Adresse de la GED).
        /// </summary>
        public override string ToString()
        {
            return string.Join(" ", new[] { Adresse, CodePostal, Commune }.Where(s => !string.IsNullOrEmpty(s)));
        }

        /// <summary>
        /// Zero or one property; an identifier that is not numeric gives an empty list.
        /// </summary>
        public static IEnumerable<IImmeuble> GetImmeuble(string identifiant)
        {
            var result = new List<IImmeuble>();
            decimal id;
            if (decimal.TryParse(identifiant, out id))
            {
                var bien = Bien.GetBien(id);
                if (bien != null)
                    result.Add(new Immeuble(bien));
            }
            return result;
        }

        /// <summary>
        /// Properties whose address (either line) contains adresse and whose postcode and town begin with the ones
        /// given, at most renvoiMax of them (0: no limit) read from the database; the parcel criteria
        /// (prefix, plan number, section, place name) then keep those having such a parcel. Empty
        /// criteria are not applied.
        /// </summary>
        public static IEnumerable<IImmeuble> GetImmeuble(string adresse, string codePostal, string commune, string prefixeCad,
                                                         string numeroPlanCad, string numeroSectionCad, string lieuDit, int renvoiMax)
        {
            var criteria = new DatabaseCriteria();
            if (!string.IsNullOrEmpty(adresse))
                criteria.AddFilter("DA_ADR", adresse, CompareMode.Contains).AddOrFilter("DA_ADR2", adresse, CompareMode.Contains);
            if (!string.IsNullOrEmpty(codePostal))
                criteria.AddFilter("DA_CODPO", codePostal, CompareMode.StartsWith);
            if (!string.IsNullOrEmpty(commune))
                criteria.AddFilter("DA_VILLE", commune, CompareMode.StartsWith);
            if (renvoiMax > 0)
                criteria.MaximumFetchRows = renvoiMax;

            var biens = BienCollection.GetBiensWithCriteres(criteria);
            if (biens == null)
                return new List<IImmeuble>();

            return biens.Where(b => b.Cadastres.Any(c => Commence(c.Prefixe, prefixeCad) && Commence(c.Numero, numeroPlanCad)
                                                        && Commence(c.Section, numeroSectionCad) && Commence(c.LieuDit, lieuDit))
                                    || (string.IsNullOrEmpty(prefixeCad) && string.IsNullOrEmpty(numeroPlanCad)
                                        && string.IsNullOrEmpty(numeroSectionCad) && string.IsNullOrEmpty(lieuDit)))
                        .Select(b => new Immeuble(b)).Cast<IImmeuble>().ToList();
        }

        private static bool Commence(string valeur, string critere)
        {
            return string.IsNullOrEmpty(critere) || (valeur ?? string.Empty).Trim().StartsWith(critere.Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }
}

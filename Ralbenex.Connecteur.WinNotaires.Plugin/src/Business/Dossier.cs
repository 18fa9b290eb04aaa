using Ralbenex.Connecteur.Plugin.Core;
using ZalsaRen.WinNotaires.Business;
using System.Collections.Generic;
using System.Linq;

namespace Ralbenex.Connecteur.WinNotaires.Plugin.Business
{
    /// <summary>
    /// Implémentation de IDossier : un dossier WINnotaires, son numéro comme Identifiant.
    /// </summary>
    public class Dossier : IBaseObject, IDossier
    {
        public string Identifiant { get; private set; }

        public string Intitule { get; private set; }

        public string Reference { get; private set; }

        private Dossier(ZalsaRen.WinNotaires.Business.Dossier dossier)
        {
            Identifiant = dossier.Num.ToString();
            Intitule = dossier.Nom;
            Reference = dossier.Reference;
        }

        public override string ToString()
        {
            return string.Format("{0} {1}", Reference, Intitule);
        }

        /// <summary>
        /// Zero or one case file; an identifier that is not numeric gives an empty list.
        /// </summary>
        public static IEnumerable<IDossier> GetDossier(string identifiant)
        {
            var result = new List<IDossier>();
            decimal num;
            if (decimal.TryParse(identifiant, out num))
            {
                var dossier = ZalsaRen.WinNotaires.Business.Dossier.GetDossier(num);
                if (dossier != null)
                    result.Add(new Dossier(dossier));
            }
            return result;
        }

        /// <summary>
        /// Case files whose reference begins with the one given; an empty reference gives an empty list.
        /// </summary>
        public static IEnumerable<IDossier> GetDossierByReference(string reference)
        {
            if (string.IsNullOrEmpty(reference))
                return new List<IDossier>();
            return FromDossiers(Dossiers.ByReference(reference));
        }

        /// <summary>
        /// Case files whose title contains the text given; an empty title gives an empty list.
        /// </summary>
        public static IEnumerable<IDossier> GetDossiersByTitre(string titre)
        {
            if (string.IsNullOrEmpty(titre))
                return new List<IDossier>();
            return FromDossiers(Dossiers.FindDossiers(titre));
        }

        private static IEnumerable<IDossier> FromDossiers(Dossiers dossiers)
        {
            if (dossiers == null)
                return null;
            return dossiers.Select(d => new Dossier(d)).Cast<IDossier>().ToList();
        }
    }
}

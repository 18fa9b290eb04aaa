using System;
using System.Collections.Generic;
using System.Text;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Ralbenex.Notaires.EtatCivil.ExtractionPdf.Demande04;
using Ralbenex.Notaires.EtatCivil.ExtractionPdf.Demande05;

namespace Ralbenex.Notaires.EtatCivil.ExtractionPdf
{
    /// <summary>
    /// Classe représentant une personne du fonds documentaire véhiculée lors des échanges FEC
    /// </summary>
    public class PersonneVA
    {
        #region Membres

        /// <summary>
        /// Fields not set by a loader keep their defaults: null strings, false flags and
        /// DateTime.MinValue dates. The comparisons rely on those defaults.
        /// </summary>
        private int id;
        private string sexe;
        private string nom;
        private string prenoms;
        private string libelleCommuneNaissance;
        private string codePostalNaissance;
        private string codeInseeNaissance;
        private string codeDepartementNaissance;
        private string paysNaissance;
        private string jourNaissance;
        private string moisNaissance;
        private string anneeNaissance;
        private string observations;
        private string lienMat;
        private int idConjoint;
        private bool estDecede;
        private DateTime dateDeces;
        private string libelleCommuneDeces;
        private string codePostalDeces;
        private string codeDepartementDeces;
        private string paysDeces;
        private bool estMarie;
        private DateTime dateMariage;
        private string libelleCommuneMariage;
        private string codePostalMariage;
        private string codeDepartementMariage;
        private string paysMariage;
        private PersonneVA premierParent;
        private PersonneVA secondParent;
        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public PersonneVA()
        {

        }

        /// <summary>
        /// Constructeur permettant de créer une personne à partir des informations renvoyées par l'état civil
        /// </summary>
        /// <param name="personne">La personne renvoyée par l'EC</param>
        public PersonneVA(InformationsPersonneExtractionReponseVA personne)
        {
            // A missing sexe defaults to "M". Only "F" makes the person a woman elsewhere.
            if (personne.Sexe != null)
                Sexe = personne.Sexe;
            else
                Sexe = "M";
            this.Nom = personne.Nom;
            this.Prenoms = personne.Prenoms;
            // Null birth fields leave the current value unchanged, which is null for a new
            // instance.
            if (personne.JourNaissance != null)
                this.JourNaissance = personne.JourNaissance;
            if (personne.MoisNaissance != null)
                this.MoisNaissance = personne.MoisNaissance;
            if (personne.AnneeNaissance != null)
                this.AnneeNaissance = personne.AnneeNaissance;
            if (personne.CommuneNaissance != null)
                this.LibelleCommuneNaissance = personne.CommuneNaissance;
            if (personne.DepartementNaissance != null)
            {
                this.CodeDepartementNaissance = personne.DepartementNaissance;
                if (!string.IsNullOrEmpty(CodeDepartementNaissance))
                {
                    // A leading zero is dropped only from codes longer than two characters, so
                    // "075" becomes "75" while "01" stays "01". This keeps the stored code in the
                    // same form as the one shown by LieuNaissance.
                    if (CodeDepartementNaissance[0] == '0' && CodeDepartementNaissance.Length > 2)
                        CodeDepartementNaissance = CodeDepartementNaissance.Substring(1);
                }
            }
            if (personne.PaysNaissance != null)
                this.PaysNaissance = personne.PaysNaissance;
        }

        /// <summary>
        /// Constructeur permettant de créer une personne à partir des informations renvoyées par l'état civil
        /// </summary>
        /// <param name="personne">La personne renvoyée par l'EC</param>
        /// <param name="premierParent">Le premier parent de la personne renvoyée par l'EC</param>
        /// <param name="secondParent">Le second parent de la personne renvoyée par l'EC</param>
        public PersonneVA(InformationsPersonneExtractionReponseVA personne, InformationsPersonneExtractionReponseVA premierParent, InformationsPersonneExtractionReponseVA secondParent)
            : this(personne)
        {
            // Parents are built with the single-argument constructor, so they never get parents of
            // their own.
            if (premierParent != null)
                this.PremierParent = new PersonneVA(premierParent);
            if (secondParent != null)
                this.SecondParent = new PersonneVA(secondParent);
        }

        /// <summary>
        /// Constructeur avec l'identifiant d'une personne (fonctionne avec personne)
        /// </summary>
        /// <param name="identifiantPersonne">l'identifiant de la personne</param>
        public PersonneVA(int identifiantPersonne)
        {
            this.Identifiant = identifiantPersonne;
        }
        #endregion

        #region Propriétés
        /// <summary>
        /// L'id de la personne
        /// </summary>
        public int Identifiant
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// La civilité de la personne au format 'Monsieur' ou 'Madame'
        /// </summary>
        public string Civilite
        {
            // Any Sexe other than "F", including null, yields "Monsieur".
            get { return EstFemme ? "Madame" : "Monsieur"; }
        }
        /// <summary>
        /// Le Sexe de la personne au format 'M' ou 'F'
        /// </summary>
        public string Sexe
        {
            get { return sexe; }
            set { sexe = value; }
        }
        /// <summary>
        /// Le nom de la personne
        /// </summary>
        public string Nom
        {
            get { return nom; }
            set { nom = value; }
        }
        /// <summary>
        /// Les prénoms de la personne
        /// </summary>
        public string Prenoms
        {
            get { return prenoms; }
            set { prenoms = value; }
        }
        /// <summary>
        /// Le nom de la commune de naissance de la personne
        /// </summary>
        public string LibelleCommuneNaissance
        {
            get { return libelleCommuneNaissance; }
            set { libelleCommuneNaissance = value; }
        }
        /// <summary>
        /// Le code postal de la commune de naissance de la personne
        /// </summary>
        public string CodePostalNaissance
        {
            get { return codePostalNaissance; }
            set { codePostalNaissance = value; }
        }
        /// <summary>
        /// Le code insee de la commune de naissance de la personne
        /// </summary>
        public string CodeInseeNaissance
        {
            get { return codeInseeNaissance; }
            set { codeInseeNaissance = value; }
        }
        /// <summary>
        /// Le code du departement de la commune de naissance de la personne
        /// </summary>
        public string CodeDepartementNaissance
        {
            get { return codeDepartementNaissance; }
            set { codeDepartementNaissance = value; }
        }
        /// <summary>
        /// Le nom du pays de naissance de la personne
        /// </summary>
        public string PaysNaissance
        {
            get { return paysNaissance; }
            set { paysNaissance = value; }
        }
        /// <summary>
        /// Le jour de naissance de la personne
        /// </summary>
        public string JourNaissance
        {
            get { return jourNaissance; }
            set { jourNaissance = value; }
        }
        /// <summary>
        /// Le mois de naissance de la personne
        /// </summary>
        public string MoisNaissance
        {
            get { return moisNaissance; }
            set { moisNaissance = value; }
        }
        /// <summary>
        /// L'année de naissance de la personne
        /// </summary>
        public string AnneeNaissance
        {
            get { return anneeNaissance; }
            set { anneeNaissance = value; }
        }
        /// <summary>
        /// Les observations sur la personne
        /// </summary>
        public string Observations
        {
            get { return observations; }
            set { observations = value; }
        }
        /// <summary>
        /// Le type de lien entre les personnes (Pour le conjoint : E (Epoux), U (Pacs) ou C (Concubin), vide sinon)
        /// </summary>
        public string LienMat
        {
            get { return lienMat; }
            set { lienMat = value; }
        }
        /// <summary>
        /// L'identifiant en base du conjoint
        /// </summary>
        public int IdConjoint
        {
            get { return idConjoint; }
            set { idConjoint = value; }
        }
        /// <summary>
        /// True si la personne est décédée
        /// </summary>
        public bool EstDecede
        {
            get { return estDecede; }
            set { estDecede = value; }
        }
        /// <summary>
        /// La date du décès de la personne
        /// </summary>
        public DateTime DateDeces
        {
            get { return dateDeces; }
            set { dateDeces = value; }
        }
        /// <summary>
        /// Le nom de la commune du décès de la personne
        /// </summary>
        public string LibelleCommuneDeces
        {
            get { return libelleCommuneDeces; }
            set { libelleCommuneDeces = value; }
        }
        /// <summary>
        /// Le code postal de la commune du décès de la personne
        /// </summary>
        public string CodePostalDeces
        {
            get { return codePostalDeces; }
            set { codePostalDeces = value; }
        }
        /// <summary>
        /// Le code du département de la commune du décès de la personne
        /// </summary>
        public string CodeDepartementDeces
        {
            get { return codeDepartementDeces; }
            set { codeDepartementDeces = value; }
        }
        /// <summary>
        /// Le nom du pays du décès de la personne
        /// </summary>
        public string PaysDeces
        {
            get { return paysDeces; }
            set { paysDeces = value; }
        }
        /// <summary>
        /// True si la personne est mariée
        /// </summary>
        public bool EstMarie
        {
            get { return estMarie; }
            set { estMarie = value; }
        }
        /// <summary>
        /// La date du mariage de la personne
        /// </summary>
        public DateTime DateMariage
        {
            get { return dateMariage; }
            set { dateMariage = value; }
        }
        /// <summary>
        /// Le nom de la commune du mariage de la personne
        /// </summary>
        public string LibelleCommuneMariage
        {
            get { return libelleCommuneMariage; }
            set { libelleCommuneMariage = value; }
        }
        /// <summary>
        /// Le code postal de la commune du mariage de la personne
        /// </summary>
        public string CodePostalMariage
        {
            get { return codePostalMariage; }
            set { codePostalMariage = value; }
        }
        /// <summary>
        /// Le code du département de la commune du mariage de la personne
        /// </summary>
        public string CodeDepartementMariage
        {
            get { return codeDepartementMariage; }
            set { codeDepartementMariage = value; }
        }
        /// <summary>
        /// Le nom du pays du mariage de la personne
        /// </summary>
        public string PaysMariage
        {
            get { return paysMariage; }
            set { paysMariage = value; }
        }
        /// <summary>
        /// Le premier parent (père ou mère) de la personne
        /// </summary>
        public PersonneVA PremierParent
        {
            get { return premierParent; }
            set { premierParent = value; }
        }
        /// <summary>
        /// Le second parent (père ou mère) de la personne
        /// </summary>
        public PersonneVA SecondParent
        {
            get { return secondParent; }
            set { secondParent = value; }
        }
        /// <summary>
        /// L'identité de la personne
        /// </summary>
        public string Identite
        {
            get
            {
                return this.Civilite + " " + this.Nom + " " + this.Prenoms;
            }
        }
        /// <summary>
        /// Le lieu de naissance de la personne au format 'Né à Département Commune (Pays)' ou 'Née à Département Commune (Pays)' selon le sexe
        /// </summary>
        public string NeA
        {
            get
            {
                return (EstFemme ? "Née à " : "Né à ") + this.CodeDepartementNaissance + " " + this.LibelleCommuneNaissance + " (" + this.PaysNaissance + ")";
            }
        }
        /// <summary>
        /// La date de naissance de la personne au format 'Le xx/xx/xxxx'
        /// </summary>
        public string NeLe
        {
            get
            {
                return "Le " + this.JourNaissance + "/" + this.MoisNaissance + "/" + this.AnneeNaissance;
            }
        }
        /// <summary>
        /// True si la personne est une femme
        /// </summary>
        public bool EstFemme
        {
            get { return this.Sexe == "F"; }
        }
        /// <summary>
        /// La date de naissance de la personne
        /// </summary>
        public string DateNaissance
        {
            get
            {
                // With an empty day only the year is shown, for example "1990". Otherwise the full
                // "12/05/1990" form is used, even if the month is empty.
                return (string.IsNullOrEmpty(this.JourNaissance) ? this.AnneeNaissance : this.JourNaissance + "/" + this.MoisNaissance + "/" + this.AnneeNaissance);
            }
        }

        /// <summary>
        /// Le lieu de naissance de la personne
        /// </summary>
        public string LieuNaissance
        {
            get
            {
                // Each present part is followed by a space, and the country is wrapped in
                // parentheses. A full place gives "75 Commune (Pays)". When every part is empty,
                // the result is "".
                string lieu = "";
                if (!string.IsNullOrEmpty(CodeDepartementNaissance))
                {
                    // The same leading-zero rule as in the registry constructor is applied here
                    // for display. A code loaded from XML with a leading zero still prints without
                    // it: "075" prints as "75 ".
                    if (CodeDepartementNaissance[0] == '0' && CodeDepartementNaissance.Length > 2)
                        lieu += CodeDepartementNaissance.Substring(1) + " ";
                    else
                        lieu += CodeDepartementNaissance + " ";
                }
                if (!string.IsNullOrEmpty(LibelleCommuneNaissance))
                    lieu += LibelleCommuneNaissance + " ";
                if (!string.IsNullOrEmpty(PaysNaissance))
                    lieu += "(" + PaysNaissance + ")";
                return lieu;
            }
        }
        /// <summary>
        /// Le lieu du mariage de la personne
        /// </summary>
        public string LieuMariage
        {
            get
            {
                string lieu = "";
                // Same composition and leading-zero rule as LieuNaissance, applied to the marriage
                // fields.
                if (!string.IsNullOrEmpty(CodeDepartementMariage))
                {
                    if (CodeDepartementMariage[0] == '0' && CodeDepartementMariage.Length > 2)
                        lieu += CodeDepartementMariage.Substring(1) + " ";
                    else
                        lieu += CodeDepartementMariage + " ";
                }
                if (!string.IsNullOrEmpty(LibelleCommuneMariage))
                    lieu += LibelleCommuneMariage + " ";
                if (!string.IsNullOrEmpty(PaysMariage))
                    lieu += "(" + PaysMariage + ")";
                return lieu;
            }
        }
        /// <summary>
        /// Le lieu du décès de la personne
        /// </summary>
        public string LieuDeces
        {
            get
            {
                string lieu = "";
                // Same composition and leading-zero rule as LieuNaissance, applied to the death
                // fields.
                if (!string.IsNullOrEmpty(CodeDepartementDeces))
                {
                    if (CodeDepartementDeces[0] == '0' && CodeDepartementDeces.Length > 2)
                        lieu += CodeDepartementDeces.Substring(1) + " ";
                    else
                        lieu += CodeDepartementDeces + " ";
                }
                if (!string.IsNullOrEmpty(LibelleCommuneDeces))
                    lieu += LibelleCommuneDeces + " ";
                if (!string.IsNullOrEmpty(PaysDeces))
                    lieu += "(" + PaysDeces + ")";
                return lieu;
            }
        }
        #endregion
        #region Méthodes privées

        /// <summary>
        /// Comparer les infos de naissance entre 2 personnes
        /// </summary>
        /// <param name="personne">La personne de référence</param>
        /// <param name="personneAComparer">La personne (que l'on compare) dont on veut comparer les informations</param>
        /// <param name="listeDifferences">La liste des informations différentes</param>
        /// <param name="comparerIdentiteSeule">
        /// Pour la comparaison des parents seule, permet de ne pas comparer les informations de naissance
        /// </param>
        /// <returns></returns>
        private bool ComparerInformationsNaissance(PersonneVA personne, PersonneVA personneAComparer, out Dictionary<string, string> listeDifferences,
           bool comparerIdentiteSeule)
        {
            // This method always returns a new dictionary. The keys it uses are never used by the
            // death or marriage comparisons, so EstIdentique can merge the results without a
            // duplicate-key exception.
            listeDifferences = new Dictionary<string, string>();
            var identique = true;
            // Sexe is compared only when the compared person has one. The reference person's Sexe
            // must be non-null, since ToUpper is called on it unconditionally.
            if (personneAComparer.Sexe != null)
                if (personne.Sexe.ToUpper() != personneAComparer.Sexe.ToUpper())
                {
                    identique = false;
                    listeDifferences.Add("Sexe", personneAComparer.Sexe);
                }
            // Ligatures are transformed only on the compared side. The reference name is used as
            // stored, so it is expected to be free of ligatures already. Both Nom values must be
            // non-null.
            if (personne.Nom.ToUpper() != Helper.TransformerCaracteresLigatures(personneAComparer.Nom).ToUpper())
            {
                identique = false;
                listeDifferences.Add("Nom", Helper.TransformerCaracteresLigatures(personneAComparer.Nom));
            }
            // Commas and spaces are removed before comparing, so "A, B" and "AB" are equal. The
            // list built by the XML loaders ("A,B") therefore matches a space-separated registry
            // list. The reported value is the transformed but unstripped text.
            if (personne.Prenoms.Replace(",", "").Replace(" ", "").ToUpper() != Helper.TransformerCaracteresLigatures(personneAComparer.Prenoms).Replace(",", "").Replace(" ", "").ToUpper())
            {
                identique = false;
                listeDifferences.Add("Prenoms", Helper.TransformerCaracteresLigatures(personneAComparer.Prenoms));
            }
            // With comparerIdentiteSeule, only Sexe, Nom and Prenoms are checked.
            if (!comparerIdentiteSeule)
            {
                // Birth date parts are compared as raw strings. "05" and "5" count as different,
                // and so do null and "".
                if (personne.AnneeNaissance != personneAComparer.AnneeNaissance)
                {
                    identique = false;
                    listeDifferences.Add("AnneeNaissance", personneAComparer.AnneeNaissance);
                }
                if (personne.MoisNaissance != personneAComparer.MoisNaissance)
                {
                    identique = false;
                    listeDifferences.Add("MoisNaissance", personneAComparer.MoisNaissance);
                }
                if (personne.JourNaissance != personneAComparer.JourNaissance)
                {
                    identique = false;
                    listeDifferences.Add("JourNaissance", personneAComparer.JourNaissance);
                }
                // Commune names go through Helper.GetNomCommunePourComparaison on both sides and
                // are then compared case-insensitively. Department codes, below, are compared
                // exactly and case-sensitively.
                if (Helper.GetNomCommunePourComparaison(personne.LibelleCommuneNaissance).ToUpper() != Helper.GetNomCommunePourComparaison(personneAComparer.LibelleCommuneNaissance).ToUpper())
                {
                    identique = false;
                    listeDifferences.Add("CommuneNaissance", personneAComparer.LibelleCommuneNaissance);
                }
                if (personne.CodeDepartementNaissance != personneAComparer.CodeDepartementNaissance)
                {
                    identique = false;
                    listeDifferences.Add("CodeDepartementNaissance", personneAComparer.CodeDepartementNaissance);
                }
                // A null PaysNaissance is compared as an empty string.
                if ((personne.PaysNaissance ?? "").ToUpper() != (personneAComparer.PaysNaissance ?? "").ToUpper())
                {
                    identique = false;
                    listeDifferences.Add("PaysNaissance", personneAComparer.PaysNaissance);
                }
            }
            return identique;
        }

        /// <summary>
        /// Comparer les infos de mariage entre 2 personnes
        /// </summary>
        /// <param name="personneAComparer">La personne (que l'on compare) dont on veut comparer les informations</param>
        /// <param name="listeDifferences">La liste des informations différentes</param>
        /// <returns></returns>
        private bool ComparerInformationsMariage(PersonneVA personneAComparer, out Dictionary<string, string> listeDifferences)
        {
            listeDifferences = new Dictionary<string, string>();
            var identique = true;
            //En cas de personne mariée, on compare les infos de mariage
            if (personneAComparer.EstMarie)
            {
                // DateTime equality includes the time of day. Both dates come from parsed date
                // strings, so normally only the date part differs. Unset dates equal
                // DateTime.MinValue.
                if (this.DateMariage != personneAComparer.DateMariage)
                {
                    identique = false;
                    listeDifferences.Add("DateMariage", personneAComparer.DateMariage.ToString());
                }
                if (Helper.GetNomCommunePourComparaison(this.LibelleCommuneMariage).ToUpper() != Helper.GetNomCommunePourComparaison(personneAComparer.LibelleCommuneMariage).ToUpper())
                {
                    identique = false;
                    listeDifferences.Add("CommuneMariage", personneAComparer.LibelleCommuneMariage);
                }
                if (this.CodeDepartementMariage != personneAComparer.CodeDepartementMariage)
                {
                    identique = false;
                    listeDifferences.Add("CodeDepartementMariage", personneAComparer.CodeDepartementMariage);
                }
                if (this.PaysMariage.ToUpper() != personneAComparer.PaysMariage.ToUpper())
                {
                    identique = false;
                    listeDifferences.Add("PaysMariage", personneAComparer.PaysMariage);
                }
            }
            return identique;
        }

        /// <summary>
        /// Comparer les infos de décès entre 2 personnes
        /// </summary>
        /// <param name="personneAComparer">La personne (que l'on compare) dont on veut comparer les informations</param>
        /// <param name="listeDifferences">La liste des informations différentes</param>
        /// <returns></returns>
        private bool ComparerInformationsDeces(PersonneVA personneAComparer, out Dictionary<string, string> listeDifferences)
        {
            listeDifferences = new Dictionary<string, string>();
            var identique = true;
            //En cas de personne décédée, on compare les infos de décès
            if (personneAComparer.EstDecede)
            {
                if (this.DateDeces != personneAComparer.DateDeces)
                {
                    identique = false;
                    listeDifferences.Add("DateDeces", personneAComparer.DateDeces.ToString());
                }
                if (Helper.GetNomCommunePourComparaison(this.LibelleCommuneDeces).ToUpper() != Helper.GetNomCommunePourComparaison(personneAComparer.LibelleCommuneDeces).ToUpper())
                {
                    identique = false;
                    listeDifferences.Add("CommuneDeces", personneAComparer.LibelleCommuneDeces);
                }
                if (this.CodeDepartementDeces != personneAComparer.CodeDepartementDeces)
                {
                    identique = false;
                    listeDifferences.Add("CodeDepartementDeces", personneAComparer.CodeDepartementDeces);
                }
                if (this.PaysDeces.ToUpper() != personneAComparer.PaysDeces.ToUpper())
                {
                    identique = false;
                    listeDifferences.Add("PaysDeces", personneAComparer.PaysDeces);
                }
            }
            return identique;
        }
        #endregion
        #region Méthodes publiques
        /// <summary>
        /// Méthode permettant de comparer les informations de 2 personnes
        /// </summary>
        /// <param name="personneAComparer">La personne contenant les informations a comparer</param>
        /// <param name="listeDifferences">La liste des informations différentes</param>
        /// <param name="parentsComparerIdentiteSeule">Si on doit comparer le prenom, nom et sexe seulement</param>
        /// <returns></returns>
        public bool EstIdentique(PersonneVA personneAComparer, out Dictionary<string, string> listeDifferences, bool parentsComparerIdentiteSeule)
        {
            var identique = true;
            listeDifferences = new Dictionary<string, string>();
            Dictionary<string, string> listeDifferencesTemp = new Dictionary<string, string>();

            // The out argument replaces the dictionary created above. Later sections are copied
            // into it, so it must be the first step.
            if (!ComparerInformationsNaissance(this, personneAComparer, out listeDifferences, false))
                identique = false;

            if (!ComparerInformationsDeces(personneAComparer, out listeDifferencesTemp))
            {
                identique = false;
                foreach (var kvp in listeDifferencesTemp)
                {
                    listeDifferences.Add(kvp.Key, kvp.Value);
                }
            }

            if (!ComparerInformationsMariage(personneAComparer, out listeDifferencesTemp))
            {
                identique = false;
                foreach (var kvp in listeDifferencesTemp)
                {
                    listeDifferences.Add(kvp.Key, kvp.Value);
                }
            }

            //On vérifie les informations des parents (s'ils ont été renseignés)
            if (personneAComparer.PremierParent != null)
            {
                // Parents are compared only when the compared person has them. A parent present
                // only on the reference side is not reported.
                if (this.PremierParent != null)
                {
                    if (!ComparerInformationsNaissance(this.PremierParent, personneAComparer.PremierParent, out listeDifferencesTemp, parentsComparerIdentiteSeule))
                    {
                        identique = false; foreach (var kvp in listeDifferencesTemp)
                        {
                            // The "Parent1_" prefix keeps parent keys distinct from the person's
                            // own keys in the shared dictionary.
                            listeDifferences.Add("Parent1_" + kvp.Key, kvp.Value);
                        }
                    }
                }
                else
                {
                    identique = false;
                    // When the reference person has no first parent, every field of the compared
                    // parent is reported as a difference. A null sexe is reported as "M", the same
                    // default as the registry constructor.
                    listeDifferences.Add("Parent1_Sexe", personneAComparer.PremierParent.Sexe == null ? "M" : personneAComparer.PremierParent.Sexe);
                    listeDifferences.Add("Parent1_Nom", personneAComparer.PremierParent.Nom);
                    listeDifferences.Add("Parent1_Prenoms", personneAComparer.PremierParent.Prenoms);
                    listeDifferences.Add("Parent1_CommuneNaissance", personneAComparer.PremierParent.LibelleCommuneNaissance);
                    listeDifferences.Add("Parent1_CodeDepartementNaissance", personneAComparer.PremierParent.CodeDepartementNaissance);
                    listeDifferences.Add("Parent1_PaysNaissance", personneAComparer.PremierParent.PaysNaissance);
                    listeDifferences.Add("Parent1_JourNaissance", personneAComparer.PremierParent.JourNaissance);
                    listeDifferences.Add("Parent1_MoisNaissance", personneAComparer.PremierParent.MoisNaissance);
                    listeDifferences.Add("Parent1_AnneeNaissance", personneAComparer.PremierParent.AnneeNaissance);
                }
            }
            if (personneAComparer.SecondParent != null)
            {
                if (this.SecondParent != null)
                {
                    if (!ComparerInformationsNaissance(this.SecondParent, personneAComparer.SecondParent, out listeDifferencesTemp, parentsComparerIdentiteSeule))
                    {
                        identique = false; foreach (var kvp in listeDifferencesTemp)
                        {
                            listeDifferences.Add("Parent2_" + kvp.Key, kvp.Value);
                        }
                    }
                }
                else
                {
                    identique = false;
                    listeDifferences.Add("Parent2_Sexe", personneAComparer.SecondParent.Sexe == null ? "M" : personneAComparer.SecondParent.Sexe);
                    listeDifferences.Add("Parent2_Nom", personneAComparer.SecondParent.Nom);
                    listeDifferences.Add("Parent2_Prenoms", personneAComparer.SecondParent.Prenoms);
                    listeDifferences.Add("Parent2_CommuneNaissance", personneAComparer.SecondParent.LibelleCommuneNaissance);
                    listeDifferences.Add("Parent2_CodeDepartementNaissance", personneAComparer.SecondParent.CodeDepartementNaissance);
                    listeDifferences.Add("Parent2_PaysNaissance", personneAComparer.SecondParent.PaysNaissance);
                    listeDifferences.Add("Parent2_JourNaissance", personneAComparer.SecondParent.JourNaissance);
                    listeDifferences.Add("Parent2_MoisNaissance", personneAComparer.SecondParent.MoisNaissance);
                    listeDifferences.Add("Parent2_AnneeNaissance", personneAComparer.SecondParent.AnneeNaissance);
                }
            }

            return identique;
        }

        /// <summary>
        /// Méthode permettant de comparer les informations des infos de naissance de 2 personnes
        /// </summary>
        /// <param name="personneAComparer">La personne contenant les informations a comparer</param>
        /// <param name="listeDifferences">La liste des informations différentes</param>
        /// <param name="ComparerIdentiteSeule">
        /// Pour la comparaison des conjoints seule, permet de ne pas comparer les informations de naissance
        /// </param>
        /// <returns></returns>
        public bool ComparerInfosNaissance(PersonneVA personneAComparer, out Dictionary<string, string> listeDifferences, bool ComparerIdentiteSeule)
        {
            var identique = true;
            listeDifferences = new Dictionary<string, string>();

            // This delegates directly to the private comparison with this instance as the
            // reference. The returned dictionary is the one produced there.
            if (!ComparerInformationsNaissance(this, personneAComparer, out listeDifferences, ComparerIdentiteSeule))
                identique = false;

            return identique;
        }
      
        /// <summary>
        /// Charger la personne depuis le flux XML de la demande
        /// </summary>
        /// <param name="Demande">La demande sous format XML</param>
        /// <param name="ChargementConjoint">Permet de charger le conjoint au lieu du titulaire (pour les acte de mariage)</param>
        /// <returns>Un booléen indiquant la réussite de l'action</returns>
        public bool ChargementPersonneDepuisXMLDemande(DemandeVA Demande, bool ChargementConjoint)
        {
            // FluxXml is expected to be Base64 text wrapping UTF-8 XML. Convert.FromBase64String
            // throws FormatException on anything else, so a malformed request fails here, before
            // any field is touched. The method returns true whatever happens. An IdSchema other
            // than 1 or 2 matches no case, so no field is loaded.
            string FluxDecode = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(Demande.FluxXml));
            switch (Demande.IdSchema)
            {
                //Schema04
                case 1: ChargementXMLSchema04(FluxDecode, Demande.TypeDemande, ChargementConjoint); break;
                //Schema05
                case 2: ChargementXMLSchema05(FluxDecode, Demande.TypeDemande, ChargementConjoint); break;
            }
            return true;
        }

        /// <summary>
        /// Charger les informations de la demande depuis le schema04
        /// </summary>
        /// <param name="Flux">Le flux XML de la demande</param>
        /// <param name="TypeDemande">Le type de la demande (VA,VIP,VAM,VAD)</param>
        /// <param name="ChargementConjoint">True si la demande est une demande de mariage, on charge le conjoint au lieu du titulaire</param>
        /// <returns>Un booléen alertant de la réussite de l'opération</returns>
        private bool ChargementXMLSchema04(string Flux, string TypeDemande, bool ChargementConjoint)
        {
            Demande04.message_demande XMLConvertit;
            Demande04.message_demande.Deserialize(Flux, out XMLConvertit);
            ChargementPersonneSchema04(XMLConvertit.titulaire);
            return true;
        }

        /// <summary>
        /// Charger les informations de la personne depuis le schéma 04
        /// </summary>
        /// <param name="Titulaire">Le titulaire de la demande (schéma04)</param>
        /// <returns>Un booléen alertant de la réussite de l'opération</returns>
        private bool ChargementPersonneSchema04(Demande04.titulaire Titulaire)
        {
            this.Nom = Titulaire.nom;
            this.Prenoms = "";
            // First names are joined with commas, for example "A" and "B" give "A,B". An empty
            // list leaves Prenoms as "". The prenoms collection must be non-null.
            foreach (Demande04.listePrenomsPrenom item in Titulaire.prenoms)
            {
                if (!string.IsNullOrEmpty(this.Prenoms))
                    this.Prenoms += ",";
                this.Prenoms += item.Value;
            }

            // Any sexe value other than 1 is loaded as "M".
            switch ((int)Titulaire.sexe)
            {
                case 1: this.Sexe = "F"; break;
                default: this.Sexe = "M"; break;
            }
            this.JourNaissance = Titulaire.naissance.date.jour;
            this.MoisNaissance = Titulaire.naissance.date.mois;
            this.AnneeNaissance = Titulaire.naissance.date.annee;
            this.CodeInseeNaissance = Titulaire.naissance.commune.code_commune;
            this.CodeDepartementNaissance = Titulaire.naissance.commune.departement;
            this.LibelleCommuneNaissance = Titulaire.naissance.commune.libelle_commune;
            this.PaysNaissance = Titulaire.naissance.commune.libelle_pays;

            // In schema 04 the père always becomes PremierParent and the mère SecondParent. The
            // sexe is forced after loading, because the parent loader does not read one.
            if (Titulaire.pere != null)
            {
                this.PremierParent = new PersonneVA();
                this.PremierParent.ChargementParentSchema04(Titulaire.pere);
                this.PremierParent.Sexe = "M";
            }
            if (Titulaire.mere != null)
            {
                this.SecondParent = new PersonneVA();
                this.SecondParent.ChargementParentSchema04(Titulaire.mere);
                this.SecondParent.Sexe = "F";
            }
            return true;
        }

        /// <summary>
        /// Charger les informations du parent depuis le schéma 04
        /// </summary>
        /// <param name="Parent">Le parent de la demande (schéma04)</param>
        /// <returns>Un booléen alertant de la réussite de l'opération</returns>
        private bool ChargementParentSchema04(Demande04.personne Parent)
        {
            this.Nom = Parent.nom;
            this.Prenoms = "";
            foreach (Demande04.listePrenomsPrenom item in Parent.prenoms)
            {
                if (!string.IsNullOrEmpty(this.Prenoms))
                    this.Prenoms += ",";
                this.Prenoms += item.Value;
            }
            this.JourNaissance = Parent.naissance.date.jour;
            this.MoisNaissance = Parent.naissance.date.mois;
            this.AnneeNaissance = Parent.naissance.date.annee;
            this.CodeInseeNaissance = Parent.naissance.commune.code_commune;
            this.CodeDepartementNaissance = Parent.naissance.commune.departement;
            this.LibelleCommuneNaissance = Parent.naissance.commune.libelle_commune;
            this.PaysNaissance = Parent.naissance.commune.libelle_pays;
            return true;
        }

        /// <summary>
        /// Charger les informations de la demande depuis le schema05
        /// </summary>
        /// <param name="Flux">Le flux XML de la demande</param>
        /// <param name="TypeDemande">Le type de la demande (VA,VIP,VAM,VAD)</param>
        /// <param name="ChargementConjoint">True si la demande est une demande de mariage, on charge le conjoint au lieu du titulaire</param>
        /// <returns>Un booléen alertant de la réussite de l'opération</returns>
        private bool ChargementXMLSchema05(string Flux, string TypeDemande, bool ChargementConjoint)
        {
            Demande05.message_demande XMLConvertit;
            Demande05.message_demande.Deserialize(Flux, out XMLConvertit);
            // The second titulaire is read only when a conjoint is requested and there are at
            // least two titulaires. When a conjoint is requested but there is only one, the first
            // titulaire is loaded instead. When the list is empty, no person is loaded, but the
            // event date and place below are still read.
            if (XMLConvertit.titulaire.Count > 1 && ChargementConjoint)
                ChargementPersonneSchema05(XMLConvertit.titulaire[1]);
            else
                if (XMLConvertit.titulaire.Count > 0)
                    ChargementPersonneSchema05(XMLConvertit.titulaire[0]);
            // The event date is built as "jour/mois/annee", for example "12/05/1990". It becomes
            // just the year, for example "1990", when the day is empty. The month is only appended
            // together with the day.
            string Date = "";
            if (!string.IsNullOrEmpty(XMLConvertit.evenement.date.jour))
                Date = XMLConvertit.evenement.date.jour + "/" + XMLConvertit.evenement.date.mois + "/";
            Date += XMLConvertit.evenement.date.annee;
            // A year alone is read as the first of January of that year.
            DateTime DateEvenement() => string.IsNullOrEmpty(XMLConvertit.evenement.date.jour) ? DateTime.ParseExact(Date, "yyyy", System.Globalization.CultureInfo.CurrentCulture) : System.Convert.ToDateTime(Date);
            if (TypeDemande == "VAM")
            {
                // Convert.ToDateTime parses with the current culture, so the day/month order above
                // depends on it. The event date and place fill the marriage fields only for "VAM"
                // requests and the death fields only for "VAD" requests. Other types leave both
                // untouched.
                this.DateMariage = DateEvenement();
                this.CodeDepartementMariage = XMLConvertit.evenement.adresse.departement;
                this.LibelleCommuneMariage = XMLConvertit.evenement.adresse.libelle_commune;
                this.PaysMariage = XMLConvertit.evenement.adresse.libelle_pays;
            }
            if (TypeDemande == "VAD")
            {
                this.DateDeces = DateEvenement();
                this.CodeDepartementDeces = XMLConvertit.evenement.adresse.departement;
                this.LibelleCommuneDeces = XMLConvertit.evenement.adresse.libelle_commune;
                this.PaysDeces = XMLConvertit.evenement.adresse.libelle_pays;
            }

            return true;
        }

        /// <summary>
        /// Charger les informations de la personne depuis le schéma 05
        /// </summary>
        /// <param name="Titulaire">Le titulaire de la demande (schéma05)</param>
        /// <returns>Un booléen alertant de la réussite de l'opération</returns>
        private bool ChargementPersonneSchema05(Demande05.message_demandeTitulaire Titulaire)
        {
            this.Nom = Titulaire.nom;
            this.Prenoms = "";
            foreach (Demande05.listePrenomsPrenom item in Titulaire.prenoms)
            {
                if (!string.IsNullOrEmpty(this.Prenoms))
                    this.Prenoms += ",";
                this.Prenoms += item.Value;
            }
            switch ((int)Titulaire.sexe)
            {
                case 1: this.Sexe = "F"; break;
                default: this.Sexe = "M"; break;
            }
            this.JourNaissance = Titulaire.naissance.date.jour;
            this.MoisNaissance = Titulaire.naissance.date.mois;
            this.AnneeNaissance = Titulaire.naissance.date.annee;
            this.CodeInseeNaissance = Titulaire.naissance.commune.code_commune;
            this.CodeDepartementNaissance = Titulaire.naissance.commune.departement;
            this.LibelleCommuneNaissance = Titulaire.naissance.commune.libelle_commune;
            this.PaysNaissance = Titulaire.naissance.commune.libelle_pays;
            // In schema 05 parent order follows the list, and sexe comes from the data. A third
            // parent or any later one is ignored.
            if (Titulaire.parents.Count > 0)
            {
                this.PremierParent = new PersonneVA();
                this.PremierParent.ChargementParentSchema05(Titulaire.parents[0]);
            }
            if (Titulaire.parents.Count > 1)
            {
                this.SecondParent = new PersonneVA();
                this.SecondParent.ChargementParentSchema05(Titulaire.parents[1]);
            }
            return true;
        }

        /// <summary>
        /// Charger les informations du parent depuis le schéma 05
        /// </summary>
        /// <param name="Parent">Le parent de la demande (schéma05)</param>
        /// <returns>Un booléen alertant de la réussite de l'opération</returns>
        private bool ChargementParentSchema05(Demande05.listeParentsParent Parent)
        {
            this.Nom = Parent.nom;
            this.Prenoms = "";
            foreach (Demande05.listePrenomsPrenom item in Parent.prenoms)
            {
                if (!string.IsNullOrEmpty(this.Prenoms))
                    this.Prenoms += ",";
                this.Prenoms += item.Value;
            }
            switch ((int)Parent.sexe)
            {
                case 1: this.Sexe = "F"; break;
                default: this.Sexe = "M"; break;
            }
            this.JourNaissance = Parent.naissance.date.jour;
            this.MoisNaissance = Parent.naissance.date.mois;
            this.AnneeNaissance = Parent.naissance.date.annee;
            this.CodeInseeNaissance = Parent.naissance.commune.code_commune;
            this.CodeDepartementNaissance = Parent.naissance.commune.departement;
            this.LibelleCommuneNaissance = Parent.naissance.commune.libelle_commune;
            this.PaysNaissance = Parent.naissance.commune.libelle_pays;
            return true;
        }
        #endregion

        /// <summary>
        /// Méthode ToString meme format que celle des infos de l'EC
        /// </summary>
        /// <returns>Civilité |Nom | Prenoms</returns>
        public override string ToString()
        {
            // Gives the same text as Identite.
            return string.Format("{0} {1} {2}", Civilite, Nom, Prenoms);
        }
    }
}

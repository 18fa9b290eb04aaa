/*
 * Fills the AcroForm fields of three cerfa PDF templates (2672, 2734 and DCU) from client,
 * property and office data, using iTextSharp. Each public Write method opens the template, removes
 * its usage rights, stamps into a new file in append mode, calls private helpers that set fields,
 * then closes the stamper and the reader in that order. The private string constants are the
 * template's field names. In Formulaire2672 the slot lists ppVendeurCol and ppCol group the
 * per-person names, so a loop counter picks the slot to fill. Each helper caps how many people,
 * properties or parcels it writes, because the template has only so many slots.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using iTextSharp.text.pdf;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.Perval;
using ZalsaRen.WinNotaires.Common;

namespace Ralbenex.WinNotaires.Business.Formulaire
{
    /// <summary>
    /// Structure du formulaire 2672 cerfa en charge de rédiger les données.
    /// </summary>
    public static class Formulaire2672
    {
        // Éléments génériques
        private const string etudeVille = "b52";
        /// <summary>
        /// The date is split across three fields, with day and month padded to two digits and the
        /// year to four, as formatted in WriteElementsGeneriques.
        /// </summary>
        private const string aujourdhuiJour = "b53";
        private const string aujourdhuiMois = "b54";
        private const string aujourdhuiAnnee = "b55";

        // Personne physique n°1 (Vendeurs)
        private const string vendeurQualitePP1 = "cac5";
        /// <summary>
        /// These names make up the first seller slot, ppVendeurCol[0]. The qualité field cac5
        /// receives "2" for a man and "1" otherwise.
        /// </summary>
        private const string vendeurNomPP1 = "a14";
        private const string vendeurDateNaissanceJJPP1 = "a15";
        private const string vendeurDateNaissanceMMPP1 = "a16";
        private const string vendeurDateNaissanceYYPP1 = "a17";
        private const string vendeurLieuNaissancePP1 = "a18";
        private const string vendeurNomConjointPP1 = "a19";
        private const string vendeurRegimeMatrimonialPP1 = "a20";

        // Personne physique n°2 (Vendeurs)
        private const string vendeurQualitePP2 = "cac6";
        /// <summary>
        /// These names make up the second seller slot, ppVendeurCol[1]. A third physical seller has
        /// no slot and is skipped.
        /// </summary>
        private const string vendeurNomPP2 = "a21";
        private const string vendeurDateNaissanceJJPP2 = "a22";
        private const string vendeurDateNaissanceMMPP2 = "a23";
        private const string vendeurDateNaissanceYYPP2 = "a24";
        private const string vendeurLieuNaissancePP2 = "a25";
        private const string vendeurNomConjointPP2 = "a26";
        private const string vendeurRegimeMatrimonialPP2 = "a27";

        // Personne morale (Vendeurs)
        private const string vendeurSirenPM = "a28";
        /// <summary>
        /// There is a single legal-entity seller slot. The SIREN field takes the first 9 cleaned
        /// digits, and the activity code field takes the next 5.
        /// </summary>
        private const string vendeurCodeActivitePM = "a29";
        private const string vendeurFormeDenomPM = "a30";
        private const string vendeurAdressePM = "a31";
        private const string vendeurEmailPM = "a32";

        // Personne physique n°1 (Acquéreurs)
        private const string acquereurQualitePP1 = "cac7";
        /// <summary>
        /// These names make up the first buyer slot, ppCol[0], filled the same way as the seller
        /// slots.
        /// </summary>
        private const string acquereurNomPP1 = "a33";
        private const string acquereurDateNaissanceJJPP1 = "a34";
        private const string acquereurDateNaissanceMMPP1 = "a35";
        private const string acquereurDateNaissanceYYPP1 = "a36";
        private const string acquereurLieuNaissancePP1 = "a37";
        private const string acquereurNomConjointPP1 = "a38";
        private const string acquereurRegimeMatrimonialPP1 = "a39";

        // Personne physique n°2 (Acquéreurs)
        private const string acquereurQualitePP2 = "cac8";
        /// <summary>
        /// These names make up the second buyer slot, ppCol[1].
        /// </summary>
        private const string acquereurNomPP2 = "a41";
        private const string acquereurDateNaissanceJJPP2 = "a42";
        private const string acquereurDateNaissanceMMPP2 = "a43";
        private const string acquereurDateNaissanceYYPP2 = "a44";
        private const string acquereurLieuNaissancePP2 = "a45";
        private const string acquereurNomConjointPP2 = "a46";
        private const string acquereurRegimeMatrimonialPP2 = "a47";

        // Personne morale (Acquéreurs)
        private const string acquereurSirenPM = "a49";
        /// <summary>
        /// There is a single legal-entity buyer slot, filled with the same SIREN, denomination,
        /// address and email rules as the seller.
        /// </summary>
        private const string acquereurCodeActivitePM = "a50";
        private const string acquereurFormeDenomPM = "a51";
        private const string acquereurAdressePM = "a52";
        private const string acquereurEmailPM = "a53";

        /// <summary>
        /// Rédaction du formulaire en PDF.
        /// </summary>
        /// <param name="templatePath">Chemin du fichier pdf modèle</param>
        /// <param name="templatePathNew">Chemin du fichier pdf à générer</param>
        /// <param name="variablesFormulaire">Variables du formulaire</param>
        /// <param name="docaact">Docaact/Formalité de référence</param>
        public static void Write(string templatePath, string templatePathNew, VariablesFormulaire variablesFormulaire, ZalsaRen.WinNotaires.Business.DocaAct docaact)
        {
            // Both paths are required, and an empty or null path stops generation with an
            // ApplicationException before any file is opened or created.
            if (string.IsNullOrEmpty(templatePath) || string.IsNullOrEmpty(templatePathNew)) { throw new ApplicationException("Aucun formulaire à rédiger."); }

            var pdfReader = new PdfReader(templatePath);
            // Removing the usage rights keeps the stamped form from being treated as an altered
            // rights-enabled document when it is opened later.
            pdfReader.RemoveUsageRights();

            // The '\0' keeps the template's PDF version, and true stamps in append mode as an
            // incremental update. FileMode.Create overwrites any existing output file.
            var pdfStamper = new PdfStamper(pdfReader, new FileStream(templatePathNew, FileMode.Create), '\0', true);
            AcroFields fields = pdfStamper.AcroFields;
            
            // Éléments génériques.
            WriteElementsGeneriques(fields);
            
            // Vendeurs et acquéreurs.
            WriteVendeurs(fields, variablesFormulaire.GetVariableSelectionnee<Client>(TypeVariableFormulaire.Vendeurs).ToList());
            // Sellers and buyers are filled independently, each with its own slot counters, so
            // their order here does not matter.
            WriteAcquereurs(fields, variablesFormulaire.GetVariableSelectionnee<Client>(TypeVariableFormulaire.Acquereurs).ToList());

            // Fields stay editable after stamping. The stamper must be closed before the reader
            // because closing it writes the output and needs the reader's content.
            pdfStamper.FormFlattening = false;
            pdfStamper.Close();
            pdfReader.Close();
        }

        /// <summary>
        /// Écriture des champs "génériques" du formulaire.
        /// </summary>
        /// <param name="fields">Champs du formulaire</param>
        private static void WriteElementsGeneriques(AcroFields fields)
        {
            // Rédigé le
            fields.SetField(etudeVille, Parametres.VilleEtude);
            // DateTime.Now is read once so the three fields cannot straddle midnight. For example,
            // day 5, month 3 gives "05" and "03", and the year gives four digits.
            DateTime day = DateTime.Now;
            fields.SetField(aujourdhuiJour, string.Format("{0:00}", day.Day));
            fields.SetField(aujourdhuiMois, string.Format("{0:00}", day.Month));
            fields.SetField(aujourdhuiAnnee, string.Format("{0:0000}", day.Year));
        }

        /// <summary>
        /// Écriture des champs des vendeurs.
        /// L'écriture s'arrête dès que les 2 pp et 1 pm sont atteintes.
        /// </summary>
        /// <param name="fields">Champs du formulaire</param>
        /// <param name="vendeurs">Liste de variables de vendeurs</param>
        private static void WriteVendeurs(AcroFields fields, IEnumerable<Client> vendeurs)
        {
            // Compteurs PP et PM
            int i = 0, j = 0;

            // str is reused as a scratch buffer for each built value and is reset before every
            // use.
            string str = "";

            // Pour chaque vendeur.
            foreach (var vendeur in vendeurs)
            {
                // Si c'est une personne physique.
                if (vendeur.Type == TypeClientWinnot.PersonnePhysique && i < 2)
                {
                    // On renseigne les valeurs des champs correspondant en PP pour chaque vendeur PP.
                    // Qualité.
                    fields.SetField(ppVendeurCol[i].Qualite, (vendeur.IsHomme ? "2" : "1"));
                    // Nom.
                    fields.SetField(ppVendeurCol[i].Nom, vendeur.NomPrenom1Prenom2);
                    // Date Naissance.
                    if (vendeur.DateNaissance != DateTime.MinValue)
                    {
                        // A birth date equal to DateTime.MinValue is treated as unknown, and the
                        // three date fields are then left untouched.
                        fields.SetField(ppVendeurCol[i].DateNaissanceJJ, string.Format("{0:00}", vendeur.DateNaissance.Day));
                        fields.SetField(ppVendeurCol[i].DateNaissanceMM, string.Format("{0:00}", vendeur.DateNaissance.Month));
                        fields.SetField(ppVendeurCol[i].DateNaissanceYY, string.Format("{0:0000}", vendeur.DateNaissance.Year));
                    }
                    // Lieu Naissance.
                    str = "";
                    // An empty country counts as France. A French birth gives "(D) Lieu" when the
                    // department lookup on the postal code returns D, or just the place name
                    // otherwise.
                    if (string.IsNullOrEmpty(vendeur.PaysNaissance) || string.Equals(vendeur.PaysNaissance, "france", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (!string.IsNullOrEmpty(vendeur.CodePostalNaissance))
                        {
                            // The department prefix is added only when the lookup returns a
                            // non-empty value. For an empty result, the place name is written
                            // alone.
                            string str2 = ToPad.DepartementFromCodePostal(vendeur.CodePostalNaissance);
                            if (!string.IsNullOrEmpty(str2)) { str += "(" + str2 + ") "; }
                        }

                        if (!string.IsNullOrEmpty(vendeur.LieuNaissance)) { str += vendeur.LieuNaissance; }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(vendeur.LieuNaissance)) { str += vendeur.LieuNaissance; }
                        // A foreign birth puts the country after the place, so Rome and Italie
                        // give "Rome (Italie)". With no place, the value is " (Italie)" with a
                        // leading space.
                        str += (" (" + vendeur.PaysNaissance + ")");
                    }
                    fields.SetField(ppVendeurCol[i].LieuNaissance, str);

                    // Conjoint.
                    if (vendeur.Conjoint != null)
                    {
                        // The spouse's name and the regime are written only when both a spouse and
                        // a matrimonial record exist and that record is marked as marriage or
                        // PACS.
                        if (vendeur.FicheSituationMatrimoniale != null && vendeur.FicheSituationMatrimoniale.IsMariageOuPacs)
                        {
                            fields.SetField(ppVendeurCol[i].NomConjoint, vendeur.Conjoint.NomPrenom1Prenom2);
                            fields.SetField(ppVendeurCol[i].RegimeMatrimonial, vendeur.FicheSituationMatrimoniale.RegimeMatrimonialString);
                        }
                    }

                    // i counts filled physical slots, and the i < 2 test keeps it inside
                    // ppVendeurCol. Later physical sellers fall through, but the loop keeps going
                    // so a legal entity listed after them can still be written.
                    i++;
                }
                // Sinon si c'est une personne morale.
                else if (vendeur.Type == TypeClientWinnot.PersonneMorale && j < 1)
                {
                    // SIREN.
                    str = vendeur.NationaliteOuNumeroSIREN.Trim();
                    // Spaces and dots are stripped from the number. For example, "123 456 789
                    // 00012" becomes "12345678900012", which has length 14.
                    str = str.Replace(" ", "");
                    str = str.Replace(".", "");
                    // Fewer than 9 characters leaves both fields empty. With 9 to 13 characters
                    // only the SIREN is set. With 14 or more, "12345678900012" gives SIREN
                    // "123456789" and activity code "00012".
                    if (str.Length >= 9)
                    {
                        fields.SetField(vendeurSirenPM, str.Substring(0,9));
                        // Code activité.
                        if (str.Length >= 14) { fields.SetField(vendeurCodeActivitePM, str.Substring(9, 5)); }
                    }

                    // Forme et dénomination.
                    str = vendeur.Qualite + " " + vendeur.Nom;
                    // The form and denomination field is qualité then name, separated by a space,
                    // for example "SARL Dupuis".
                    fields.SetField(vendeurFormeDenomPM, str);

                    // Adresse
                    str = vendeur.Adresse1;
                    if (!string.IsNullOrEmpty(vendeur.Adresse2)) { str += (" " + vendeur.Adresse2); }
                    // For France or an empty country, the address reads lines then postal code
                    // then town. Otherwise it reads lines, town, and the country in parentheses,
                    // with no postal code.
                    if (string.IsNullOrEmpty(vendeur.Pays) || string.Equals(vendeur.Pays, "france", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (!string.IsNullOrEmpty(vendeur.CodePostal)) { str += (" " + vendeur.CodePostal); }
                        if (!string.IsNullOrEmpty(vendeur.Ville)) { str += (" " + vendeur.Ville); }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(vendeur.Ville)) { str += (" " + vendeur.Ville); }
                        if (!string.IsNullOrEmpty(vendeur.Pays)) { str += (" (" + vendeur.Pays + ")"); }
                    }
                    fields.SetField(vendeurAdressePM, str);

                    // Email.
                    if (!string.IsNullOrEmpty(vendeur.Telex)) { fields.SetField(vendeurEmailPM, vendeur.Telex); }

                    // j counts legal-entity slots, so only the first legal-entity seller is
                    // written. Clients of any other type are ignored.
                    j++;
                }
            }
        }

        /// <summary>
        /// Écriture des champs des acquéreurs.
        /// L'écriture s'arrête dès que les 2 pp et 1 pm sont atteintes si les champs correspondants se trouvent sur la page 1 du formulaire.
        /// </summary>
        /// <param name="fields">Champs du formulaire</param>
        /// <param name="acquereurs">Liste de variables d'acquéreurs</param>
        private static void WriteAcquereurs(AcroFields fields, IEnumerable<Client> acquereurs)
        {
            // Compteurs PP et PM
            int i = 0, j = 0;

            // This method mirrors WriteVendeurs, but with the buyer slot list ppCol and the buyer
            // legal-entity constants.
            string str = "";

            // Pour chaque acquéreur.
            foreach (var acquereur in acquereurs)
            {
                // Si c'est une personne physique.
                if (acquereur.Type == TypeClientWinnot.PersonnePhysique && i < 2)
                {
                    // On renseigne les valeurs des champs correspondant en PP pour chaque acquéreur PP.
                    // Qualité.
                    fields.SetField(ppCol[i].Qualite, (acquereur.IsHomme ? "2" : "1"));
                    // Nom.
                    fields.SetField(ppCol[i].Nom, acquereur.NomPrenom1Prenom2);
                    // Date Naissance.
                    if (acquereur.DateNaissance != DateTime.MinValue)
                    {
                        // Buyer dates use the same MinValue test and the same two-digit and
                        // four-digit padding as sellers.
                        fields.SetField(ppCol[i].DateNaissanceJJ, string.Format("{0:00}", acquereur.DateNaissance.Day));
                        fields.SetField(ppCol[i].DateNaissanceMM, string.Format("{0:00}", acquereur.DateNaissance.Month));
                        fields.SetField(ppCol[i].DateNaissanceYY, string.Format("{0:0000}", acquereur.DateNaissance.Year));
                    }
                    // Lieu Naissance.
                    str = "";
                    // The birth place is built the same way as for sellers: department prefix then
                    // place for France or an empty country, and place then "(country)" otherwise.
                    if (string.IsNullOrEmpty(acquereur.PaysNaissance) || string.Equals(acquereur.PaysNaissance, "france", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (!string.IsNullOrEmpty(acquereur.CodePostalNaissance))
                        {
                            string str2 = ToPad.DepartementFromCodePostal(acquereur.CodePostalNaissance);
                            if (!string.IsNullOrEmpty(str2)) { str += "(" + str2 + ") "; }
                        }

                        if (!string.IsNullOrEmpty(acquereur.LieuNaissance)) { str += acquereur.LieuNaissance; }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(acquereur.LieuNaissance)) { str += acquereur.LieuNaissance; }
                        // The country is appended even when the place is empty, which gives a
                        // value such as " (Italie)".
                        str += (" (" + acquereur.PaysNaissance + ")");
                    }
                    fields.SetField(ppCol[i].LieuNaissance, str);

                    // Conjoint.
                    if (acquereur.Conjoint != null)
                    {
                        // Spouse fields require a spouse and a matrimonial record whose
                        // IsMariageOuPacs is true.
                        if (acquereur.FicheSituationMatrimoniale != null && acquereur.FicheSituationMatrimoniale.IsMariageOuPacs)
                        {
                            fields.SetField(ppCol[i].NomConjoint, acquereur.Conjoint.NomPrenom1Prenom2);
                            fields.SetField(ppCol[i].RegimeMatrimonial, acquereur.FicheSituationMatrimoniale.RegimeMatrimonialString);
                        }
                    }

                    // Only two physical buyers are written. Further ones are skipped without
                    // stopping the loop.
                    i++;
                }
                // Sinon si c'est une personne morale.
                else if (acquereur.Type == TypeClientWinnot.PersonneMorale && j < 1)
                {
                    // SIREN.
                    str = acquereur.NationaliteOuNumeroSIREN.Trim();
                    str = str.Replace(" ", "");
                    str = str.Replace(".", "");
                    // The SIREN and activity code are split at 9 and 14 characters, as for
                    // sellers.
                    if (str.Length >= 9)
                    {
                        fields.SetField(acquereurSirenPM, str.Substring(0, 9));
                        // Code activité.
                        if (str.Length >= 14) { fields.SetField(acquereurCodeActivitePM, str.Substring(9, 5)); }
                    }

                    // Forme et dénomination.
                    str = acquereur.Qualite + " " + acquereur.Nom;
                    fields.SetField(acquereurFormeDenomPM, str);

                    // Adresse
                    str = acquereur.Adresse1;
                    if (!string.IsNullOrEmpty(acquereur.Adresse2)) { str += (" " + acquereur.Adresse2); }
                    // An empty country or "france" in any case uses the postal code and town
                    // order, and any other country drops the postal code and appends "(Pays)".
                    if (string.IsNullOrEmpty(acquereur.Pays) || string.Equals(acquereur.Pays, "france", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (!string.IsNullOrEmpty(acquereur.CodePostal)) { str += (" " + acquereur.CodePostal); }
                        if (!string.IsNullOrEmpty(acquereur.Ville)) { str += (" " + acquereur.Ville); }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(acquereur.Ville)) { str += (" " + acquereur.Ville); }
                        if (!string.IsNullOrEmpty(acquereur.Pays)) { str += (" (" + acquereur.Pays + ")"); }
                    }
                    fields.SetField(acquereurAdressePM, str);

                    // Email.
                    if (!string.IsNullOrEmpty(acquereur.Telex)) { fields.SetField(acquereurEmailPM, acquereur.Telex); }

                    // Only the first legal-entity buyer reaches the form.
                    j++;
                }
            }
        }

        /// <summary>
        /// Liste de l'ensemble des champs personne physique (acquéreurs).
        /// </summary>
        private static readonly List<ClientFormulaire2672> ppCol =
            new List<ClientFormulaire2672>
            {
               new ClientFormulaire2672 {
                  // Slot index 0 of the buyer list. The list depends only on constants, so its
                  // place after the methods does not affect initialisation.
                  Qualite = acquereurQualitePP1,
                  Nom = acquereurNomPP1,
                  DateNaissanceJJ = acquereurDateNaissanceJJPP1,
                  DateNaissanceMM = acquereurDateNaissanceMMPP1,
                  DateNaissanceYY = acquereurDateNaissanceYYPP1,
                  LieuNaissance = acquereurLieuNaissancePP1,
                  NomConjoint = acquereurNomConjointPP1,
                  RegimeMatrimonial = acquereurRegimeMatrimonialPP1,
               },
               new ClientFormulaire2672 {
                  Qualite = acquereurQualitePP2,
                  Nom = acquereurNomPP2,
                  DateNaissanceJJ = acquereurDateNaissanceJJPP2,
                  DateNaissanceMM = acquereurDateNaissanceMMPP2,
                  DateNaissanceYY = acquereurDateNaissanceYYPP2,
                  LieuNaissance = acquereurLieuNaissancePP2,
                  NomConjoint = acquereurNomConjointPP2,
                  RegimeMatrimonial = acquereurRegimeMatrimonialPP2,
               }
            };

        /// <summary>
        /// Liste de l'ensemble des champs personne physique (vendeurs).
        /// </summary>
        private static readonly List<ClientFormulaire2672> ppVendeurCol =
            new List<ClientFormulaire2672>
            {
               new ClientFormulaire2672 {
                  // Slot index 0 of the seller list. ppVendeurCol[i] in WriteVendeurs picks
                  // between this entry and the next.
                  Qualite = vendeurQualitePP1,
                  Nom = vendeurNomPP1,
                  DateNaissanceJJ = vendeurDateNaissanceJJPP1,
                  DateNaissanceMM = vendeurDateNaissanceMMPP1,
                  DateNaissanceYY = vendeurDateNaissanceYYPP1,
                  LieuNaissance = vendeurLieuNaissancePP1,
                  NomConjoint = vendeurNomConjointPP1,
                  RegimeMatrimonial = vendeurRegimeMatrimonialPP1,
               },
               new ClientFormulaire2672 {
                  Qualite = vendeurQualitePP2,
                  Nom = vendeurNomPP2,
                  DateNaissanceJJ = vendeurDateNaissanceJJPP2,
                  DateNaissanceMM = vendeurDateNaissanceMMPP2,
                  DateNaissanceYY = vendeurDateNaissanceYYPP2,
                  LieuNaissance = vendeurLieuNaissancePP2,
                  NomConjoint = vendeurNomConjointPP2,
                  RegimeMatrimonial = vendeurRegimeMatrimonialPP2,
               }
            };
    }

    /// <summary>
    /// Structure du formulaire 2734 cerfa en charge de rédiger les données.
    /// </summary>
    public static class Formulaire2734
    {
        // Éléments génériques
        private const string aujourdhui = "Page2.DateJ";

        // Donateur (PP)
        private const string donateurQualite = "cac1";
        /// <summary>
        /// The donor slot is a single physical person. The name and first names go to separate
        /// fields, and the birth date is one "dd/MM/yyyy" field.
        /// </summary>
        private const string donateurNom = "a1";
        private const string donateurPrenoms = "a2";
        private const string donateurNomMarital = "a3";
        private const string donateurDateNaissance = "a4";
        private const string donateurLieuNaissance = "a5";
        private const string donateurDepartementNaissance = "a6";
        private const string donateurPaysNaissance = "a7";
        private const string donateurAdresse = "a10";
        private const string donateurCP = "a11";
        private const string donateurVille = "a12";
        private const string donateurEMail = "a13";
        private const string donateurTel = "a13a";
        private const string donateurRegimeMat = "a13b";

        // Donataire (PP)
        private const string donataireQualite = "cac2";
        /// <summary>
        /// The donee slot is the same as the donor slot, but it has no matrimonial regime field.
        /// </summary>
        private const string donataireNom = "a14";
        private const string donatairePrenoms = "a15";
        private const string donataireNomMarital = "a16";
        private const string donataireDateNaissance = "a17";
        private const string donataireLieuNaissance = "a18";
        private const string donataireDepartementNaissance = "a19";
        private const string donatairePaysNaissance = "a20";
        private const string donataireAdresse = "a23";
        private const string donataireCP = "a24";
        private const string donataireVille = "a25";
        private const string donataireEMail = "a26";
        private const string donataireTel = "a26a";

        /// <summary>
        /// Rédaction du formulaire en PDF.
        /// </summary>
        /// <param name="templatePath">Chemin du fichier pdf modèle</param>
        /// <param name="templatePathNew">Chemin du fichier pdf à générer</param>
        /// <param name="variablesFormulaire">Variables du formulaire</param>
        /// <param name="docaact">Docaact/Formalité de référence</param>
        public static void Write(string templatePath, string templatePathNew, VariablesFormulaire variablesFormulaire, ZalsaRen.WinNotaires.Business.DocaAct docaact)
        {
            // Same path guard as the other forms: an empty path throws before the template is
            // read.
            if (string.IsNullOrEmpty(templatePath) || string.IsNullOrEmpty(templatePathNew)) { throw new ApplicationException("Aucun formulaire à rédiger."); }

            var pdfReader = new PdfReader(templatePath);
            pdfReader.RemoveUsageRights();

            // The stamper is opened in append mode at the template's version, and any existing
            // output file is overwritten.
            var pdfStamper = new PdfStamper(pdfReader, new FileStream(templatePathNew, FileMode.Create), '\0', true);
            AcroFields fields = pdfStamper.AcroFields;

            // Donateurs et donataires.
            WriteDonateurs(fields, variablesFormulaire.GetVariableSelectionnee<Client>(TypeVariableFormulaire.Donateurs).ToList());
            // Donors are written before donees, but the two fill disjoint fields, so neither
            // depends on the other.
            WriteDonataires(fields, variablesFormulaire.GetVariableSelectionnee<Client>(TypeVariableFormulaire.Donataires).ToList());

            pdfStamper.FormFlattening = false;
            pdfStamper.Close();
            pdfReader.Close();
        }

        /// <summary>
        /// Écriture des champs "génériques" du formulaire.
        /// </summary>
        /// <param name="fields">Champs du formulaire</param>
        /// <param name="dossier">Dossier à traiter</param>
        private static void WriteElementsGeneriques(AcroFields fields, Dossier dossier)
        {
            // Informations.
            string str;

            // Rédigé le
            DateTime day = DateTime.Now;
            // The date is built as day/month/year with padding. For example, day 5 and month 3
            // give "05/03/" followed by the four-digit year.
            str = string.Format("{0:00}", day.Day) + "/" + string.Format("{0:00}", day.Month) + "/" + string.Format("{0:0000}", day.Year);
            fields.SetField(aujourdhui, str);
        }

        /// <summary>
        /// Écriture des champs des donateurs.
        /// L'écriture s'arrête dès que le donateur pp est atteint.
        /// </summary>
        /// <param name="fields">Champs du formulaire</param>
        /// <param name="donateurs">Liste de variables de donateurs</param>
        private static void WriteDonateurs(AcroFields fields, IEnumerable<Client> donateurs)
        {
            // Compteur PP
            int i = 0;

            string str = "";

            // Pour chaque donateur.
            foreach (var donateur in donateurs)
            {
                // Only the first donor is written. The loop breaks once the counter reaches 1.
                if (i >= 1) { break; }

                // On renseigne les valeurs des champs correspondant en PP pour le donateur.
                // Qualité.
                fields.SetField(donateurQualite, (donateur.IsHomme ? "2" : "1"));
                // Nom.
                fields.SetField(donateurNom, donateur.NomAvecParticule);
                // Prenom.
                str = donateur.Prenom;
                // Second first names are appended after a space only when they are present, so a
                // single first name is written alone.
                if (!string.IsNullOrEmpty(donateur.Prenoms2))
                {
                    str += (" " + donateur.Prenoms2);
                }
                fields.SetField(donateurPrenoms, str);
                // Date Naissance.
                if (donateur.DateNaissance != DateTime.MinValue) { fields.SetField(donateurDateNaissance, donateur.DateNaissance.ToString("dd'/'MM'/'yyyy")); }
                // Pays Naissance.
                if (!string.IsNullOrEmpty(donateur.PaysNaissance) && !string.Equals(donateur.PaysNaissance, "france", StringComparison.InvariantCultureIgnoreCase)) fields.SetField(donateurPaysNaissance, donateur.PaysNaissance);
                // Lieu Naissance.
                fields.SetField(donateurLieuNaissance, donateur.LieuNaissance);
                // Code Postal Naissance.
                if (donateur.CodePostalNaissance != null)
                {
                    // The department is taken as the first two characters of the birth postal
                    // code, so "75012" gives "75". A code of two characters or fewer leaves the
                    // department field empty.
                    str = donateur.CodePostalNaissance.ToString().Trim();
                    if (str.Length > 2)
                    { fields.SetField(donateurDepartementNaissance, str.Substring(0, 2)); }
                }

                // A married name is written only for a woman whose spouse exists and whose
                // matrimonial record says Mariage (not PACS). It uses the spouse's bare Nom.
                if (!donateur.IsHomme)
                {
                    // Nom marital.
                    if (donateur.Conjoint != null)
                    {
                        if (donateur.FicheSituationMatrimoniale != null && donateur.FicheSituationMatrimoniale.Situation == TypeEvenementEtatCivil.Mariage)
                        { fields.SetField(donateurNomMarital, donateur.Conjoint.Nom); }
                    }
                }

                // Adresse.
                fields.SetField(donateurAdresse, donateur.Adresse1);
                // Code Postal.
                if (donateur.CodePostal != null) { fields.SetField(donateurCP, donateur.CodePostal.ToString()); }
                // Ville.
                fields.SetField(donateurVille, donateur.Ville);
                
                // E-Mail.
                fields.SetField(donateurEMail, donateur.Telex);
                // Téléphone.
                fields.SetField(donateurTel, donateur.TelephoneDomicile);

                // Régime matrimonial.
                if (donateur.Conjoint != null)
                {
                    // The regime is written only for Mariage, unlike form 2672, which also accepts
                    // PACS through IsMariageOuPacs.
                    if (donateur.FicheSituationMatrimoniale != null && donateur.FicheSituationMatrimoniale.Situation == TypeEvenementEtatCivil.Mariage)
                    { fields.SetField(donateurRegimeMat, donateur.FicheSituationMatrimoniale.RegimeMatrimonialString); }
                }

                // After this increment the next iteration breaks, so any later donors are ignored.
                i++;
            }
        }

        /// <summary>
        /// Écriture des champs des donataires.
        /// L'écriture s'arrête dès que le donataire pp est atteint.
        /// </summary>
        /// <param name="fields">Champs du formulaire</param>
        /// <param name="donataires">Liste de variables de donataires</param>
        private static void WriteDonataires(AcroFields fields, IEnumerable<Client> donataires)
        {
            // Compteur PP
            int i = 0;

            string str = "";

            // Pour chaque donataire.
            foreach (var donataire in donataires)
            {
                // Only the first donee is written, as with donors.
                if (i >= 1) { break; }

                // On renseigne les valeurs des champs correspondant en PP pour le donataire.
                // Qualité.
                fields.SetField(donataireQualite, (donataire.IsHomme ? "2" : "1"));
                // Nom.
                fields.SetField(donataireNom, donataire.NomAvecParticule);
                // Prenom.
                str = donataire.Prenom;
                if (!string.IsNullOrEmpty(donataire.Prenoms2))
                {
                    str += (" " + donataire.Prenoms2);
                }
                fields.SetField(donatairePrenoms, str);
                // Date Naissance.
                if (donataire.DateNaissance != DateTime.MinValue) { fields.SetField(donataireDateNaissance, donataire.DateNaissance.ToString("dd'/'MM'/'yyyy")); }
                // Pays Naissance.
                if (!string.IsNullOrEmpty(donataire.PaysNaissance) && !string.Equals(donataire.PaysNaissance, "france", StringComparison.InvariantCultureIgnoreCase)) fields.SetField(donatairePaysNaissance, donataire.PaysNaissance);
                // Lieu Naissance.
                fields.SetField(donataireLieuNaissance, donataire.LieuNaissance);
                // Code Postal Naissance.
                if (donataire.CodePostalNaissance != null)
                {
                    str = donataire.CodePostalNaissance.ToString().Trim();
                    if (str.Length > 2)
                    { fields.SetField(donataireDepartementNaissance, str.Substring(0, 2)); }
                }

                // The married-name rule is the same as for donors: a woman whose spouse exists and
                // whose record says Mariage.
                if (!donataire.IsHomme)
                {
                    // Nom marital.
                    if (donataire.Conjoint != null)
                    {
                        if (donataire.FicheSituationMatrimoniale != null && donataire.FicheSituationMatrimoniale.Situation == TypeEvenementEtatCivil.Mariage)
                        { fields.SetField(donataireNomMarital, donataire.Conjoint.Nom); }
                    }
                }

                // Adresse.
                fields.SetField(donataireAdresse, donataire.Adresse1);
                // Code Postal.
                if (donataire.CodePostal != null) { fields.SetField(donataireCP, donataire.CodePostal.ToString()); }
                // Ville.
                fields.SetField(donataireVille, donataire.Ville);
                // E-Mail.
                fields.SetField(donataireEMail, donataire.Telex);
                // Téléphone.
                fields.SetField(donataireTel, donataire.TelephoneDomicile);

                // Reaching 1 here makes the next iteration break.
                i++;
            }
        }
    }

    /// <summary>
    /// Structure du formulaire DCU cerfa en charge de rédiger les données.
    /// </summary>
    public static class FormulaireDCU
    {
        // Éléments génériques
        private const string etudeAdresse = "Page1.adret";
        /// <summary>
        /// The field names carry a page prefix. The office town is written to both Page1.Ville and
        /// Page2.Ville.
        /// </summary>
        private const string etudeCodePostal = "Page1.codpo";
        private const string etudeTelephone = "Page1.teles";
        private const string etudeVille1 = "Page1.Ville";
        private const string etudeVille2 = "Page2.Ville";
        private const string aujourdhui = "Page2.DateJ";
        private const string notaireNom = "Page1.nomno";
        private const string notaireType = "Page1.SCPNO";
        private const string etudeMail1 = "Page1.MAIL1";
        private const string etudeMail2 = "Page1.MAIL2";
        private const string etudeSiret = "Page1.SIRET";
        private const string dossierTitre = "Page1.DOSTI";
        private const string dossierReference = "Page1.DOSRF";
        private const string dossierClerc = "Page1.DOSCL";

        // Cadastre
        private const int cadastreMax = 17;
        /// <summary>
        /// Cadastre field names are built by appending a two-digit counter, from "num01" up to
        /// "num17", so cadastreMax must match the template's row count.
        /// </summary>
        private const string cadastreNumero = "num";
        private const string cadastreSection = "sec";
        private const string cadastrePrefixe = "pre";
        private const string cadastreSurface = "sur";

        // Biens (le formulaire cerfa ne gère qu'un bien mais il est obligatoirement en pj ou mentionné)
        private const int bienMax = 1;
        /// <summary>
        /// Only one property is written, because bienMax is 1.
        /// </summary>
        private const string bienNumero = "Page1.ANVOI";
        private const string bienVoie = "Page1.AVOIE";
        private const string bienVille = "Page1.VILBE";
        private const string bienCodePostal = "Page1.CPBIE";

        /// <summary>
        /// Rédaction du formulaire en PDF.
        /// </summary>
        /// <param name="templatePath">Chemin du fichier pdf modèle</param>
        /// <param name="templatePathNew">Chemin du fichier pdf à générer</param>
        /// <param name="variablesFormulaire">Variables du formulaire</param>
        /// <param name="docaact">Docaact/Formalité de référence</param>
        public static void Write(string templatePath, string templatePathNew, VariablesFormulaire variablesFormulaire, ZalsaRen.WinNotaires.Business.DocaAct docaact)
        {
            // Both paths must be non-empty, or an ApplicationException is thrown.
            if (string.IsNullOrEmpty(templatePath) || string.IsNullOrEmpty(templatePathNew)) { throw new ApplicationException("Aucun formulaire à rédiger."); }

            var pdfReader = new PdfReader(templatePath);
            pdfReader.RemoveUsageRights();

            // The stamper appends to the template's PDF version, and the output file is created or
            // overwritten.
            var pdfStamper = new PdfStamper(pdfReader, new FileStream(templatePathNew, FileMode.Create), '\0', true);
            AcroFields fields = pdfStamper.AcroFields;

            // Éléments génériques.
            WriteElementsGeneriques(fields, variablesFormulaire.Dossier);

            // Biens.
            WriteBiens(fields, variablesFormulaire.GetVariableSelectionnee<IPervalObject>(TypeVariableFormulaire.Biens).OfType<Bien>());

            // Fields remain editable. The stamper is closed before the reader.
            pdfStamper.FormFlattening = false;
            pdfStamper.Close();
            pdfReader.Close();
        }

        /// <summary>
        /// Écriture des champs "génériques" du formulaire.
        /// </summary>
        /// <param name="fields">Champs du formulaire</param>
        /// <param name="dossier">Dossier à traiter</param>
        private static void WriteElementsGeneriques(AcroFields fields, Dossier dossier)
        {
            // Informations.
            string str = "";
            // Without a file (dossier), the title, reference and clerk fields stay empty, but the
            // office fields below are still written.
            if (dossier != null)
            {
                str = "Dossier : " + dossier.Nom;
                fields.SetField(dossierTitre, str);

                // The reference and clerk lines are written only when they are non-empty, each
                // with its own label prefix.
                if (!string.IsNullOrEmpty(dossier.Reference))
                {
                    str = "Réf : " + dossier.Reference;
                    fields.SetField(dossierReference, str);
                }

                if (!string.IsNullOrEmpty(dossier.Clerc))
                {
                    str = "Clerc : " + dossier.Clerc;
                    fields.SetField(dossierClerc, str);
                }
            }

            // Infos de l'étude.
            fields.SetField(etudeVille1, Parametres.VilleEtude);
            // The office data comes from the shared Parametres settings rather than from the file.
            fields.SetField(etudeVille2, Parametres.VilleEtude);
            fields.SetField(etudeAdresse, Parametres.AdresseEtude);
            fields.SetField(etudeCodePostal, Parametres.CodePostalEtude);
            fields.SetField(notaireNom, Parametres.NomEtudePourTeleacte);
            fields.SetField(etudeSiret, Parametres.SiretEtude);
            // "SCP", "SEL" and "SELARL" are copied as they are. "NOT" and every other value,
            // including empty, become "Notaire".
            switch (Parametres.TypeEtudePourTeleacte)
            {
                case "SCP": str = "SCP"; break;
                case "SEL": str = "SEL"; break;
                case "SELARL": str = "SELARL"; break;
                case "NOT": str = "Notaire"; break;
                default: str = "Notaire"; break;
            }
            fields.SetField(notaireType, str);
            str = Parametres.TelephoneEtude;
            // Spaces and dots are removed, so "01 23.45" becomes "012345". An empty result leaves
            // the field untouched.
            str = str.Replace(" ", "");
            str = str.Replace(".", "");
            if (!string.IsNullOrEmpty(str)) fields.SetField(etudeTelephone, str);

            // Infos de l'email.
            if (!string.IsNullOrEmpty(Parametres.Mel))
            {
                int index1 = Parametres.Mel.IndexOf("@");
                int len = Parametres.Mel.Length;
                if (index1 > 0)
                {
                    str = Parametres.Mel.Substring(0, index1);
                    fields.SetField(etudeMail1, str);

                    if (index1 < len)
                    {
                        str = Parametres.Mel.Substring(index1 + 1, len - index1 - 1);
                        fields.SetField(etudeMail2, str);
                    }
                }
            }

            // Rédigé le
            DateTime day = DateTime.Now;
            // The same padded day/month/year format as form 2734 is written into Page2.DateJ.
            str = string.Format("{0:00}", day.Day) + "/" + string.Format("{0:00}", day.Month) + "/" + string.Format("{0:0000}", day.Year);
            fields.SetField(aujourdhui, str);
        }

        /// <summary>
        /// Écriture des champs des biens.
        /// L'écriture s'arrête dès 1 bien.
        /// </summary>
        /// <param name="fields">Champs du formulaire</param>
        /// <param name="biens">Liste de variables de biens</param>
        private static void WriteBiens(AcroFields fields, IEnumerable<Bien> biens)
        {
            // Pour la recherche des adresses
            string str = "";

            // Pour additionner la superficie des cadastres du bien.
            long totalSurface = 0;

            // Pour le nombre de cadastre dans le bien.
            int cptCadastre = 0;

            // Pour mettre la superficie des cadastres dans le bon champ.
            long cadSurface = 0;

            // Pour le nombre de biens dans les bien.
            int cptBien = 0;

            // Petite chaine de calcul en tout genre.
            string sTemp = "";

            // Pour chaque bien.
            foreach (var bien in biens)
            {
                // bienMax is 1, so only the first property is written and every later one stops
                // the loop.
                if (cptBien >= bienMax) { break; }

                cptBien++;

                var adrs = bien.Adresses;
                // Structured addresses are preferred. If the property has none, its flat Adresse,
                // Ville and CodePostal fields are used instead.
                if (adrs != null && adrs.Count > 0)
                {
                    // The main address supplies the number with its extension, for example "12"
                    // and "bis" giving "12 bis". An empty number leaves the field untouched.
                    var adr = adrs.GetAdressePrincipale();
                    // n°
                    str = adr.VoieNumero;
                    if (!string.IsNullOrEmpty(adr.VoieExtension)) str += " " + adr.VoieExtension;
                    if (!string.IsNullOrEmpty(str)) { fields.SetField(bienNumero, str); }
                    // Voie
                    str = string.Format("{0} {1} {2} {3}", adr.VoieType, adr.VoieNom, adr.Ligne1, adr.Ligne2);
                    fields.SetField(bienVoie, str);
                    // Ville
                    fields.SetField(bienVille, adr.LibelleCommune);
                    // Code postal
                    fields.SetField(bienCodePostal, adr.CodePostal);
                }
                else
                {
                    // Voie
                    fields.SetField(bienVoie, bien.Adresse);
                    // Ville
                    fields.SetField(bienVille, bien.Ville);
                    // Code postal
                    fields.SetField(bienCodePostal, bien.CodePostal);
                }

                // CADASTRE.
                foreach (var cad in bien.Cadastres.OrderBy(o => o.Numero))
                {
                    // cptCadastre counts across all properties and is capped at 17 to match the
                    // template's numbered rows.
                    if (cptCadastre >= cadastreMax) { break; }

                    // Nombre de cadastres.
                    cptCadastre++;

                    // Suffixe champ.
                    sTemp = string.Format("{0:00}", cptCadastre);

                    // The parcels are taken sorted by Numero. The first parcel fills num01, pre01,
                    // sec01 and sur01, the second fills the 02 fields, and so on.
                    fields.SetField(cadastreNumero + sTemp, cad.Numero);
                    fields.SetField(cadastrePrefixe + sTemp, cad.Prefixe);
                    fields.SetField(cadastreSection + sTemp, cad.Section);
                    // The surface is converted to centiares: 1 ha, 2 a and 3 ca give 3 + 200 +
                    // 10000 = 10203.
                    cadSurface = (long)(cad.Centiares + (cad.Ares * 100) + (cad.Hectares * 10000));
                    fields.SetField(cadastreSurface + sTemp, cadSurface.ToString());
                    // totalSurface adds up the surfaces of every parcel written, across the loop.
                    totalSurface += cadSurface;
                }
                // When the total is positive, it is written into sur01, the field the first
                // parcel's surface already took, so sur01 ends up holding the sum of all written
                // parcels.
                if (totalSurface > 0)
                {
                    fields.SetField("sur01", totalSurface.ToString());
                }
            }
        }
    }
}

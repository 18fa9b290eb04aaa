/*
 * Fills a pre-contract questionnaire PDF form from the selected dossier data and saves it as a new
 * file. Write opens the template, removes usage rights and stamps in append mode. It then calls
 * four writers in turn: dossier, office and date details; the first Bien's address; the first
 * seller's address; and the first buyer's name. Each writer sets its own fields, so their order
 * does not change the result. The bienMax cap of one limits properties, sellers and buyers alike,
 * and the form is left unflattened.
 */
namespace Ralbenex.WinNotaires.Business.Formulaire
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ZalsaRen.WinNotaires.Business;
    using iTextSharp.text.pdf;
    using ZalsaRen.WinNotaires.Business.Perval;
    using ZalsaRen.WinNotaires.Common;

    public static class QuestionnaireAvantContrat
    {
        #region Constants

        /// <summary>
        /// biens max sur le formulaire
        /// </summary>
        private const int bienMax = 1;

        /// <summary>
        /// EtudeNomAdress : Etude => nom et adresse
        /// </summary>
        private const string etudeNomAdresse = "P2.demandeur";

        /// <summary>
        /// Page2.DatdeDemand : Date du jour
        /// </summary>
        private const string aujourdhui = "p2.dtdemande";

        /// <summary>
        /// Dossier.Reference
        /// </summary>
        private const string dossierReference = "P2.Ref";

        /// <summary>
        /// Dossier.NumeroDossier
        /// </summary>
        private const string dossierNumero = "P2.DosNum";

        /// <summary>
        /// Dossier.Clerc
        /// </summary>
        private const string dossierClerc = "P2.Clerc";

        /// <summary>
        /// Page2.Immeuble : Biens => adresse
        /// </summary>
        private const string bienAdresse = "P2.immeuble";

        /// <summary>
        /// Page2.Vendeur : Vendeurs => adresse
        /// </summary>
        private const string vendeurAdresse = "P2.proprietaire";

        /// <summary>
        /// Page2.NombreAcquereur : Acquereurs => nom et prénom
        /// </summary>
        private const string acquereurNomPrenom = "P2.Acquereur.np";

        /// <summary>
        /// Page2.NombreAcquereur : Acquereurs => nom et prénom des conjoints(s)
        /// </summary>
        private const string acquereurNomConjoint = "P2.Acquereur.cnj";

        #endregion Constants

        #region Methods

        public static void Write(string templatePath, string templatePathNew, VariablesFormulaire variablesFormulaire, DocaAct docaact)
        {
            // Both paths must be non-empty; otherwise nothing is opened or created.
            if (string.IsNullOrEmpty(templatePath) || string.IsNullOrEmpty(templatePathNew)) throw new ApplicationException("Aucun formulaire à rédiger.");
            PdfReader reader = new PdfReader(templatePath);
            reader.RemoveUsageRights();
            // FileMode.Create replaces any existing output; '\0' keeps the template's PDF version
            // and true writes the changes as an incremental update appended to the original.
            PdfStamper stamper = new PdfStamper(reader, new System.IO.FileStream(templatePathNew, System.IO.FileMode.Create), '\0', true);
            // avoid the message "Reader.RemoveUsageRights is only allowed before PdfStamper.GetOverContent"

            AcroFields fields = stamper.AcroFields;

            // generic
            WriteElementsGeneriques(fields, variablesFormulaire.Dossier);

            // biens
            WriteBiens(fields, variablesFormulaire.GetVariableSelectionnee<IPervalObject>(TypeVariableFormulaire.Biens).OfType<Bien>());

            // vendeurs
            WriteVendeurs(fields, variablesFormulaire.GetVariableSelectionnee<Client>(TypeVariableFormulaire.Vendeurs).ToList());

            // acquereurs
            WriteAcquereurs(fields, variablesFormulaire.GetVariableSelectionnee<Client>(TypeVariableFormulaire.Acquereurs).ToList());

            // save
            stamper.FormFlattening = false;
            // Closing the stamper writes the filled form; the reader is closed afterwards because
            // the stamper still reads from it.
            stamper.Close();
            reader.Close();
        }

        /// <summary>
        /// Écrit les éléments du dossier, de l'étude et la date du jour
        /// </summary>
        /// <param name="fields">Between PDF's fields</param>
        /// <param name="dossier">Current dossier</param>
        private static void WriteElementsGeneriques(AcroFields fields, Dossier dossier)
        {
            string s = "";

            // Without a dossier, the reference, clerk and number fields stay as in the template,
            // but the office and date fields below are still written.
            if (dossier != null)
            {
                if (!string.IsNullOrEmpty(dossier.Reference)) fields.SetField(dossierReference, dossier.Reference);
                // The clerk code is passed with 80 to Utilisateur.GetNomUtilisateur, and that
                // result, not the raw code, fills the field.
                if (!string.IsNullOrEmpty(dossier.Clerc)) fields.SetField(dossierClerc, Utilisateur.GetNomUtilisateur(dossier.Clerc, 80));
                fields.SetField(dossierNumero, dossier.Num.ToString());
            }
            // The office line starts with the name, then appends address, postal code and town,
            // each only when non-empty and preceded by one space.
            s = Parametres.NomEtudePourTeleacte;
            if (!string.IsNullOrEmpty(Parametres.AdresseEtude)) s += " " + Parametres.AdresseEtude;
            if (!string.IsNullOrEmpty(Parametres.CodePostalEtude)) s += " " + Parametres.CodePostalEtude;
            if (!string.IsNullOrEmpty(Parametres.VilleEtude)) s += " " + Parametres.VilleEtude;
            fields.SetField(etudeNomAdresse, s);

            DateTime now = DateTime.Now;
            // Day and month are padded to two digits and the year to four, so day 7 of month 3
            // gives "07/03/" followed by the four-digit year.
            s = string.Format("{0:00}", now.Day) + "/" + string.Format("{0:00}", now.Month) + "/" + string.Format("{0:0000}", now.Year);
            fields.SetField(aujourdhui, s);
        }

        private static void WriteBiens(AcroFields fields, System.Collections.Generic.IEnumerable<Bien> biens)
        {
            string s = "";
            int i = 0;
            foreach (Bien bien in biens)
            {
                // With bienMax 1 the first Bien sets i to 1 and is written; the second sets it to
                // 2 and ends the loop.
                if (++i > bienMax) break;

                AdresseCollection adrs = bien.Adresses;
                // A Bien with at least one address uses the label of its principal address;
                // otherwise its own Adresse, CodePostal and Ville are joined.
                if (adrs != null && adrs.Count > 0)
                {
                    Adresse adr = adrs.GetAdressePrincipale();
                    s = adr.GetAdresseLibelle();
                }
                else
                {
                    s = bien.Adresse;
                    // Postal code and town are appended with one space each only when non-empty,
                    // so Adresse A with postal code 75001 and no town gives "A 75001".
                    if (!string.IsNullOrEmpty(bien.CodePostal)) s += " " + bien.CodePostal;
                    if (!string.IsNullOrEmpty(bien.Ville)) s += " " + bien.Ville;
                }
                fields.SetField(bienAdresse, s);
            }
        }

        private static void WriteVendeurs(AcroFields fields, IEnumerable<Client> vendeurs)
        {
            int i = 0;
            string s = "";
            foreach (Client vendeur in vendeurs)
            {
                // The cap named for Biens also limits sellers, so only the first seller's address
                // reaches the form.
                if (++i > bienMax) break;

                s = vendeur.Adresse1;
                if(!string.IsNullOrEmpty(vendeur.Adresse2)) s += " " + vendeur.Adresse2;
                // An empty country or "france" in any letter case puts postal code then town. Any
                // other country puts the town, then the country in parentheses: town T and country
                // P append " T (P)".
                if (string.IsNullOrEmpty(vendeur.Pays) || string.Equals(vendeur.Pays, "france", StringComparison.InvariantCultureIgnoreCase))
                {
                    if (!string.IsNullOrEmpty(vendeur.CodePostal)) s += " " + vendeur.CodePostal;
                    if (!string.IsNullOrEmpty(vendeur.Ville)) s += " " + vendeur.Ville;
                }
                else
                {
                    if (!string.IsNullOrEmpty(vendeur.Ville)) s += " " + vendeur.Ville;
                    if (!string.IsNullOrEmpty(vendeur.Pays)) s += " (" + vendeur.Pays + ")";
                }

                fields.SetField(vendeurAdresse, s);
            }
        }

        private static void WriteAcquereurs(AcroFields fields, IEnumerable<Client> acquereurs)
        {
            int i = 0;
            string s = "";
            foreach (Client acquereur in acquereurs)
            {
                // Only the first buyer is written, under the same cap of one.
                if (++i > bienMax) break;

                if (acquereur.Type == TypeClientWinnot.PersonnePhysique) // personne physique
                {
                    s = acquereur.NomComplet; // nom et prénom
                    fields.SetField(acquereurNomPrenom, s);
                    // conjoint
                    if (acquereur.Conjoint != null)
                    {
                        // The spouse's name is written only when a Conjoint exists and the
                        // matrimonial record reports marriage or PACS; otherwise the spouse field
                        // keeps its template value.
                        if (acquereur.FicheSituationMatrimoniale != null && acquereur.FicheSituationMatrimoniale.IsMariageOuPacs)
                        {
                            fields.SetField(acquereurNomConjoint, ((Client)acquereur.Conjoint).NomComplet); // nom et prénom conjoint
                        }
                    }
                }
                else if (acquereur.Type == TypeClientWinnot.PersonneMorale) // personne morale
                {
                    s = acquereur.NomComplet; // raison sociale
                    fields.SetField(acquereurNomPrenom, s);
                }
            }
        }

        #endregion Methods
    }
}

/*
 * Fills the property-address fields of a PDF form template and saves the result as a new file.
 * Write opens the template, strips its usage rights, opens a stamper in append mode, then passes
 * the form's fields and the selected Bien objects to WriteBiens. WriteBiens writes street, town
 * and postal code for the first Bien only. Flattening is turned off before closing, so the fields
 * stay editable.
 */
namespace Ralbenex.WinNotaires.Business.Formulaire
{
    using iTextSharp.text.pdf;
    using ZalsaRen.WinNotaires.Business;
    using ZalsaRen.WinNotaires.Business.Perval;
    using System;
    using System.Linq;

    public static class FormulaireIAL
    {
        #region Constants

        /// <summary>
        /// Page2.DateJ : Date du jour
        /// </summary>
        private const string aujourdhui = "Page2.DateJ";

        /// <summary>
        /// biens max sur le formulaire
        /// </summary>
        private const int bienMax = 1;

        /// <summary>
        /// Page2.voie_immeuble : Biens => voie et numero
        /// </summary>
        private const string bienVoie = "voie_immeuble";

        /// <summary>
        /// Page2.commune : Biens => commune
        /// </summary>
        private const string bienVille = "commune";

        /// <summary>
        /// Page2.code_commune : Biens => code postal
        /// </summary>
        private const string bienCodePostal = "code_commune";

        #endregion Constants

        #region Methods

        public static void Write(string templatePath, string templatePathNew, VariablesFormulaire variablesFormulaire, DocaAct docaact)
        {
            // Both paths are required; a null or empty one stops the call before any file is
            // opened or created.
            if (string.IsNullOrEmpty(templatePath) || string.IsNullOrEmpty(templatePathNew)) throw new ApplicationException("Aucun formulaire à rédiger.");
           PdfReader reader = new PdfReader(templatePath);
            // Runs on the reader before the stamper is created, the order iTextSharp accepts for
            // removing usage rights.
            reader.RemoveUsageRights();
            // FileMode.Create replaces any existing output file; '\0' keeps the template's PDF
            // version and true makes the stamper append its changes as an incremental update.
            PdfStamper stamper = new PdfStamper(reader, new System.IO.FileStream(templatePathNew, System.IO.FileMode.Create), '\0', true);
            // avoid the message "Reader.RemoveUsageRights is only allowed before PdfStamper.GetOverContent"

            AcroFields fields = stamper.AcroFields;

            // biens
            WriteBiens(fields, variablesFormulaire.GetVariableSelectionnee<IPervalObject>(TypeVariableFormulaire.Biens).OfType<Bien>());

            // save
            stamper.FormFlattening = false;
            // Closing the stamper writes the filled PDF to the output stream; the reader is closed
            // only afterwards because the stamper reads from it.
            stamper.Close();
            reader.Close();
        }

        private static void WriteElementsGeneriques(AcroFields fields, Dossier dossier)
        {
            string s;

            DateTime now = DateTime.Now;
            s = string.Format("{0:00}", now.Day) + "/" + string.Format("{0:00}", now.Month) + "/" + string.Format("{0:0000}", now.Year);
            fields.SetField(aujourdhui, s);


        }

        private static void WriteBiens(AcroFields fields, System.Collections.Generic.IEnumerable<Bien> biens)
        {
            string s = "";
            int i = 0;
            foreach (Bien bien in biens)
            {
                // Pre-increment enforces the cap: with bienMax 1 the first Bien gives i = 1 and is
                // written, the second gives i = 2 and ends the loop, so the form's single set of
                // fields is never overwritten.
                if (++i > bienMax) break;

                AdresseCollection adrs = bien.Adresses;
                if (adrs != null && adrs.Count > 0)
                {
                    // When the Bien has at least one address, its principal address supplies all
                    // three fields.
                    Adresse adr = adrs.GetAdressePrincipale();

                    // voie
                    s = "";
                    if (!string.IsNullOrEmpty(adr.VoieNumero)) s += " " + adr.VoieNumero;
                    if (!string.IsNullOrEmpty(adr.VoieExtension)) s += " " + adr.VoieExtension;
                    // Every part is preceded by a space even when empty. For example, number 12,
                    // no extension, type rue, name N and blank lines give " 12 rue N  ", with one
                    // leading space and two trailing ones.
                    s += string.Format(" {0} {1} {2} {3}", adr.VoieType, adr.VoieNom, adr.Ligne1, adr.Ligne2);
                    fields.SetField(bienVoie, s);
                    // ville
                    fields.SetField(bienVille, adr.LibelleCommune);
                    // code postal
                    fields.SetField(bienCodePostal, adr.CodePostal);
                }
                else
                {
                    // voie (ne pas écrire dans codepostal car famille théroiquement unique et n'est pas une famille adresse ==> trop de risque d'écrasement)
                    fields.SetField(bienVoie, bien.Adresse);
                    // ville
                    fields.SetField(bienVille, bien.Ville);
                    // code postal
                    fields.SetField(bienCodePostal, bien.CodePostal);
                }
            }
        }

        #endregion Methods
    }
}

/*
 * Fills a PDF form template with data from the file (dossier) linked to a document and from the
 * first selected property, then writes the result to a new file. Write opens the template, stamps
 * the file reference, the office name and address, and today's date. It then passes the form
 * fields to WriteBien, which builds the property's commune and a single text combining its
 * address, cadastral parcels and surface. The fields stay editable in the output.
 */
using System;
using System.Linq;
using iTextSharp.text.pdf;
using ZalsaRen.Common.Geographie;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Business.Formulaire
{
    public static class FormulaireDruMairieLoiret
    {
        /// <summary>
        /// AcroForm field names that must exist in the template; SetField on a name the template
        /// lacks sets nothing.
        /// </summary>
        private const string CommuneBien = "CommuneBien";
        private const string AdresseBien = "AdresseBien";
        private const string RefDossier = "RefDossier";
        private const string NomEtude = "NomEtude";
        private const string AdresseEtude = "AdresseEtude";
        private const string RefCadastrales = "RefCadastrales";
        private const string DateDemande = "DateDemande";

        public static void Write(string templatePath, string templatePathNew, VariablesFormulaire variablesFormulaire,
                                 DocaAct docaact)
        {
            // Both paths are required: one is read as the template, the other is created or
            // overwritten as the output.
            if (string.IsNullOrEmpty(templatePath) || string.IsNullOrEmpty(templatePathNew))
                throw new ApplicationException("Aucun formulaire à rédiger.");

            var reader = new PdfReader(templatePath);

            // Strips Reader usage rights so the stamped copy does not carry rights that the
            // changes would invalidate.
            reader.RemoveUsageRights();

            // The '\0' version keeps the template's PDF version; append mode writes the changes as
            // an incremental update after the original bytes.
            var stamper = new PdfStamper(reader, new System.IO.FileStream(templatePathNew, System.IO.FileMode.Create), '\0', true);
            var fields = stamper.AcroFields;

            // Ouverture du dossier
            var dossier = Dossier.GetDossier(docaact.DosNum);

            // If no dossier is found for the document's number, the reference field is left as it
            // is in the template.
            if (dossier != null)
            {
                fields.SetField(RefDossier, dossier.Reference);
            }

            // Etude
            fields.SetField(AdresseEtude, string.Format("{0}, {1} {2}",
                                                        Parametres.AdresseEtude,
                                                        Parametres.CodePostalEtude,
                                                        Parametres.VilleEtude));
            fields.SetField(NomEtude, Parametres.NomEtudePourTeleacte);
            // Uses the short date format of the current culture.
            fields.SetField(DateDemande, DateTime.Now.ToShortDateString());

            // Le bien
            var bien = variablesFormulaire.GetVariableSelectionnee<Bien>(TypeVariableFormulaire.Biens).FirstOrDefault();
            WriteBien(fields, bien);

            // Fields are not flattened, so the recipient can still edit them.
            stamper.FormFlattening = false;
            stamper.Close();
            reader.Close();
        }

        private static void WriteBien(AcroFields fields, Bien bien)
        {
            if (bien == null)
                return;

            var currentAddress = string.Empty;

            // Les adresses
            var adresses = bien.Adresses;
            // With addresses, the commune and address text come from the main address.
            if (adresses != null && adresses.Any())
            {
                var adressePrincipale = adresses.GetAdressePrincipale();
                fields.SetField(CommuneBien, adressePrincipale.LibelleCommune);
                currentAddress = adressePrincipale.GetAdresseLibelle();
            }
            // BIEN SIMPLE : AUCUNE ADRESSE DANS WINNOT
            else
            {
                // Fallback text is city first, then address, e.g. "Orléans, 3 rue X".
                fields.SetField(CommuneBien, bien.Ville);
                currentAddress = string.Format("{0}, {1}",
                                               bien.Ville,
                                               bien.Adresse);
            }

            // Les cadastres
            var cadastres = bien.Cadastres;
            if (cadastres != null && cadastres.Any())
            {
                // Parcel text is appended only when cadastres exist; otherwise the surface is
                // omitted too.
                currentAddress += " cadastré ";
                // On regroupe les cadastres par section.
                var cadastresParSection = cadastres.GroupBy(o => o.Section).ToList();
                foreach (var cadastreList in cadastresParSection)
                {
                    // Every group except the first is preceded by a comma. Example: AB parcels 7
                    // and 3, then C parcel 4 give " cadastré section AB n° 3,7, section C n° 4".
                    if (cadastresParSection.IndexOf(cadastreList) != 0)
                    {
                        currentAddress += ", ";
                    }

                    currentAddress += "section " + cadastreList.Key;
                    currentAddress += " n° " + string.Join(",", cadastreList.OrderBy(o => o.Numero).Select(o => o.Numero).ToList());
                }
                
                // The surface includes undivided parcels and is formatted by
                // Cadastre.GetSurfaceForDisplay.
                currentAddress += " pour " + Cadastre.GetSurfaceForDisplay(bien.SurfaceAvecParcellesIndivises);
            }

            // The field receives the address even when no cadastre was appended.
            fields.SetField(RefCadastrales, currentAddress);
        }
    }
}

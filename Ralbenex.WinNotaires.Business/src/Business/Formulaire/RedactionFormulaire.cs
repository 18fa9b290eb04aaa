/*
 * Fills Word form templates for two notarial declarations, a SAFER form and the cerfa 10072*02
 * DIA, using the file, deed, clients, properties and cadastral parcels chosen in a
 * VariablesFormulaire. Each WriteFormulaire first writes the shared office, file and deed fields
 * through Common, then the sellers, buyers and properties. The writers for sellers, buyers and
 * parcels return the entities they placed on the form. WriteAnnexe compares those with the full
 * selection and appends a page of Word tables for whatever did not fit. EndWriting then saves and
 * closes the document, so it must be the last call on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using Microsoft.Office.Interop.Word;
using ZalsaRen.Common.Office;
using ZalsaRen.Common.Adresse;
using ZalsaRen.Common.Text;

using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Business.Perval;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Common.Perval;

namespace Ralbenex.WinNotaires.Business.Formulaire
{
    public static partial class RedactionFormulaire
    {

        /// <summary>
        /// Writers for the SAFER form. WriteFormulaire calls the seller, buyer and parcel iterators
        /// through ToList, which runs them and keeps what they wrote. Those lists let WriteAnnexe
        /// list only the remaining entities. Sellers are written before buyers, the company comes
        /// after the parcels, and EndWriting comes last.
        /// </summary>
        public static class formulairesSAFER
        {
            // Static Methods 
            public static void WriteFormulaire(WordDocument doc, VariablesFormulaire formulaire)
            {
                // on renseigne les informations communes a tous les formulaires
                Common.WriteCommon(doc);

                // on renseigne les information issues du dossier
                Common.WriteCommon(doc, formulaire.Dossier);
                // on ecrit les informations sur l'acte
                Common.WriteCommon(doc, formulaire.Acte);
                // on ecrit les vendeurs
                List<Client> vendeursDansFormulaire = WriteVendeurs(doc, formulaire.GetVariableSelectionnee<Client>(TypeVariableFormulaire.Vendeurs)).ToList();
                // on ecrit les acquéreurs
                List<Client> acquereursDansFormulaire = WriteAcquereurs(doc, formulaire.GetVariableSelectionnee<Client>(TypeVariableFormulaire.Acquereurs)).ToList();
                // on ecrit les biens
                List<Cadastre> cadastresDansFormulaire = WriteBiens(doc, formulaire.GetVariableSelectionnee<IPervalObject>(TypeVariableFormulaire.Biens).OfType<Bien>()).ToList();
                // on ecrit la société
                WriteSociete(doc, formulaire.GetVariableSelectionnee<Client>(TypeVariableFormulaire.Societes));
                // on ecrit l'annexe
                WriteAnnexe(doc, formulaire, acquereursDansFormulaire, vendeursDansFormulaire, cadastresDansFormulaire);

                // fini l'ecriture
                EndWriting(doc);
            }
            /// <summary>
            /// Iterator: nothing is written until the result is enumerated. The caller's ToList
            /// both fills the fields and collects the parcels written, which WriteAnnexe later
            /// excludes from the annex.
            /// </summary>
            private static IEnumerable<Cadastre> WriteBiens(WordDocument doc, IEnumerable<Bien> biens)
            {
                // The template has numbered parcel fields 1 to 6; any parcel past the sixth is
                // left for the annex table.
                int nbCadastresPremierePartie = 6;
                if (biens == null)
                    yield return null;
                // All parcels of every property are flattened into one list, in property order and
                // then in each property's own parcel order, and that order decides which six go on
                // the form.
                List<Cadastre> cadastresSurface = biens.SelectMany(o => o.Cadastres).ToList();
                // Take works on the full list, so with ten parcels the first six are written and
                // yielded here while the last four stay out of the returned list.
                foreach (Cadastre c in cadastresSurface.Take(nbCadastresPremierePartie).ToList())
                {
                    // The field suffix comes from the parcel's position in the full list plus one,
                    // so for distinct parcels it runs from 1 to 6 and matches field names such as
                    // TxtParcDept1.
                    int i = cadastresSurface.IndexOf(c) + 1;

                    doc.SetFieldText("TxtParcDept" + i, c.Departement);
                    doc.SetFieldText("TxtParcCommune" + i, c.LibelleCommune);
                    doc.SetFieldText("TxtParcSection" + i, c.Section);
                    doc.SetFieldText("TxtParcNumParcelle" + i, c.Numero);
                    doc.SetFieldText("TxtParcLieuDit" + i, c.LieuDit);
                    // Hectares, ares and centiares go into three separate fields, each converted
                    // with ToString.
                    doc.SetFieldText("TxtParcHectares" + i, c.Hectares.ToString());
                    doc.SetFieldText("TxtParcAres" + i, c.Ares.ToString());
                    doc.SetFieldText("TxtParcCentiares" + i, c.Centiares.ToString());
                    doc.SetFieldText("TxtParcNature" + i, c.Nature);
                    doc.SetFieldText("TxtParcNumMere" + i, c.NumeroDeCadastrePere.ToString());
                    // Yielding after the fields are set means only parcels actually placed on the
                    // form end up in the caller's list.
                    yield return c;
                }
                // The total is taken over every parcel, including those sent to the annex. The
                // summed Surface is truncated to a whole number and treated as centiares.
                long totalCentiare = (long)cadastresSurface.Sum(o => o.Surface);
                // Splits the centiare total into ha/a/ca. For example, 123456 gives 12 ha (123456
                // / 10000), then (123456 − 120000) / 100 = 34 a, then 123456 − 123400 = 56 ca.
                long totalHa = totalCentiare / 10000;
                long avaloirAres = (totalCentiare - (totalHa * 10000)) / 100;
                long avaloirC = totalCentiare - (totalHa * 10000 + avaloirAres * 100);
                doc.SetFieldText("TxtParcTotHectares", totalHa.ToString());
                doc.SetFieldText("TxtParcTotAres", avaloirAres.ToString());
                doc.SetFieldText("TxtParcTotCentiares", avaloirC.ToString());
            }

            /// <summary>
            /// Iterator that fills the buyer block and yields the buyers placed on it. At most one
            /// natural person and one legal person are written. All others, or every natural person
            /// when there are several, are left for the annex.
            /// </summary>
            private static IEnumerable<Client> WriteAcquereurs(WordDocument doc, IEnumerable<Client> acquereurs)
            {
                // A natural person goes on the form only when exactly one is selected. With two or
                // more, none is yielded, so all of them go to the annex.
                if (acquereurs.Count(o => o.Type == TypeClientWinnot.PersonnePhysique) == 1)
                {
                    Client acquereur = acquereurs.First(o => o.Type == TypeClientWinnot.PersonnePhysique);
                    doc.SetFieldCheck("CaseAcqPp", true);
                    // The title is trimmed and upper-cased before comparison, so " monsieur "
                    // matches. Any other value, including an empty one, ticks the Madame box. A
                    // null Qualite would throw on Trim.
                    if (acquereur.Qualite.Trim().ToUpper().ToString() == "MONSIEUR")
                        doc.SetFieldCheck("CaseAcqPpMonsieur", true);
                    else
                        doc.SetFieldCheck("CaseAcqPpMadame", true);
                    doc.SetFieldText("TxtAcqPpNom", acquereur.NomAvecParticule);
                    // First name and second first names are joined with a single space, which
                    // leaves a trailing space when Prenoms2 is empty.
                    doc.SetFieldText("TxtAcqPpPrenoms", acquereur.Prenom + " " + acquereur.Prenoms2);
                    doc.SetFieldText("TxtAcqPpDateNai", acquereur.DateNaissance.ToShortDateString().ToString());
                    doc.SetFieldText("TxtAcqPpLieuNai", acquereur.LieuNaissance);
                    doc.SetFieldText("TxtAcqPpNationalite", acquereur.NationaliteOuNumeroSIREN);
                    // The address parts are joined with single spaces, so empty parts leave double
                    // spaces in the field.
                    doc.SetFieldText("TxtAcqPpAdr", acquereur.Adresse1 + " " +
                                                     acquereur.Adresse2 + " " +
                                                     acquereur.CodePostal + " " +
                                                     acquereur.Ville);
                    doc.SetFieldText("TxtAcqPpProf", acquereur.Profession);

                    yield return acquereur;
                }
                else if (acquereurs.Count(o => o.Type == TypeClientWinnot.PersonnePhysique) > 1)
                {
                    // With several natural persons, the name field only points to the annex; the
                    // other natural-person fields stay untouched.
                    doc.SetFieldText("TxtAcqPpNom", "Cf. fiche annexe jointe");
                }

                // Independently of the natural-person case, the first legal person is written. Any
                // other legal persons stay out of the result and so appear in the annex.
                if (acquereurs.Any(o => o.Type == TypeClientWinnot.PersonneMorale))
                {
                    Client acquereur = acquereurs.First(o => o.Type == TypeClientWinnot.PersonneMorale);
                    doc.SetFieldCheck("CaseAcqPm", true);
                    // Name and legal form are written only when non-empty, so the template's
                    // defaults are kept otherwise.
                    if (!string.IsNullOrEmpty(acquereur.Nom))
                        doc.SetFieldText("TxtAcqPmDenom", acquereur.Nom);
                    if (!string.IsNullOrEmpty(acquereur.Qualite))
                        doc.SetFieldText("TxtAcqPmFormJur", acquereur.Qualite);
                    // For a legal person, NationaliteOuNumeroSIREN supplies the registration
                    // number rather than a nationality.
                    doc.SetFieldText("TxtAcqPmRCS", acquereur.NationaliteOuNumeroSIREN);

                    doc.SetFieldText("TxtAcqPmAdr", acquereur.Adresse1 + " " +
                                                     acquereur.Adresse2 + " " +
                                                     acquereur.CodePostal + " " +
                                                     acquereur.Ville);
                    yield return acquereur;
                }
            }

            /// <summary>
            /// Mirror of WriteAcquereurs for the seller block, using the TxtVend and CaseVend
            /// fields. It follows the same rules: exactly one natural person or a pointer to the
            /// annex, plus the first legal person.
            /// </summary>
            private static IEnumerable<Client> WriteVendeurs(WordDocument doc, IEnumerable<Client> vendeurs)
            {
                if (vendeurs.Count(o => o.Type == TypeClientWinnot.PersonnePhysique) == 1)
                {
                    Client vendeur = vendeurs.First(o => o.Type == TypeClientWinnot.PersonnePhysique);
                    doc.SetFieldCheck("CaseVendPp", true);
                    if (vendeur.Qualite.Trim().ToUpper().ToString() == "MONSIEUR")
                        doc.SetFieldCheck("CaseVendPpMonsieur", true);
                    else
                        doc.SetFieldCheck("CaseVendPpMadame", true);
                    doc.SetFieldText("TxtVendPpNom", vendeur.NomAvecParticule);
                    doc.SetFieldText("TxtVendPpPrenoms", vendeur.Prenom + " " + vendeur.Prenoms2);
                    doc.SetFieldText("TxtVendPpDateNai", vendeur.DateNaissance.ToShortDateString().ToString());
                    doc.SetFieldText("TxtVendPpLieuNai", vendeur.LieuNaissance);
                    doc.SetFieldText("TxtVendPpNationalite", vendeur.NationaliteOuNumeroSIREN);
                    doc.SetFieldText("TxtVendPpAdr", vendeur.Adresse1 + " " +
                                                     vendeur.Adresse2 + " " +
                                                     vendeur.CodePostal + " " +
                                                     vendeur.Ville);
                    doc.SetFieldText("TxtVendPpProf", vendeur.Profession);

                    yield return vendeur;
                }
                else if (vendeurs.Count(o => o.Type == TypeClientWinnot.PersonnePhysique) > 1)
                {
                    // Two or more natural-person sellers are all left for the annex; only this
                    // pointer text is written on the form.
                    doc.SetFieldText("TxtVendPpNom", "Cf. fiche annexe jointe");
                }
                if (vendeurs.Any(o => o.Type == TypeClientWinnot.PersonneMorale))
                {
                    Client vendeur = vendeurs.First(o => o.Type == TypeClientWinnot.PersonneMorale);
                    doc.SetFieldCheck("CaseVendPm", true);
                    if (!string.IsNullOrEmpty(vendeur.Nom))
                        doc.SetFieldText("TxtVendPmDenom", vendeur.Nom);
                    if (!string.IsNullOrEmpty(vendeur.Qualite))
                        doc.SetFieldText("TxtVendPmFormJur", vendeur.Qualite);
                    doc.SetFieldText("TxtVendPmRCS", vendeur.NationaliteOuNumeroSIREN);

                    doc.SetFieldText("TxtVendPmAdr", vendeur.Adresse1 + " " +
                                                     vendeur.Adresse2 + " " +
                                                     vendeur.CodePostal + " " +
                                                     vendeur.Ville);

                    yield return vendeur;
                }
            }

            /// <summary>
            /// Fills the company block only when exactly one company is selected. A null or empty
            /// selection, or two or more companies, leaves the block blank, and companies are never
            /// carried to the annex.
            /// </summary>
            private static void WriteSociete(WordDocument doc, IEnumerable<Client> societes)
            {
                // SAFER PREVENT ne fonctionne pas avec plusieurs sociétés donc s'il y'en a plusieurs, on écrit rien
                if (societes != null && societes.Count() == 1)
                {
                    Client societe = societes.First();
                    doc.SetFieldText("TxtSteNom", societe.Nom);
                    doc.SetFieldText("TxtSteForme", societe.QualiteForPmChaineLongue);
                    // Windows line breaks in the company purpose are replaced by a vertical tab,
                    // which Word renders as a manual line break inside a field. The
                    // null-conditional leaves a null purpose as null.
                    doc.SetFieldText("TxtSteObjet", societe.Objet?.Replace("\r\n", "\x000B"));
                    doc.SetFieldText("TxtSteAdr", societe.Adresse1 + " " + societe.Adresse2 + " " + societe.CodePostal + " " + societe.Ville);
                    doc.SetFieldText("TxtSteRCS", societe.NationaliteOuNumeroSIREN);
                    // Capital is written with its default ToString formatting, without a currency
                    // or thousands separators.
                    doc.SetFieldText("TxtSteCapital", societe.Capital.ToString());

                }
            }

            /// <summary>
            /// Fonction pour ecrire l'annexe
            /// </summary>
            /// <param name="doc"></param>
            /// <param name="formulaire"></param>
            /// <param name="acquereursDansFormulaire"></param>
            /// <param name="vendeursDansFormulaire"></param>
            /// <param name="cadastresDansFormulaire"></param>
            public static void WriteAnnexe(WordDocument doc, VariablesFormulaire formulaire, List<Client> acquereursDansFormulaire, List<Client> vendeursDansFormulaire, List<Cadastre> cadastresDansFormulaire)
            {
                // comparaison entre la selection initiale et ce qui a été écrit dans le formulaire
                List<Cadastre> cadastres = formulaire.GetVariableSelectionnee<IPervalObject>(TypeVariableFormulaire.Biens).SelectMany(b => b.Cadastres).ToList().Except(cadastresDansFormulaire).ToList();
                // Except removes the entities already on the form using the types' default
                // equality and also drops duplicates. What remains, such as parcels seven and
                // beyond, is exactly what the annex must list. The parcels are taken from every
                // selected object's Cadastres, while the form only used the Bien entries.
                List<Client> acquereurs = formulaire.GetVariableSelectionnee<Client>(TypeVariableFormulaire.Acquereurs).ToList().Except(acquereursDansFormulaire).ToList();
                List<Client> vendeurs = formulaire.GetVariableSelectionnee<Client>(TypeVariableFormulaire.Vendeurs).ToList().Except(vendeursDansFormulaire).ToList();

                // on ecrit l'annexe si nécessaire
                if (vendeurs.Any() || cadastres.Any() || acquereurs.Any())
                {
                    // The page break and title are appended at the end of the document content, so
                    // the annex always follows the form itself.
                    Common.AddPageBreak(doc);
                    // Heading 1 style with 12 points before and 30 after; the four-argument
                    // overload takes spaceBefore then spaceAfter.
                    Common.AddTitle(doc, "ANNEXE AU FORMULAIRE", Common.oHeadingStyle1, 12, 30);

                    // Sellers appear under the heading "Propriétaires". Natural persons and legal
                    // persons get separate tables, and a type that has no entries gets no table.
                    if (vendeurs != null && vendeurs.Any())
                    {
                        Common.AddTitle(doc, "Propriétaires", Common.oHeadingStyle2, 12);
                        var pps = vendeurs.Where(o => o.Type == TypeClientWinnot.PersonnePhysique).ToList();
                        if (pps.Any())
                            Common.WriteAnnexePp(doc, pps , Common.oHeadingStyle3);

                        var pms = vendeurs.Where(o => o.Type == TypeClientWinnot.PersonneMorale).ToList();
                        if (pms.Any())
                            Common.WriteAnnexePm(doc, pms , Common.oHeadingStyle3);

                        Common.AddLineBreak(doc);
                    }
                    // Leftover parcels get their own 13-column table placed between the sellers
                    // and the buyers.
                    if (cadastres != null && cadastres.Any())
                    {
                        WriteAnnexeCadastres(doc, cadastres , Common.oHeadingStyle2);
                        Common.AddLineBreak(doc);
                    }
                    // Buyers come last in the annex and, unlike the earlier sections, are not
                    // followed by a line break.
                    if (acquereurs != null && acquereurs.Any())
                    {
                        Common.AddTitle(doc, "Acquéreurs", Common.oHeadingStyle2, 12);
                        var pps = acquereurs.Where(o => o.Type == TypeClientWinnot.PersonnePhysique).ToList();
                        if (pps.Any())
                            Common.WriteAnnexePp(doc, pps , Common.oHeadingStyle3);

                        var pms = acquereurs.Where(o => o.Type == TypeClientWinnot.PersonneMorale).ToList();
                        if (pms.Any())
                            Common.WriteAnnexePm(doc, pms , Common.oHeadingStyle3);

                    }
                }
            }
            /// <summary>
            /// Builds the SAFER annex parcel table: one header row plus one row per parcel. Header
            /// cells get plain text, while data cells get text form fields, so their values are
            /// stored as field results.
            /// </summary>
            public static void WriteAnnexeCadastres(WordDocument doc, List<Cadastre> cads, Object style)
            {
                // The title is singular or plural by count: one parcel gives "de la parcelle",
                // more give "des parcelles".
                Common.AddTitle(doc, "Références cadastrales " + (cads.Count() == 1 ? "de la" : "des") + " parcelle" + (cads.Count() == 1 ? "" : "s"), style, 12);

                // The table has 13 columns, and the widths below are set one-based, as the Word
                // interop Columns collection requires.
                Table t = Common.SetupTableau(doc, cads.Count + 1, 13);
                t.Columns[1].Width = 25;
                t.Columns[2].Width = 50;
                t.Columns[3].Width = 38;
                t.Columns[4].Width = 45;
                t.Columns[5].Width = 45;
                t.Columns[6].Width = 38;
                t.Columns[7].Width = 50;
                t.Columns[8].Width = 50;
                t.Columns[9].Width = 50;
                t.Columns[10].Width = 55;
                t.Columns[11].Width = 45;
                t.Columns[12].Width = 30;
                t.Columns[13].Width = 30;
                // Rows are one-based, and row 1 is the header. Data row i shows cads[i − 2], so
                // row 2 holds the first parcel.
                for (int i = 1; i <= cads.Count + 1; i++)
                {
                    for (int j = 1; j <= t.Columns.Count; j++)
                    {
                        var rang = t.Cell(i, j).Range;
                        string s = String.Empty;
                        // Header labels use a 6-point font with no right indent so that all 13
                        // labels fit the narrow columns.
                        if (i == 1)
                        {
                            if (j == 1) s = "Dpt";
                            if (j == 2) s = "Commune";
                            if (j == 3) s = "Section";
                            if (j == 4) s = "Numéro";
                            if (j == 5) s = "Lieu-dit";
                            if (j == 6) s = "Surface";
                            if (j == 7) s = "Nat cad";
                            if (j == 8) s = "Nat réélle";
                            if (j == 9) s = "Nat droits";
                            if (j == 10) s = "Occupation";
                            if (j == 11) s = "Zone urb";
                            if (j == 12) s = "Prod bio";
                            if (j == 13) s = "N° mère";
                            rang.Text = s;
                            rang.ParagraphFormat.RightIndent = 0f;
                            rang.Font.Size = 6F;
                        }
                        else
                        {
                            // ElementAtOrDefault returns null past the end of the list, and such a
                            // row is simply left empty.
                            Cadastre c = cads.ElementAtOrDefault(i - 2);
                            if (c != null)
                            {
                                if (j == 1) s = c.Departement;
                                if (j == 2) s = c.LibelleCommune;
                                if (j == 3) s = c.Section;
                                if (j == 4) s = c.Numero;
                                if (j == 5) s = c.LieuDit;
                                // The surface column shows hectares, ares and centiares separated
                                // by spaces; for example, 1, 5 and 20 give "1 5 20".
                                if (j == 6) s = c.Hectares.ToString() + " " + c.Ares.ToString() + " " + c.Centiares.ToString();
                                if (j == 7) s = c.Nature;
                                // Columns 8 to 12 get empty form fields, so these values can be
                                // typed into the document.
                                if (j == 8) s = string.Empty;
                                if (j == 9) s = string.Empty;
                                if (j == 10) s = string.Empty;
                                if (j == 11) s = string.Empty;
                                if (j == 12) s = string.Empty;
                                if (j == 13) s = c.NumeroDeCadastrePere.ToString();
                                // Department and commune are centred; the other columns use the
                                // left-aligned overload.
                                if (j == 1 || j == 2)
                                    Common.AssignFormfieldToCell(doc, rang, s, Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter);
                                else
                                    Common.AssignFormfieldToCell(doc, rang, s);
                            }

                        }
                    }
                }
            }

            /// <summary>
            /// Closes out a SAFER document. Save and Close come after every other step, so no
            /// writer may run once this has been called.
            /// </summary>
            private static void EndWriting(WordDocument doc)
            {
                doc.LoadFormFieldsDefaultValues();
                doc.ProtectWithoutFormFields();
                doc.Save();
                doc.Close();
            }


        }

        /// <summary>
        /// Writers for the DIA cerfa 10072*02. WriteFormulaire writes the common fields, then
        /// buyers, then sellers, then the single property, then the annex and EndWriting. Only the
        /// buyer and seller iterators are materialised; parcels and lots left off the form are
        /// worked out again in WriteAnnexe from the shared nbCadastresPremierePartie and the
        /// two-lot limit.
        /// </summary>
        public static class cerfa_10072_02_DIA
        {
            // Static Methods 
            public static void WriteFormulaire(WordDocument doc, VariablesFormulaire formulaire)
            {
                // on renseigne les informations communes a tous les cerfa_10072_02_DIA
                Common.WriteCommon(doc);

                // on renseigne les information issues du dossier
                Common.WriteCommon(doc, formulaire.Dossier);
                // on ecrit les informations sur l'acte
                Common.WriteCommon(doc, formulaire.Acte);
                // on ecrit les acquereurs
                var acquereursDansFormulaire = WriteAcquereurs(doc, formulaire.GetVariableSelectionnee<Client>(TypeVariableFormulaire.Acquereurs)).ToList();
                // on ecrit les vendeurs
                var vendeursDansFormulaire = WriteVendeurs(doc, formulaire.GetVariableSelectionnee<Client>(TypeVariableFormulaire.Vendeurs)).ToList();
                // on ecrit les biens
                WriteBiens(doc, formulaire.GetVariableSelectionnee<Bien>(TypeVariableFormulaire.Biens).OfType<Bien>());

                // on ecrit l'annexe
                WriteAnnexe(doc, formulaire, acquereursDansFormulaire, vendeursDansFormulaire);
                // fini l'ecriture
                EndWriting(doc);
            }
            /// <summary>
            /// Builds the DIA annex separately for each selected property. Leftover sellers and
            /// buyers are found with Except against the clients written on the form. With no
            /// selected property the loop does not run and no annex is written, even when clients
            /// are left over.
            /// </summary>
            public static void WriteAnnexe(WordDocument doc, VariablesFormulaire formulaire, List<Client> acquereursDansFormulaire, List<Client> vendeursDansFormulaire)
            {
                // Both lists are reassigned for each property inside the loop, so these nulls are
                // only starting values.
                List<Cadastre> cadastres = null;
                List<Lot> lots = null;
                List<Client> acquereurs = formulaire.GetVariableSelectionnee<Client>(TypeVariableFormulaire.Acquereurs).ToList().Except(acquereursDansFormulaire).ToList();
                List<Client> vendeurs = formulaire.GetVariableSelectionnee<Client>(TypeVariableFormulaire.Vendeurs).ToList().Except(vendeursDansFormulaire).ToList();
                // With more than one property, WriteBiens writes nothing on the form, so every
                // parcel and lot of every property belongs in the annex.
                bool multiBiens = false;

                multiBiens = formulaire.GetVariableSelectionnee<Bien>(TypeVariableFormulaire.Biens).OfType<Bien>().Count() > 1;

                // on ecrit l'annexe si nécessaire


                foreach (var bien in formulaire.GetVariableSelectionnee<Bien>(TypeVariableFormulaire.Biens).OfType<Bien>())
                {
                    // With a single property, this skips exactly what WriteCadastres and WriteLots
                    // wrote: the first seven parcels by Numero and the first two lots by
                    // NumDecimal. The sort orders must stay the same as in those methods.
                    if (!multiBiens)
                    {
                        cadastres = bien.Cadastres.OrderBy(o => o.Numero).Skip(nbCadastresPremierePartie).ToList();
                        lots = bien.LotsActifs.OrderBy(o => o.NumDecimal).Skip(2).ToList();
                    }
                    else
                    {
                        cadastres = bien.Cadastres.OrderBy(o => o.Numero).ToList();
                        lots = bien.LotsActifs.OrderBy(o => o.NumDecimal).ToList();
                    }

                    // The seller and buyer lists are computed once, outside the loop, so each
                    // property's annex section, with its own page break and title, repeats them.
                    if (vendeurs.Any() || cadastres.Any() || lots.Any() || acquereurs.Any())
                    {
                        Common.AddPageBreak(doc);
                        // The title carries the file number from formulaire.Dossier.Num.
                        Common.AddTitle(doc, string.Format("ANNEXE à la présente DECLARATION N° {0}", formulaire.Dossier.Num), Common.oHeadingStyle1, 12, 30);

                        if (vendeurs != null && vendeurs.Any())
                        {
                            Common.AddTitle(doc, "Propriétaires", Common.oHeadingStyle2, 12);
                            var pps = vendeurs.Where(o => o.Type == TypeClientWinnot.PersonnePhysique).ToList();
                            if (pps.Any())
                                Common.WriteAnnexePp(doc, pps, Common.oHeadingStyle3);

                            var pms = vendeurs.Where(o => o.Type == TypeClientWinnot.PersonneMorale).ToList();
                            if (pms.Any())
                                Common.WriteAnnexePm(doc, pms, Common.oHeadingStyle3);

                            Common.AddLineBreak(doc);
                        }
                        if (cadastres != null && cadastres.Any())
                        {
                            WriteAnnexeCadastres(doc, cadastres, Common.oHeadingStyle2);
                            Common.AddLineBreak(doc);                            
                        }
                        // Active lots are listed in a separate five-column table, between the
                        // parcels and the buyers.
                        if (lots != null && lots.Any())
                        {
                            WriteAnnexeLots(doc, lots, Common.oHeadingStyle2);
                            Common.AddLineBreak(doc);
                        }
                        if (acquereurs != null && acquereurs.Any())
                        {
                            Common.AddTitle(doc, "Acquéreurs", Common.oHeadingStyle2, 12);
                            var pps = acquereurs.Where(o => o.Type == TypeClientWinnot.PersonnePhysique).ToList();
                            if (pps.Any())
                                Common.WriteAnnexePp(doc, pps, Common.oHeadingStyle3);

                            var pms = acquereurs.Where(o => o.Type == TypeClientWinnot.PersonneMorale).ToList();
                            if (pms.Any())
                                Common.WriteAnnexePm(doc, pms, Common.oHeadingStyle3);

                        }
                    }

                }
            }
            /// <summary>
            /// DIA version of the parcel annex, with four columns (section, number, lieu-dit,
            /// surface) and a header row above one row per parcel.
            /// </summary>
            public static void WriteAnnexeCadastres(WordDocument doc, List<Cadastre> cads, Object style)
            {
                // Same singular/plural rule as the SAFER table: a count of 1 gives "de la
                // parcelle".
                Common.AddTitle(doc, "Références cadastrales " + (cads.Count() == 1 ? "de la" : "des") + " parcelle" + (cads.Count() == 1 ? "" : "s"), style, 12);

                Table t = Common.SetupTableau(doc, cads.Count + 1, 4);
                t.Columns[1].Width = 100;
                t.Columns[2].Width = 50;
                t.Columns[3].Width = 250;
                t.Columns[4].Width = 100;
                for (int i = 1; i <= cads.Count + 1; i++)
                {
                    for (int j = 1; j <= 4; j++)
                    {
                        var rang = t.Cell(i, j).Range;
                        string s = String.Empty;
                        if (i == 1)
                        {
                            if (j == 1) s = "Section";
                            if (j == 2) s = "Numero";
                            if (j == 3) s = "Lieudit";
                            if (j == 4) s = "Superficie";
                            rang.Text = s;                         
                        }
                        else
                        {
                            // Data row i maps to cads[i − 2]; a row past the end of the list is
                            // left blank.
                            Cadastre c = cads.ElementAtOrDefault(i - 2);
                            if (c != null)
                            {
                                // Section is shown with its prefix in front, separated by a space,
                                // the same way WriteCadastres fills TxtCadSection.
                                if (j == 1) s = string.Format("{0} {1}", c.Prefixe, c.Section);
                                if (j == 2) s = c.Numero;
                                if (j == 3) s = c.LieuDit;
                                if (j == 4) s = c.SurfaceForDisplay;
                                if(j == 1 || j == 2)
                                    Common.AssignFormfieldToCell(doc, rang, s, Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter);
                                else
                                    Common.AssignFormfieldToCell(doc, rang, s);
                            }                            
                        }
                    }
                }
            }
            /// <summary>
            /// Lists lots in a five-column table: number, building, floor, share of common parts
            /// and nature. As in the other annex tables, the header is plain text and the data
            /// cells are form fields.
            /// </summary>
            public static void WriteAnnexeLots(WordDocument doc, List<Lot> lots, Object style)
            {
                Common.AddTitle(doc, "Locaux dans un bâtiment en copropriété", style, 12);

                Table t = Common.SetupTableau(doc, lots.Count + 1, 5);
                t.Columns[1].Width = 50;
                t.Columns[2].Width = 70;
                t.Columns[3].Width = 70;
                t.Columns[4].Width = 100;
                t.Columns[5].Width = 100;
                for (int i = 1; i <= lots.Count + 1; i++)
                {
                    for (int j = 1; j <= 5; j++)
                    {
                        var rang = t.Cell(i, j).Range;
                        string s = String.Empty;
                        if (i == 1)
                        {
                            if (j == 1) s = "N° du lot";
                            if (j == 2) s = "Bâtiment";
                            if (j == 3) s = "Etage";
                            if (j == 4) s = "Quote-part des parties communes";
                            if (j == 5) s = "Nature et surface utile ou habitable";
                            rang.Text = s;
                        }
                        else
                        {
                            Lot l = lots.ElementAtOrDefault(i - 2);
                            if (l != null)
                            {
                                if (j == 1) s = l.Numero;
                                // A lot with no building leaves the building column as an empty
                                // field instead of throwing.
                                if (j == 2) s = l.Batiment != null ? l.Batiment.Denomination : "";
                                if (j == 3) s = l.Etage;
                                if (j == 4) s = l.QuotePartGeneraleString;
                                if (j == 5) s = l.Nature;
                                // Lot number is centred, the share of common parts is
                                // right-aligned, and the other columns use the left-aligned
                                // overload.
                                if (j == 1)
                                    Common.AssignFormfieldToCell(doc, rang, s , Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter);
                                else if(j == 4)
                                    Common.AssignFormfieldToCell(doc, rang, s, Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphRight);
                                else
                                    Common.AssignFormfieldToCell(doc, rang, s);
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Number of numbered parcel fields on the DIA form (TxtCadSection1 to 7 and so on).
            /// WriteCadastres stops here, and WriteAnnexe skips the same count, so changing it
            /// means changing the template.
            /// </summary>
            private static int nbCadastresPremierePartie = 7;

            #region Gestion des biens
            /// <summary>
            /// Fills the property section of the DIA only when exactly one property is selected. An
            /// empty selection or several properties leave the section blank, and the annex then
            /// covers them.
            /// </summary>
            private static void WriteBiens(WordDocument doc, IEnumerable<Bien> biens)
            {
                // The first property is read before the count check; with several properties it is
                // never used.
                Bien bien = biens.FirstOrDefault();

                if (biens.Count() > 1)
                    return;

                if (bien == null)
                    return;

                // Parcels, address and lots come first; the apartment, co-ownership and volume
                // flags follow; the PERVAL details come last.
                WriteCadastres(doc, bien);

                WriteAdressePrincipale(doc, bien);

                WriteLots(doc, bien);

                // The apartment box is ticked, and the number of active lots typed as individual
                // apartments written, only when at least one such lot exists.
                if (bien.LotsActifs.Count(o => o.TypeBienPerval == EnumTypeBienPerval.AppartementIndividuel) > 0)
                {
                    doc.SetFieldCheck("ChkBienPresAppart", true);
                    doc.SetFieldText("TxtBienNbAppart", bien.LotsActifs.Count(o => o.TypeBienPerval == EnumTypeBienPerval.AppartementIndividuel).ToString());
                }
                if (bien.DetailsPerval.IsBienEnCopropriete == EnumOni.Oui)
                {
                    doc.SetFieldCheck("ChkEnCopro", true);
                }
                // Any active lot of type Vol ticks the volume-lot box.
                if (bien.LotsActifs.Any(o => o.TypeLot == TypeLot.Vol))
                {
                    doc.SetFieldCheck("ChkBienIsLotVol", true);
                }

                // on ecrit ce qu'on peut des fiches PERVAL
                WriteIPerval(doc, bien);
            }

            /// <summary>
            /// Writes the total surface, then what the first PERVAL record of the property
            /// provides: built or unbuilt, usage and type-specific surfaces. A property with no
            /// PERVAL record only gets the total surface.
            /// </summary>
            private static void WriteIPerval(WordDocument doc, Bien bien)
            {
                // The total surface is formatted by Cadastre.GetSurfaceForDisplay, the same helper
                // family that gives SurfaceForDisplay on parcels.
                string surface = ZalsaRen.WinNotaires.Business.Cadastre.GetSurfaceForDisplay(bien.Surface);

                doc.SetFieldText("TxtBienSuperficieTot", surface);

                IPervalObject per = bien.PervalObjects.FirstOrDefault();

                if (per == null)
                    return;

                WriteBatiNonBati(doc, per);

                WriteUsageBien(doc, per);

                // Without an active detail object, only the built/unbuilt and usage steps above
                // have run, and no surface detail is written.
                if (per.DetailsPerval.ActiveObject != null)
                {
                    DetailBienAbstract d = per.DetailsPerval.ActiveObject;

                    // cas fiche perval rattachée
                    if (per.DetailsPerval.ActiveObject is DetailBienAbstractLogement)
                    {
                        // On écrit toutes les informations possibles en fonction des fiches PERVAL
                        DetailBienAbstractLogement dl = per.DetailsPerval.ActiveObject as DetailBienAbstractLogement;
                        // A habitable surface of zero is treated as unknown and leaves the field
                        // blank. The same zero rule applies to every surface below.
                        if ((dl.SurfaceHabitableInteger != 0))
                            doc.SetFieldText("TxtBienSurfHabitable", dl.SurfaceHabitableInteger.ToString());
                    }

                    // This check is separate from the housing check, so a detail that is both
                    // kinds would fill both groups of fields.
                    if (per.DetailsPerval.ActiveObject is DetailBienAbstractAgricole)
                    {
                        DetailBienAbstractAgricole da = per.DetailsPerval.ActiveObject as DetailBienAbstractAgricole;
                        if (da.SurfaceTerresAgricolesInteger != 0)
                            doc.SetFieldText("TxtBienSurfTerreAgri", da.SurfaceTerresAgricolesInteger.ToString());
                        if (da.SurfaceTotalBoisInteger != 0)
                            doc.SetFieldText("TxtBienSurfBois", da.SurfaceTotalBoisInteger.ToString());
                        if (da.SurfaceParcellesBatiesInteger != 0)
                            doc.SetFieldText("TxtBienSurfConstruit", da.SurfaceParcellesBatiesInteger.ToString());

                        // Spécificités viticole
                        if (da is BienViticole)
                        {
                            BienViticole sv = da as BienViticole;
                            if (sv.SurfaceVignesInteger != 0)
                                doc.SetFieldText("TxtBienSurfVignes", sv.SurfaceVignesInteger.ToString());
                        }

                    }



                }


            }

            /// <summary>
            /// Ticks the usage box from the PERVAL type of the first record; nothing is ticked when
            /// it has no active detail object.
            /// </summary>
            private static void WriteUsageBien(WordDocument doc, IPervalObject per)
            {
                if (per.DetailsPerval.ActiveObject == null)
                    return;

                // For an apartment, the active object is cast with as; the switch reads
                // UsageAppartement from the result, so the detail must actually be an Appartement.
                if (per.DetailsPerval.TypeBien == EnumTypeBienPerval.AppartementIndividuel)
                {
                    Appartement a = per.DetailsPerval.ActiveObject as Appartement;
                    // Usage values not listed in the switch tick no box.
                    switch (a.UsageAppartement)
                    {
                        case EnumUsageAppartement.Habitation: doc.SetFieldCheck("ChkBienUsageHabit", true); break;
                        case EnumUsageAppartement.MixteHabitationProfessionnel: doc.SetFieldCheck("ChkBienUsageMixte", true); break;
                        case EnumUsageAppartement.Professionnel: doc.SetFieldCheck("ChkBienUsageProf", true); break;
                    }
                }
                else if (per.DetailsPerval.TypeBien == EnumTypeBienPerval.MaisonIndividuelle)
                {
                    Maison m = per.DetailsPerval.ActiveObject as Maison;
                    switch (m.Usage)
                    {
                        case EnumUsageLogement.Habitation: doc.SetFieldCheck("ChkBienUsageHabit", true); break;
                        // Temporary housing ticks the same box as ordinary housing, because the
                        // form has no separate box for it.
                        case EnumUsageLogement.HabitatTemporaire: doc.SetFieldCheck("ChkBienUsageHabit", true); break;
                        case EnumUsageLogement.MixteHabitationProfessionnel: doc.SetFieldCheck("ChkBienUsageMixte", true); break;
                        case EnumUsageLogement.Professionnel: doc.SetFieldCheck("ChkBienUsageProf", true); break;
                    }
                }
                else if (per.DetailsPerval.TypeBien == EnumTypeBienPerval.BienAgricole)
                {
                    doc.SetFieldCheck("ChkBienUsageAgri", true);
                }
                else if (per.DetailsPerval.TypeBien == EnumTypeBienPerval.AutresCas)
                {
                    doc.SetFieldCheck("ChkBienUsageAutre", true);
                    // For other cases, the "other" usage text is the enum's description, taken
                    // from EnumTools.GetDescription.
                    doc.SetFieldText("TxtBienUsageAutre", EnumTools.GetDescription(EnumTypeBienPerval.AutresCas));
                }
            }

            /// <summary>
            /// Decides the built and unbuilt boxes. Both may end up ticked, for example a farm
            /// answering no for an operating building but yes for a dwelling.
            /// </summary>
            private static void WriteBatiNonBati(WordDocument doc, IPervalObject bien)
            {
                bool nonBati = false;
                bool batiPropre = false;
                // A non-agricultural plot of land counts as unbuilt by default.
                nonBati = bien.DetailsPerval.TypeBien == EnumTypeBienPerval.TerrainNonAgricole;

                if (bien.DetailsPerval.ActiveObject is DetailBienAbstractAgricole && bien.DetailsPerval.ActiveObject != null)
                {
                    DetailBienAbstractAgricole a = bien.DetailsPerval.ActiveObject as DetailBienAbstractAgricole;
                    // For agricultural details, either building answer being Non marks the
                    // property as unbuilt, and either being Oui marks it as built on owned land.
                    // Answers that are neither Oui nor Non set neither flag.
                    nonBati = (a.BatimentPourExploitation == EnumOni.Non || a.BatimentPourHabitation == EnumOni.Non);
                    batiPropre = (a.BatimentPourExploitation == EnumOni.Oui || a.BatimentPourHabitation == EnumOni.Oui);
                }

                if (nonBati)
                {
                    doc.SetFieldCheck("ChkBienNonBati", true);
                }

                // Houses and apartments always tick the built box, whatever the agricultural
                // answers.
                if (bien.DetailsPerval.TypeBien == EnumTypeBienPerval.MaisonIndividuelle || bien.DetailsPerval.TypeBien == EnumTypeBienPerval.AppartementIndividuel)
                {
                    batiPropre = true;
                }

                if (batiPropre)
                    doc.SetFieldCheck("ChkBienBatiTerPropre", true);




            }

            /// <summary>
            /// Copies each non-empty part of the main address into its own field. A property
            /// without a main address leaves all of them blank.
            /// </summary>
            private static void WriteAdressePrincipale(WordDocument doc, Bien bien)
            {
                if (bien.AdressePrincipale != null)
                {
                    if (!string.IsNullOrEmpty(bien.AdressePrincipale.VoieNumero))
                        doc.SetFieldText("TxtBienVoieNum", bien.AdressePrincipale.VoieNumero);

                    if (!string.IsNullOrEmpty(bien.AdressePrincipale.VoieExtension))
                        doc.SetFieldText("TxtBienVoieExt", bien.AdressePrincipale.VoieExtension);

                    if (!string.IsNullOrEmpty(bien.AdressePrincipale.VoieType))
                        doc.SetFieldText("TxtBienVoieType", bien.AdressePrincipale.VoieType);

                    if (!string.IsNullOrEmpty(bien.AdressePrincipale.VoieNom))
                        doc.SetFieldText("TxtBienVoieNom", bien.AdressePrincipale.VoieNom);

                    // Ligne3 of the address fills the lieu-dit field.
                    if (!string.IsNullOrEmpty(bien.AdressePrincipale.Ligne3))
                        doc.SetFieldText("TxtBienLieuDit", bien.AdressePrincipale.Ligne3);


                    if (!string.IsNullOrEmpty(bien.AdressePrincipale.CodePostal))
                        doc.SetFieldText("TxtBienCodePostal", bien.AdressePrincipale.CodePostal);

                    if (!string.IsNullOrEmpty(bien.AdressePrincipale.LibelleCommune))
                        doc.SetFieldText("TxtBienVille", bien.AdressePrincipale.LibelleCommune);


                }
            }

            /// <summary>
            /// Writes up to two co-ownership (Rcp) lots, sorted by NumDecimal, into fields suffixed
            /// 1 and 2, then ticks the age boxes when the property has exactly one such lot.
            /// </summary>
            private static void WriteLots(WordDocument doc, Bien bien)
            {
                int i = 1;
                // Only Rcp lots are taken here; other active lots never reach these numbered
                // fields.
                foreach (var l in bien.LotsActifs.OrderBy(o => o.NumDecimal).Where(o => o.TypeLot == TypeLot.Rcp))
                {
                    if (!string.IsNullOrEmpty(l.Numero))
                        doc.SetFieldText("TxtBienNumLot" + i, l.Numero);

                    if (l.Batiment != null && !string.IsNullOrEmpty(l.Batiment.Denomination))
                        doc.SetFieldText("TxtBienBatLot" + i, l.Batiment.Denomination);

                    if (!string.IsNullOrEmpty(l.Etage))
                        doc.SetFieldText("TxtBienEtagLot" + i, l.Etage);

                    // A share of zero is treated as unknown; a non-zero share is written in its
                    // string form, QuotePartGeneraleString.
                    if (l.QuotePartGenerale != 0)
                        doc.SetFieldText("TxtBienQpartLot" + i, l.QuotePartGeneraleString);

                    if (!string.IsNullOrEmpty(l.Nature))
                        doc.SetFieldText("TxtBienNatLot" + i, l.Superficie);

                    // The counter moves on after each lot and the loop stops once it passes 2, so
                    // a third lot is never written.
                    if (++i > 2)
                    {
                        break;
                    }
                }

                // The age boxes are filled only when there is exactly one Rcp lot, so
                // SingleOrDefault below cannot fail on duplicates.
                if (bien.LotsActifs.Count(o => o.TypeLot == TypeLot.Rcp) == 1)
                {
                    Lot l1 = bien.LotsActifs.SingleOrDefault(o => o.TypeLot == TypeLot.Rcp);
                    // on précise si le bien a moins de 10 ans
                    if (l1.DetailsPerval.ActiveObject != null && l1.DetailsPerval.ActiveObject is IConstruction)
                    {
                        // Only calendar years are compared: a difference of 11 ticks "more than 10
                        // years", and a difference of exactly 10 ticks "less than 10 years".
                        if (DateTime.Now.Year - (l1.DetailsPerval.ActiveObject as IConstruction).AnneeConstructionInteger > 10)
                            doc.SetFieldCheck("ChkBatPlusDe10Ans", true);
                        else
                            doc.SetFieldCheck("ChkBatMoinsDe10Ans", true);
                    }

                    // on précise pour le règlement
                    var modif = l1.EDDRcps.GetLastEddModificatif();

                    // The age of the co-ownership rules is judged from the latest amending
                    // statement; with none, neither box is ticked.
                    if (modif != null)
                    {
                        if (DateTime.Now.Year - modif.DatePublication.Year > 10)
                            doc.SetFieldCheck("ChkReglemPlusDe10Ans", true);
                        else
                            doc.SetFieldCheck("ChkReglemMoinDe10Ans", true);
                    }

                }
            }

            /// <summary>
            /// Writes up to nbCadastresPremierePartie parcels, sorted by Numero, into numbered
            /// fields. WriteAnnexe relies on this same order to list the rest.
            /// </summary>
            private static void WriteCadastres(WordDocument doc, Bien bien)
            {
                int i = 1;
                // Numero is a string, so the sort is textual and "10" comes before "9".
                foreach (var c in bien.Cadastres.OrderBy(o => o.Numero))
                {
                    // Section is written with its prefix in front, separated by a space, and only
                    // when the section is non-empty.
                    if (!string.IsNullOrEmpty(c.Section))
                        doc.SetFieldText("TxtCadSection" + i, string.Format("{0} {1}", c.Prefixe, c.Section));

                    if (!string.IsNullOrEmpty(c.Numero))
                        doc.SetFieldText("TxtCadNum" + i, c.Numero);

                    if (!string.IsNullOrEmpty(c.LieuDit))
                        doc.SetFieldText("TxtCadLieuDit" + i, c.LieuDit);

                    // The surface is written through SurfaceForDisplay, while the guard reads
                    // ContenanceEnChiffre.
                    if (!string.IsNullOrEmpty(c.ContenanceEnChiffre.ToString()))
                        doc.SetFieldText("TxtCadSuperficie" + i, c.SurfaceForDisplay);

                    // The counter moves on after each parcel; the loop stops once it exceeds 7, so
                    // fields 1 to 7 are filled at most.
                    if (++i > nbCadastresPremierePartie)
                    {
                        break;
                    }
                }
            }
            #endregion

            #region Gestion des vendeurs et acheteurs
            /// <summary>
            /// Iterator for the DIA buyer block, run by the caller's ToList. It yields the first
            /// natural person and the first legal person written; any others are left to the annex.
            /// </summary>
            private static IEnumerable<Client> WriteAcquereurs(WordDocument doc, IEnumerable<Client> acquereurs)
            {
                // cas des personnes physiques 
                if (acquereurs.Any(o => o.Type == TypeClientWinnot.PersonnePhysique))
                {
                    Client acquereur = acquereurs.First(o => o.Type == TypeClientWinnot.PersonnePhysique);
                    // The name field is written only when NomPrenom1Prenom2 is non-empty, but its
                    // value is NomComplet.
                    if (!string.IsNullOrEmpty(acquereur.NomPrenom1Prenom2))
                        doc.SetFieldText("TxtAcqNomPrenom", acquereur.NomComplet);
                    if (!string.IsNullOrEmpty(acquereur.Profession))
                        doc.SetFieldText("TxtAcqProf", acquereur.Profession);

                    WriteAcquereurAdresse(doc, acquereur);

                    // The first natural person is yielded even when others exist; the rest are not
                    // yielded and so are listed in the annex.
                    yield return acquereur;
                }

                // cas des personnes morales
                if (acquereurs.Any(o => o.Type == TypeClientWinnot.PersonneMorale))
                {
                    Client acquereur = acquereurs.First(o => o.Type == TypeClientWinnot.PersonneMorale);
                    // The legal person writes the same name and address fields as the natural
                    // person, so when both exist the legal person's values, written later, are the
                    // ones that stay.
                    doc.SetFieldText("TxtAcqNomPrenom", acquereur.NomComplet);
                    WriteAcquereurAdresse(doc, acquereur);
                    yield return acquereur;
                }
            }

            /// <summary>
            /// Iterator for the DIA seller block. A couple whose members are both selected shares
            /// the natural-person name field. Otherwise a single natural person is written, or the
            /// block points to the annex when there are several. The first legal person is then
            /// handled on its own.
            /// </summary>
            private static IEnumerable<Client> WriteVendeurs(WordDocument doc, IEnumerable<Client> vendeurs)
            {
                // on gère les personnes physiques
                // Cas d'un couple
                if (vendeurs.Any(o => vendeurs.Contains((Client)o.Conjoint)))
                {
                    // A couple is detected when a seller's spouse is also in the seller list. The
                    // first such seller and that spouse are both yielded, and any other natural
                    // persons go to the annex without the pointer text.
                    Client client = vendeurs.First(o => vendeurs.Contains((Client)o.Conjoint));
                    Client conjoint = (Client)client.Conjoint;

                    // Names are joined as "A et B" from each NomComplet; only the first member's
                    // address is written.
                    doc.SetFieldText("TxtVendPpNomPren", string.Format("{0} et {1}", client.NomComplet, conjoint.NomComplet));

                    WriteVendeurAdresse(doc, client);

                    yield return client;
                    yield return conjoint;
                }
                // cas d'une personne seule
                else if (vendeurs.Count(o => o.Type == TypeClientWinnot.PersonnePhysique) == 1)
                {
                    Client vendeur = vendeurs.First(o => o.Type == TypeClientWinnot.PersonnePhysique);
                    doc.SetFieldText("TxtVendPpNomPren", vendeur.NomComplet);
                    // Only the single natural-person case writes the profession; the couple case
                    // leaves it blank.
                    doc.SetFieldText("TxtVendPpProf", vendeur.Profession);

                    WriteVendeurAdresse(doc, vendeur);

                    yield return vendeur;
                }
                // cas multiple
                else if (vendeurs.Count(o => o.Type == TypeClientWinnot.PersonnePhysique) > 1)
                {
                    // Several natural persons without a couple: the form only points to the annex,
                    // and none of them is yielded.
                    doc.SetFieldText("TxtPpRenvoiAnnexe", "Cf. fiche annexe jointe");
                }


                // on gère les personnes morales
                if (vendeurs.Any(o => o.Type == TypeClientWinnot.PersonneMorale))
                {
                    // The legal person writes its address through the same seller address fields,
                    // so its address replaces any natural-person address written above.
                    Client vendeur = vendeurs.First(o => o.Type == TypeClientWinnot.PersonneMorale);
                    if (!string.IsNullOrEmpty(vendeur.Nom))
                        doc.SetFieldText("TxtVendPmDenom", vendeur.Nom);
                    if (!string.IsNullOrEmpty(vendeur.Qualite))
                        doc.SetFieldText("TxtVendPmFormJur", vendeur.Qualite);

                    WriteVendeurAdresse(doc, vendeur);

                    yield return vendeur;
                }
            }

            /// <summary>
            /// Splits a seller's address into the form's separate parts. Postal code and city are
            /// copied as stored, the street is parsed by ControleAdresse from Adresse1 and
            /// Adresse2, and the lieu-dit comes from ControleCodePostal.
            /// </summary>
            private static void WriteVendeurAdresse(WordDocument doc, Client vendeur)
            {

                // cas des informations deja fractionnées
                if (!string.IsNullOrEmpty(vendeur.CodePostal))
                    doc.SetFieldText("TxtVendCodePostal", vendeur.CodePostal);
                if (!string.IsNullOrEmpty(vendeur.Ville))
                    doc.SetFieldText("TxtVendVille", vendeur.Ville);

                // The third and fourth parts of the address are passed as empty strings, so only
                // the two street lines are parsed.
                ControleAdresse caVend = new ControleAdresse(vendeur.Adresse1, vendeur.Adresse2, "", "");
                string numVendVoie = caVend.Get_NumVoie();
                if (!string.IsNullOrEmpty(numVendVoie))
                    doc.SetFieldText("TxtVendVoieNum", numVendVoie);
                string ve = caVend.Get_Extension();
                if (!string.IsNullOrEmpty(ve))
                    doc.SetFieldText("TxtVendVoieExt", ve);

                var tv = caVend.Get_TypeVoie();

                // The parsed street type is turned into the TypeVoie enum by member name.
                // Enum.Parse throws when the text matches no member, and the _ member means the
                // type was not recognised, so the raw text is written instead.
                if (!string.IsNullOrEmpty(tv))
                {
                    var tvs = (TypeVoie)Enum.Parse(typeof(TypeVoie), tv);
                    if (tvs != TypeVoie._)
                        doc.SetFieldText("TxtVendVoieType", EnumTools.GetDescriptionOfEnum(tvs));
                    else
                        doc.SetFieldText("TxtVendVoieType", tv);
                }

                string nomVendVoie = caVend.Get_NomVoie();
                if (!string.IsNullOrEmpty(nomVendVoie))
                    doc.SetFieldText("TxtVendVoieNom", nomVendVoie);



                // The lieu-dit lookup needs a postal code; without one the field is left blank.
                if (!string.IsNullOrEmpty(vendeur.CodePostal))
                {
                    ControleCodePostal ccp = new ControleCodePostal(vendeur.Ville, vendeur.CodePostal);
                    string lieudit = ccp.Get_LieuDit();
                    if (!string.IsNullOrEmpty(lieudit))
                        doc.SetFieldText("TxtVendLieuDit", lieudit);
                }

                // si pays != FRANCE
                if (vendeur.Pays != null && !vendeur.Pays.EqualsIgnoreCase("france"))
                    doc.SetFieldText("TxtVendPays", vendeur.Pays);

            }

            /// <summary>
            /// Same splitting as WriteVendeurAdresse, but into the TxtAcq fields, and no country is
            /// written for buyers.
            /// </summary>
            private static void WriteAcquereurAdresse(WordDocument doc, Client acquereur)
            {
                // cas des informations deja fractionnées
                if (!string.IsNullOrEmpty(acquereur.CodePostal))
                    doc.SetFieldText("TxtAcqCodePostal", acquereur.CodePostal);
                if (!string.IsNullOrEmpty(acquereur.Ville))
                    doc.SetFieldText("TxtAcqVille", acquereur.Ville);

                ControleAdresse caVend = new ControleAdresse(acquereur.Adresse1, acquereur.Adresse2, "", "");
                string numAcqVoie = caVend.Get_NumVoie();
                if (!string.IsNullOrEmpty(numAcqVoie))
                    doc.SetFieldText("TxtAcqVoieNum", numAcqVoie);
                string ve = caVend.Get_Extension();
                if (!string.IsNullOrEmpty(ve))
                    doc.SetFieldText("TxtAcqVoieExt", ve);

                var tv = caVend.Get_TypeVoie();

                if (!string.IsNullOrEmpty(tv))
                {
                    // As for sellers, an unrecognised street type (the _ member) falls back to the
                    // raw parsed text, while a name that matches no member makes Enum.Parse throw.
                    var tvs = (TypeVoie)Enum.Parse(typeof(TypeVoie), tv);

                    if (tvs != TypeVoie._)
                        doc.SetFieldText("TxtAcqVoieType", EnumTools.GetDescriptionOfEnum(tvs));
                    else
                        doc.SetFieldText("TxtAcqVoieType", tv);
                }
                string nomAcqVoie = caVend.Get_NomVoie();
                if (!string.IsNullOrEmpty(nomAcqVoie))
                    doc.SetFieldText("TxtAcqVoieNom", nomAcqVoie);

                if (!string.IsNullOrEmpty(acquereur.CodePostal))
                {
                    ControleCodePostal ccp = new ControleCodePostal(acquereur.Ville, acquereur.CodePostal);
                    string lieudit = ccp.Get_LieuDit();
                    if (!string.IsNullOrEmpty(lieudit))
                        doc.SetFieldText("TxtAcqLieuDit", lieudit);
                }
            }
            #endregion

            /// <summary>
            /// Closes out a DIA document in the same order as the SAFER version: Save and Close
            /// come after every other step.
            /// </summary>
            private static void EndWriting(WordDocument doc)
            {
                doc.LoadFormFieldsDefaultValues();
                doc.ProtectWithoutFormFields();
                doc.Save();
                doc.Close();
            }


        }

        public static partial class Common
        {
            // Static Fields 
            public static object oEndOfDoc = "\\endofdoc";
            /// <summary>
            /// Built-in Word styles, stored as object because the interop set_Style call takes a
            /// by-ref object. The third title level uses the Subtitle style.
            /// </summary>
            public static object oHeadingStyle1 = WdBuiltinStyle.wdStyleHeading1;
            public static object oHeadingStyle2 = WdBuiltinStyle.wdStyleHeading2;
            public static object oHeadingStyle3 = WdBuiltinStyle.wdStyleSubtitle;
            /// <summary>
            /// Missing.Value is the interop placeholder for optional COM arguments, passed here to
            /// Paragraphs.Add and Range.Collapse.
            /// </summary>
            public static object oMissing = Missing.Value;

            public const int EspaceInterTitres = 12;
            public const int EspaceInterSousTitres = 3;

            #region Commun
            // Static Methods 
            public static void WriteCommon(WordDocument doc)
            {
                #region Etude

                // Fills the office fields from Parametres by parsing the office address line with
                // ControleAdresse, the same way client addresses are split.
                ControleAdresse ca = new ControleAdresse(Parametres.AdresseEtude, string.Empty, string.Empty, string.Empty);

                doc.SetFormFieldText("TxtEtudeVoieNum", ca.Get_NumVoie());
                doc.SetFormFieldText("TxtEtudeVoieExt", ca.Get_Extension());
                string typeVoie = ca.Get_TypeVoie();
                if (!string.IsNullOrEmpty(typeVoie))
                {
                    // An unrecognised street type (the _ member) keeps the raw parsed text, and
                    // typeVoie keeps whichever was chosen for the full address below.
                    TypeVoie tv = (TypeVoie)Enum.Parse(typeof(TypeVoie), typeVoie);
                    typeVoie = tv != TypeVoie._ ? EnumTools.GetDescriptionOfEnum(tv) : typeVoie;
                    doc.SetFieldText("TxtEtudeVoieType", typeVoie);
                }


                doc.SetFormFieldText("TxtEtudeVoieNom", ca.Get_NomVoie());

                // The lieu-dit is looked up from the office's city and postal code.
                ControleCodePostal ccp = new ControleCodePostal(Parametres.VilleEtude, Parametres.CodePostalEtude);

                doc.SetFormFieldText("TxtEtudeLieudit", ccp.Get_LieuDit());

                doc.SetFormFieldText("TxtEtudeCodePostal", Parametres.CodePostalEtude);
                doc.SetFormFieldText("TxtEtudeVille", Parametres.VilleEtude);
                // The four parts are joined with single spaces, so empty parts leave extra spaces,
                // and typeVoie is the description when one was found.
                string addenotaire = ca.Get_NumVoie() + " " + ca.Get_Extension() + " " + typeVoie + " " + ca.Get_NomVoie();
                doc.SetFormFieldText("TxtAdrComplete", addenotaire);
                doc.SetFormFieldText("TxtMailNotaire", Parametres.Mel);



                #endregion

                #region Autres

                doc.SetFormFieldText("TxtFaitA", Parametres.VilleEtude);

                // The "d" format gives the short date pattern of the current culture, the same
                // kind of date as TxtDateJour.
                string date = DateTime.Today.ToString("d");

                doc.SetFormFieldText("DateFormulaire", date);

                #endregion
            }
            /// <summary>
            /// Writes the file's name, number, clerk, office city, today's date and notary. A
            /// number of zero leaves the reference blank, and the clerk is written only when the
            /// file has a non-empty name.
            /// </summary>
            public static void WriteCommon(WordDocument doc, Dossier dossier)
            {
                // nom du dossier
                if (!string.IsNullOrEmpty(dossier.Nom))
                    doc.SetFormFieldText("TxtDossier", dossier.Nom);
                // reference du dossier
                if (dossier.Num != 0)
                    doc.SetFormFieldText("TxtRef", dossier.Num.ToString());
                // clerc du dossier
                if (!string.IsNullOrEmpty(dossier.Nom))
                    doc.SetFormFieldText("TxtClerc", dossier.Clerc);

                doc.SetFormFieldText("TxtVilleNotaire", Parametres.VilleEtude);
                doc.SetFormFieldText("TxtDateJour", DateTime.Now.ToShortDateString());


                // Identification du notaire
                if (!string.IsNullOrEmpty(dossier.Notaire))
                {
                    // The file's notary code is resolved to a display name through Utilisateur; an
                    // empty result leaves the field unchanged.
                    string Notaire = Utilisateur.GetNomUtilisateur(dossier.Notaire);
                    if (!string.IsNullOrEmpty(Notaire))
                        doc.SetFormFieldText("TxtNotaire", Notaire);
                }
            }
            /// <summary>
            /// Writes the deed's price fields and notary; a null deed leaves them all blank.
            /// </summary>
            public static void WriteCommon(WordDocument doc, Acte acte)
            {
                if (acte == null)
                    return;

                if (acte.DesignationActe != null)
                {
                    // on ecrit les informations des prix de vente
                    DesignationActe d = acte.DesignationActe;

                    // Prxm fills the numeric price and PrixVente fills the price in words, each
                    // skipped when zero.
                    if (d.Prxm != 0)
                        doc.SetFormFieldText("TxtActePrixVte", d.Prxm.ToString());

                    // NombreToLettres.Convert turns the amount into French words for the
                    // price-in-letters field.
                    if (d.PrixVente != 0)
                        doc.SetFormFieldText("TxtActePrixVteLettre", NombreToLettres.Convert(d.PrixVente));
                }

                // on ecrit les informations sur le notaire
                string dos_not = acte.GetVariable("dos_not");
                if (!string.IsNullOrEmpty(dos_not))
                    doc.SetFormFieldText("TxtNotaire", dos_not);

            }

            /// <summary>
            /// Short overload that fixes the space before the title at 3 points; the int argument
            /// is the space after it.
            /// </summary>
            public static void AddTitle(WordDocument doc, string titre, Object style, int spaceAfter)
            {
                AddTitle(doc, titre, style, 3, spaceAfter);
            }
            /// <summary>
            /// Appends a centred title paragraph at the end of the document content.
            /// InsertParagraphAfter then leaves a fresh paragraph, so the next title or table
            /// starts on its own line.
            /// </summary>
            public static void AddTitle(WordDocument doc, string titre, Object style, int spaceBefore, int spaceAfter)
            {
                var para1 = doc.NativeDoc.Content.Paragraphs.Add(ref oMissing);
                // The style is applied before the alignment and spacing, because applying a style
                // would reset them.
                para1.Range.set_Style(ref style);
                para1.Range.Text = titre;
                para1.Range.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
                para1.Format.SpaceAfter = spaceAfter;
                para1.Format.SpaceBefore = spaceBefore;
                para1.Range.InsertParagraphAfter();
            }

            #endregion

            #region Annexe
            /// <summary>
            /// Builds the natural-person annex table: seven columns, one header row and one row per
            /// client. The data cells are text form fields.
            /// </summary>
            public static void WriteAnnexePp(WordDocument doc, List<Client> clis, Object style)
            {
                // Titles passed a 3 here get 3 points both before (fixed by the short overload)
                // and after.
                AddTitle(doc, "Personnes physiques", style, 3);

                int NbColumn = 7;
                Table t = SetupTableau(doc, clis.Count + 1, NbColumn);
                t.Columns[1].Width = 50;
                t.Columns[2].Width = 50;
                t.Columns[3].Width = 50;
                t.Columns[4].Width = 50;
                t.Columns[5].Width = 50;
                t.Columns[6].Width = 50;
                t.Columns[7].Width = 200;
                // Row 1 is the header; row i shows clis[i − 2], and a row past the end of the list
                // stays blank.
                for (int i = 1; i <= clis.Count + 1; i++)
                {
                    for (int j = 1; j <= NbColumn; j++)
                    {
                        var rang = t.Cell(i, j).Range;
                        string s = String.Empty;
                        if (i == 1)
                        {
                            if (j == 1) s = "Nom";
                            if (j == 2) s = "Prénoms";
                            if (j == 3) s = "Date de naissance";
                            if (j == 4) s = "Lieu de naissance";
                            if (j == 5) s = "Nationalité";
                            if (j == 6) s = "Profession";
                            if (j == 7) s = "Adresse";
                            rang.Text = s;
                            rang.ParagraphFormat.RightIndent = 0f;
                            // Header labels use a 6-point font so the seven labels fit the
                            // 50-point columns.
                            rang.Font.Size = 6F;
                        }
                        else
                        {
                            Client cli = clis.ElementAtOrDefault(i - 2);
                            if (cli != null)
                            {
                                if (j == 1) s = cli.Nom;
                                // Second first names are appended after a comma only when
                                // IsNullOrEmptyOrZero is false; "A" and "B" give "A, B".
                                if (j == 2) s = cli.Prenom + (cli.Prenoms2.IsNullOrEmptyOrZero() ? "" : ", " + cli.Prenoms2);
                                if (j == 3) s = cli.DateNaissance.ToShortDateString();
                                if (j == 4) s = cli.LieuNaissance;
                                if (j == 5) s = cli.NationaliteOuNumeroSIREN;
                                if (j == 6) s = cli.Profession;
                                // Adresse1 and Adresse2 are joined with no space between them,
                                // then a space before the postal code and the city.
                                if (j == 7) s = cli.Adresse1 + cli.Adresse2 + " " + cli.CodePostal + " " + cli.Ville;
                                Common.AssignFormfieldToCell(doc, rang, s);
                            }

                        }
                    }
                }
            }

            /// <summary>
            /// Left-aligned shortcut for the overload below.
            /// </summary>
            public static void AssignFormfieldToCell(WordDocument doc, Range celRng, string strText)
            {
                AssignFormfieldToCell(doc, celRng, strText, Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphLeft);
            }

            /// <summary>
            /// Puts a Word text form field holding strText into a table cell, so the value stays a
            /// field result rather than plain text.
            /// </summary>
            public static void AssignFormfieldToCell(WordDocument doc, Range celRng, string strText, Microsoft.Office.Interop.Word.WdParagraphAlignment alignement)
            {
                // Alignment and right indent are set on the whole cell before the range is
                // collapsed, so they apply to the cell's paragraph.
                celRng.ParagraphFormat.Alignment = alignement;
                celRng.ParagraphFormat.RightIndent = 0f;
                // Collapsing with the default direction shrinks the range to the start of the
                // cell; the field is then inserted there instead of replacing the cell's content.
                celRng.Collapse(ref oMissing);
                Microsoft.Office.Interop.Word.FormField text = doc.NativeDoc.FormFields.Add(celRng, Microsoft.Office.Interop.Word.WdFieldType.wdFieldFormTextInput);
                text.Result = strText;

            }

            /// <summary>
            /// Builds the legal-person annex table: four columns for name, legal form,
            /// representative and head office.
            /// </summary>
            public static void WriteAnnexePm(WordDocument doc, List<Client> clis, Object style)
            {
                AddTitle(doc, "Personnes morales", style, 3);

                Table t = SetupTableau(doc, clis.Count + 1, 4);
                t.Columns[1].Width = 100;
                t.Columns[2].Width = 100;
                t.Columns[3].Width = 100;
                t.Columns[4].Width = 200;
                // Same layout rules as the natural-person table: one header row, then data rows
                // that read clis[i − 2].
                for (int i = 1; i <= clis.Count + 1; i++)
                {
                    for (int j = 1; j <= 4; j++)
                    {
                        var rang = t.Cell(i, j).Range;
                        string s = String.Empty;
                        if (i == 1)
                        {
                            if (j == 1) s = "Dénomination";
                            if (j == 2) s = "Forme juridique";
                            if (j == 3) s = "Nom, prénom du représentant";
                            if (j == 4) s = "Siège social";
                            rang.Text = s;
                        }
                        else
                        {
                            Client cli = clis.ElementAtOrDefault(i - 2);
                            if (cli != null)
                            {
                                if (j == 1) s = cli.Nom;
                                if (j == 2) s = cli.Qualite;
                                // The representative column is always an empty form field, to be
                                // filled in the document.
                                if (j == 3) s = "";
                                // As in the natural-person table, the two address lines are joined
                                // without a space between them.
                                if (j == 4) s = cli.Adresse1 + cli.Adresse2 + " " + cli.CodePostal + " " + cli.Ville;
                                Common.AssignFormfieldToCell(doc, rang, s);
                            }
                        }
                    }
                }
            }
            #endregion




        }

    }



}

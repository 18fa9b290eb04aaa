/*
 * Builds the cadastral description of a property (Bien) for a notarial deed, either as French
 * prose grouped by commune or as the notary's table produced by TableauCadastral. The public
 * RedigerCadastres overloads first choose the parcel list: the property's own parcels, or, for a
 * co-ownership lot, the parcels that make up the EDDs covering its lots. The private overload then
 * handles parcels that are not undivided separately from undivided (PIndivise) ones. Each parcel
 * becomes one line giving its area in words and in figures. A static flag carries the
 * multiple-commune decision from the private RedigerCadastres into RedigerCadastreTexte, so the
 * two must run in that order, and concurrent calls share that flag.
 */
using System;
using System.Collections.Generic;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.Common.Text;
using ZalsaRen.Common.Extensions;
using System.Linq;

namespace ZalsaRen.WinNotaires.Redaction.Biens
{
    /// <summary>
    /// Holds only static members and keeps no per-instance state.
    /// </summary>
    public class RedactionCadastre
    {
        /// <summary>
        /// Written by the private RedigerCadastres overload from a distinct-commune count over
        /// every parcel passed to it, undivided ones included, and read back through
        /// IncludeCommune.
        /// </summary>
        private static bool bCadastreHasMultipleCommune=false;
        private static bool bLigneBlancheaAjouter=false;
        
        /// <summary>
        /// Rédige les cadastres d'un bien.
        /// Le bien peut être un immeuble en tête de copropriété ou une fille de copropriété.
        /// </summary>
        /// <param name="bien">le bien dont on rédige les cadastres</param>
        /// <param name="tableauCadastral">si true, rédige la structure indiquée par le Notaire</param>
        public static string RedigerCadastres(Bien bien, bool tableauCadastral)
        {
            // Passes multiLine and titre as true, so the prose gets a heading and a line break
            // after the listing.
            return RedigerCadastres(bien, tableauCadastral,true,true);
           
        }
        /// <summary>
        /// Co-ownership heads and lots always get the fixed heading "Ledit ensemble immobilier
        /// cadastré :" and ignore titre. Any other property gets a gendered heading only when titre
        /// is true.
        /// </summary>
        public static string RedigerCadastres(ZalsaRen.WinNotaires.Business.Bien bien, bool tableauCadastral,bool multiLine,bool titre=true)
        {
            WinnotTextBuilder sc = new WinnotTextBuilder();
            if (bien.IsCopropriete || bien.IsFilleCopropriete)
            {
                IList<Cadastre> cc=null;
                if (bien.IsFilleCopropriete)
                {
                    // A lot takes its parcels from the parent building's EDDs rather than from
                    // bien.Cadastres, and the property is saved before any text is written.
                    cc = GetCadastresFilles(bien);
                    bien.Save();
                }
                else
                    cc = bien.Cadastres; 
                                
                // With no parcels a co-ownership property produces an empty string, heading
                // included.
                if (cc != null && cc.Count > 0)
                {
                    sc.AppendLine("Ledit ensemble immobilier cadastré :");
                    sc.Append(RedigerCadastres(cc, bien, tableauCadastral,multiLine));
                }
            }
            else
            {
                bLigneBlancheaAjouter = false;
                if (titre)
                {
                    // Genre must be non-null here. Lowercased text containing "une" selects the
                    // feminine "Cadastrée"; any other value gives "Cadastré".
                    if (bien.Genre.ToLower().Contains("une"))
                        sc.AppendLine("Cadastrée :");
                    else
                        sc.AppendLine("Cadastré :");
                }
                // In multi-line mode an extra line break follows the whole listing; otherwise the
                // listing is appended as it is.
                if(multiLine)
                    sc.AppendLine(RedigerCadastres(bien.Cadastres, bien, tableauCadastral,multiLine));
                else 
                    sc.Append(RedigerCadastres(bien.Cadastres, bien, tableauCadastral,multiLine));
            }

            // Only the table form goes through the builder's Trim; the prose form is returned as
            // built.
            if (tableauCadastral)
                sc.Trim();
                        
           return sc.ToString();           
        }

        /// <summary>
        /// Generate text for a complete Cadastre listing.
        /// </summary>
        public static string RedigerCadastres(IList<Cadastre> cadastres)
        {
            // For a bare list the property comes from the first parcel, and table and multi-line
            // modes are off, so commune groups are not separated by blank lines.
            return RedigerCadastres(cadastres, null, false, false);
        }

        /// <summary>
        /// Generate text for a complete Cadastre listing.
        /// </summary>
        private static string RedigerCadastres(IList<Cadastre> cadastres, Bien bien, bool tableauCadastral,bool multiLine)
        {
            WinnotTextBuilder sb = new WinnotTextBuilder();
            // A null or empty list returns early, before cadastres[0] is read.
            if (cadastres.IsNullOrEmpty())
                return string.Empty;

            // Falls back to the owner of the first parcel. If that is null as well, nothing is
            // written, because totals and tables need a property.
            if (bien == null)
                bien = cadastres[0].Bien;

            if (bien == null)
                return string.Empty;
            
            // pour une inclure les communes si il y a plus d'une commune
            Cadastre.ComparerByCommune ByCommune = new Cadastre.ComparerByCommune();
            // Example: two parcels in one commune and one in another give a count of 2. Every
            // group in both prose passes then gets a "Sur la commune de" heading, even a pass that
            // holds a single commune.
            if (cadastres.Distinct(ByCommune).ToList().Count > 1)
                bCadastreHasMultipleCommune = true;
            else bCadastreHasMultipleCommune = false;

            // NON-INDIVIS
            if (tableauCadastral)
            {
                // Table mode puts the parcels that are not undivided, ordered by Id, into one
                // table. After a trim, each undivided parcel follows as its own description line
                // plus a one-row table.
                List<Cadastre> sortedCadastreCollection = cadastres.Where(c => !c.PIndivise).OrderBy(c => c.Id).ToList();
                sb.Append(RedigerTableauCadastral(bien, sortedCadastreCollection));

                // INDIVIS
                List<Cadastre> cadIndis = cadastres.Where(c => c.PIndivise).ToList();
                sb.Trim();
                foreach (var cad in cadIndis)
                {
                    sb.AppendLine(AjouterLigneIndivis(cad));
                    sb.Append(RedigerTableauCadastral(bien, new List<Cadastre>() { cad }));
                }            
            }

            // TEXTE
            else
            {
                // Prose mode runs RedigerCadastreTexte twice: first for parcels that are not
                // undivided, then for undivided ones. Each pass gets a fresh dictionary so the
                // second pass does not reprint the first pass's groups.
                Dictionary<String, IList<Cadastre>> cadastreCommuneDictionnary = new Dictionary<String, IList<Cadastre>>();
                // NON-INDIVIS
                IOrderedEnumerable<Cadastre> sortedCadastreCollection = cadastres.Where(c => !c.PIndivise).OrderBy(c => c.Id);
                RedigerCadastreTexte(cadastres, bien, ref sb, sortedCadastreCollection, cadastreCommuneDictionnary,multiLine);

                // INDIVIS
                cadastreCommuneDictionnary = new Dictionary<String, IList<Cadastre>>();
                sortedCadastreCollection = cadastres.Where(c => c.PIndivise).OrderBy(c => c.Id);
                RedigerCadastreTexte(cadastres, bien, ref sb, sortedCadastreCollection, cadastreCommuneDictionnary,multiLine);

            }

            return sb.ToString();
        }

        /// <summary>
        /// Groups the parcels of one pass by commune and postal code, keeping Id order within each
        /// group, and writes an optional commune heading and then one line per parcel. A total
        /// follows only when the pass has several parcels and none of them is undivided.
        /// </summary>
        private static void RedigerCadastreTexte(IList<Cadastre> cadastres,Bien bien, ref WinnotTextBuilder sb, IOrderedEnumerable<Cadastre> sortedCadastreCollection, Dictionary<string, IList<Cadastre>> dicCadastres,bool multiLine)
        {
            // Group by commune and postal code
            foreach (var cadastre in sortedCadastreCollection)
            {
                // The key is commune name + "(" + postal code + ")", so one commune name under two
                // postal codes makes two groups.
                string group = cadastre.LibelleCommune + "(" + cadastre.CodePostal + ")";
                if (dicCadastres.ContainsKey(group))
                    dicCadastres[group].Add(cadastre);
                else
                {
                    List<Cadastre> o = new List<Cadastre>();
                    o.Add(cadastre);
                    dicCadastres.Add(group, o);
                }
            }

            bool hasMultipleCommune = IncludeCommune(bien);
            bool hasIndivis = false;
            foreach (var group in dicCadastres)
            {
                // A heading appears when this pass produced more than one group or when the shared
                // flag is set. Example: a pass with one group still gets a heading if the full
                // list spans two communes.
                if (((dicCadastres.Count > 1) && (group.Value.Count > 0)) || hasMultipleCommune)
                {                
                    sb.Append("Sur la commune de ");
                    sb.AppendLine(ModeleGroupeCommune(group.Value[0]));
                }

                foreach (Cadastre cadastre in group.Value)
                {
                    // Any undivided parcel in the pass suppresses the total below.
                    if (cadastre.PIndivise)
                        hasIndivis = true;
                    sb.Append(GetLigneFromCadastre(cadastre));
                }
                // Without multi-line mode, groups are not separated; each parcel line still ends
                // with its own line break from GetLigneFromCadastre.
                if (multiLine)
                sb.AppendLine();
            }

            // add total
            if (sortedCadastreCollection.Count() > 1 && !hasIndivis)
                AddTotalTexteCadastre(cadastres, bien, sb);
        }

        /// <summary>
        /// Check to see whether we need to list the commune.
        /// </summary>
        /// <param name="bien"></param>
        /// <returns></returns>
        private static bool IncludeCommune(Bien bien)
        {
            // The bien argument is not read. The result is whatever the most recent private
            // RedigerCadastres call stored.
            return bCadastreHasMultipleCommune;
        }

        /// <summary>
        /// Add the sum of all cadastres to the text body.
        /// </summary>
        /// <param name="cadastres"></param>
        /// <param name="bien"></param>
        /// <param name="sb"></param>
        private static void AddTotalTexteCadastre(IList<Cadastre> cadastres, Bien bien, WinnotTextBuilder sb)
        {
            // Needs more than one parcel and a property. It writes "Soit ensemble : ", the total
            // line, and then two line breaks.
            if (cadastres.Count > 1 && bien != null)
            {                
                if (cadastres.Count > 1)
                {
                    sb.Append("Soit ensemble : ");
                    // An EDD parcel collection acts as its own surface: its total is recomputed by
                    // CalculerSurfaceTotale and then read from the collection. Any other list uses
                    // the area stored on the property through ISurfaceCadastrale.
                    if (cadastres is CadastresEddCollection)
                    {
                        CadastresCollectionMethods.CalculerSurfaceTotale((CadastresEddCollection)cadastres);
                        sb.Append(GetLigneTotalFromISurfaceCadastrale((ISurfaceCadastrale)cadastres));
                    }
                    else
                    {
                        sb.Append(GetLigneTotalFromISurfaceCadastrale((ISurfaceCadastrale)bien));
                    }
                    sb.AppendLine();
                    sb.AppendLine();
                }
            }
        }

        /// <summary>
        /// Formule l'ensemble "COMMUNE (code postal)" des cadastres.
        /// </summary>
        private static string ModeleGroupeCommune(Cadastre cadastre)
        {
            // The commune and postal code are appended as form fields bound to this parcel,
            // between literal " (" and ")", and the result is trimmed.
            WinnotTextBuilder<Cadastre> sb = new WinnotTextBuilder<Cadastre>(cadastre);

            sb.AppendFormField(c => c.LibelleCommune);

            sb.Append(" (");
            sb.AppendFormField(c => c.CodePostal);
            sb.Append(")");
            sb.Trim();

            return sb.ToString();
        }

        /// <summary>
        /// Contenance en lettres.
        /// </summary>
        public static string GetContenanceEnLettres(ISurfaceCadastrale bienOuCadastre,bool appendFormField = true)
        {
            // A zero area falls back to a single singular "centiare" phrase built from
            // CentiaresEnLettres, so the text is never empty.
            if (bienOuCadastre.Hectares + bienOuCadastre.Ares + bienOuCadastre.Centiares == 0)
            {
                WinnotTextBuilder<ISurfaceCadastrale> sbCa = new WinnotTextBuilder<ISurfaceCadastrale>(bienOuCadastre);
                // When appendFormField is true, a field bound to the value is inserted; when
                // false, plain text is written, as done for EDD collection totals.
                if (appendFormField)
                    sbCa.AppendFormField(c => c.CentiaresEnLettres);
                else
                    sbCa.Append(bienOuCadastre.CentiaresEnLettres);
                sbCa.Append(" centiare");
                return sbCa.ToString();
            }

            // Each unit has its own builder and appears only when above zero. It takes an "s" when
            // above one and a trailing space only if a smaller non-zero unit follows. Example: 1
            // ha 0 a 5 ca gives the hectare words, " hectare ", the centiare words, then "
            // centiares".
            WinnotTextBuilder<ISurfaceCadastrale> sbHa = new WinnotTextBuilder<ISurfaceCadastrale>(bienOuCadastre);
            if (bienOuCadastre.Hectares > 0)
            {
                if(appendFormField)
                    sbHa.AppendFormField(c => c.HectaresEnLettres);
                else
                    sbHa.Append(bienOuCadastre.HectaresEnLettres);

                sbHa.Append(" hectare");

                if (bienOuCadastre.Hectares > 1)
                    sbHa.Append("s");
                if (bienOuCadastre.Ares > 0 || bienOuCadastre.Centiares > 0)
                    sbHa.Append(" ");
            }

            WinnotTextBuilder<ISurfaceCadastrale> sbAr = new WinnotTextBuilder<ISurfaceCadastrale>(bienOuCadastre);
            if (bienOuCadastre.Ares > 0)
            {
                if (appendFormField)
                    sbAr.AppendFormField(c => c.AresEnLettres);
                else
                    sbAr.Append(bienOuCadastre.AresEnLettres);

                sbAr.Append(" are");

                if (bienOuCadastre.Ares > 1)
                    sbAr.Append("s");
                if (bienOuCadastre.Centiares > 0)
                    sbAr.Append(" ");
            }

            WinnotTextBuilder<ISurfaceCadastrale> sbCa2 = new WinnotTextBuilder<ISurfaceCadastrale>(bienOuCadastre);
            if (bienOuCadastre.Centiares > 0)
            {
                if (appendFormField)
                    sbCa2.AppendFormField(c => c.CentiaresEnLettres);
                else
                    sbCa2.Append(bienOuCadastre.CentiaresEnLettres);

                sbCa2.Append(" centiare");
                
                if (bienOuCadastre.Centiares > 1)
                    sbCa2.Append("s");
            }

            return sbHa.ToString() + sbAr + sbCa2;
        }

        /// <summary>
        ///  Contenance en chiffres.
        /// </summary>
        public static string GetContenanceEnChiffres(ISurfaceCadastrale bienOuCadastre,bool appendFormField = true)
        {
            // Mirrors the word version in figures with the abbreviations ha, a and ca and no
            // plurals. Example: 2 ha 0 a 30 ca gives "2 ha 30 ca", and a zero area gives the
            // centiares value followed by " ca".
            if (bienOuCadastre.Hectares + bienOuCadastre.Ares + bienOuCadastre.Centiares == 0)
            {
                WinnotTextBuilder<ISurfaceCadastrale> sbCa = new WinnotTextBuilder<ISurfaceCadastrale>(bienOuCadastre);
                if (appendFormField)
                    sbCa.AppendFormField(c => c.Centiares);
                else
                    sbCa.Append(bienOuCadastre.Centiares.ToString());
                sbCa.Append(" ca");
                return sbCa.ToString();
            }

            WinnotTextBuilder<ISurfaceCadastrale> sbHa = new WinnotTextBuilder<ISurfaceCadastrale>(bienOuCadastre);
            if (bienOuCadastre.Hectares > 0)
            {
                if (appendFormField)
                    sbHa.AppendFormField(c => c.Hectares);
                else
                    sbHa.Append(bienOuCadastre.Hectares.ToString());

                sbHa.Append(" ha");

                if (bienOuCadastre.Ares > 0 || bienOuCadastre.Centiares > 0)
                    sbHa.Append(" ");
            }

            WinnotTextBuilder<ISurfaceCadastrale> sbAr = new WinnotTextBuilder<ISurfaceCadastrale>(bienOuCadastre);
            if (bienOuCadastre.Ares > 0)
            {
                if (appendFormField)
                    sbAr.AppendFormField(c => c.Ares);
                else
                    sbAr.Append(bienOuCadastre.Ares.ToString());

                sbAr.Append(" a");

                if (bienOuCadastre.Centiares > 0)
                    sbAr.Append(" ");
            }

            WinnotTextBuilder<ISurfaceCadastrale> sbCa2 = new WinnotTextBuilder<ISurfaceCadastrale>(bienOuCadastre);
            if (bienOuCadastre.Centiares > 0)
            {
                if (appendFormField)
                    sbCa2.AppendFormField(c => c.Centiares);
                else
                    sbCa2.Append(bienOuCadastre.Centiares.ToString());
                sbCa2.Append(" ca");
            }

            return sbHa.ToString() + sbAr + sbCa2;
        }

        /// <summary>
        /// Modèle pour une ligne du bien.
        /// </summary>
        private static string GetLigneFromCadastre(Cadastre cad)
        {
            // Builds "- [préfixe P, ]section S, numéro N, [lieudit L, ]pour une contenance de
            // <words> (<figures>)." ending with a line break, with the undivided description in
            // front for undivided parcels. The prefix and lieu-dit appear only when they are
            // non-empty.
            WinnotTextBuilder sb = new WinnotTextBuilder();
            if (cad.PIndivise)
            {
                sb.Append(AjouterLigneIndivis(cad));
            }

            sb.Append("- ");
            if (!String.IsNullOrEmpty(cad.Prefixe))
            {
                sb.Append("préfixe ");
                sb.AppendFormField<Cadastre>(cad, c => c.Prefixe);
                sb.Append(", ");
            }

            sb.Append("section ");
            sb.AppendFormField<Cadastre>(cad, c => c.Section);
            sb.Append(", numéro ");
            sb.AppendFormField<Cadastre>(cad, c => c.Numero);
            sb.Append(", ");

            if (!String.IsNullOrEmpty(cad.LieuDit))
            {
                sb.Append("lieudit ");
                sb.AppendFormField<Cadastre>(cad, c => c.LieuDit);
                sb.Append(", ");
            }

            sb.Append("pour une contenance de ");
            sb.Append(GetContenanceEnLettres(cad,true));
            sb.Append(" (");
            sb.Append(GetContenanceEnChiffres(cad,true));
            sb.AppendLine(").");

            return sb.ToString();
        }

        /// <summary>
        /// Only undivided parcels produce text; all others yield an empty string. RedigerCadastre
        /// runs first so that Cda_text is current. The builder is then replaced by one created with
        /// a bookmark name built from the parcel's Id and BienId.
        /// </summary>
        private static string AjouterLigneIndivis(Cadastre cad)
        {
            WinnotTextBuilder sb = new WinnotTextBuilder();
            if (cad.PIndivise)
            {
                cad.RedigerCadastre();
                string cda_text = cad.Cda_text;
                sb = new WinnotTextBuilder(RtfTools.BookmarkName("CADAACT", "CDA_TEXT", "", cad.Id, cad.BienId));
                sb.AppendLine(cda_text);
            }
            return sb.ToString();
        }



        /// <summary>
        /// Get the total for all the Cadastres.
        /// </summary>		
        private static string GetLigneTotalFromISurfaceCadastrale(ISurfaceCadastrale iSurfaceCadastrale)
        {
            WinnotTextBuilder sb = new WinnotTextBuilder();

            // Totals of an EDD collection are written as plain text; totals of any other surface
            // are written as bound form fields.
            string sc = GetContenanceEnLettres(iSurfaceCadastrale,(iSurfaceCadastrale is CadastresEddCollection) ? false : true);
            sb.Append(sc);
            sb.Append(" (");

            string sc2 = GetContenanceEnChiffres(iSurfaceCadastrale, (iSurfaceCadastrale is CadastresEddCollection) ? false : true);
            sb.Append(sc2);
            sb.Append(").");

            return sb.ToString();
        }

        
        /// <summary>
        /// Renvoi la liste des cadastres filles d'un immeuble vendu provenant d'un immeuble en tête de copropriété.		
        /// </summary>
        /// <param name="bienVendu"> le bien vendu</param>
        public static IList<Cadastre> GetCadastresFilles(Bien bienVendu)
        {
            // Follows the chain from the lot through Copropriete and CoproprieteMere to the head
            // building's latest modificative EDDs, and keeps those matching the lot's Lots. Their
            // constituent parcels are merged, with Contains filtering duplicates. Any missing link
            // returns an empty list, never null.
            IList<Cadastre> cadastres = new List<Cadastre>();
            if (bienVendu.Copropriete != null)
            {
                Bien immeubleTeteCopropriete = bienVendu.Copropriete.CoproprieteMere;
                if (immeubleTeteCopropriete != null)
                {
                    if (immeubleTeteCopropriete.Copropriete != null)
                    {
                        IEnumerable<Edd> edds = RedactionEdd.GetEddsFromLots(bienVendu.Lots, immeubleTeteCopropriete.Copropriete.GetLastEddModificatifs());
                        foreach (var edd in edds)
                        {
                            if (edd.CadastresConstituants != null)
                            {
                                foreach (var cadastre in edd.CadastresConstituants)
                                    if (!cadastres.Contains(cadastre))
                                        cadastres.Add(cadastre);
                            }
                        }
                    }
                }
            }
            return cadastres;
        }

        /// <summary>
        /// Rédige le tableau cadastral du notaire.
        /// </summary>
        /// <param name="bien"></param>
        /// <returns></returns>
        public static string RedigerTableauCadastral(Bien bien)
        {
            // A null parcel list makes the overload below resolve the parcels from the property
            // itself.
            return RedigerTableauCadastral(bien, null);
        }

        /// <summary>
        /// Rédige le tableau cadastral du notaire.
        /// </summary>
        /// <param name="bien"></param>
        /// <param name="cadastresFille"></param>
        /// <returns></returns>
        public static string RedigerTableauCadastral(Bien bien, IList<Cadastre> cadastresFille)
        {
            if (bien == null)
                return string.Empty;

            // The builder starts with a bookmark name built from the property Id and, for a lot,
            // the parent's number (0 for any other property).
            WinnotTextBuilder sb = new WinnotTextBuilder(RtfTools.BookmarkName("DESAACT", "CADASTRE", "", bien.Id, bien.IsFilleCopropriete ? bien.CoproprieteMereNum : 0));
            IList<Cadastre> Cadastres = bien.Cadastres;

            if (cadastresFille == null)
            {
                // Copropriété
                if (bien.IsFilleCopropriete)
                {
                    // Repeats the EDD walk of GetCadastresFilles, but loads the head building with
                    // Bien.GetBien from CoproprieteMereNum. If it is not found or has no
                    // co-ownership, the lot's own Cadastres are kept.
                    Bien immeubleTeteCopropriete = Bien.GetBien(bien.CoproprieteMereNum);
                    if (immeubleTeteCopropriete != null)
                    {
                        if (immeubleTeteCopropriete.Copropriete != null)
                        {
                            Cadastres = new List<Cadastre>();
                            IEnumerable<Edd> edds = RedactionEdd.GetEddsFromLots(bien.Lots, immeubleTeteCopropriete.Copropriete.GetLastEddModificatifs());
                            foreach (var edd in edds)
                            {
                                if (edd.CadastresConstituants != null)
                                {
                                    foreach (var cadastre in edd.CadastresConstituants)
                                    {
                                        if (!Cadastres.Contains(cadastre))
                                            Cadastres.Add(cadastre);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
                Cadastres = cadastresFille;

            // The table text from TableauCadastral.Rediger is trimmed and followed by a line
            // break.
            sb.AppendLine(TableauCadastral.Rediger(bien, Cadastres).Trim());
            return sb.ToString();
        }
    }
}

/*
 * Writes French deed text about a co-ownership's EDD records from Bien, Lot and Edd objects.
 * RedigerEddDivisionOuReunion picks a daughter property's DivisionReunion EDD and chains its four
 * stored paragraphs with the recap table from RedigerTableauDivisionOuReunion. RedigerBloc2 and
 * RedigerBloc4 write the project and modificatif paragraphs. Both start from the child lots
 * returned by LotFilsCollection.FromEdd and the operation type from GetTypeOperationDivision, and
 * both assemble sentences from the private Write* fragment helpers. FromBien lists a
 * co-ownership's EDDs through RedigerEddListe, RedigerEdd and TransformEddTexte, which tags each
 * EDD text with a bookmark. Each method builds its own text builder; the only shared values are
 * the static heading strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using ZalsaRen.Common;
using ZalsaRen.Common.Text;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;


namespace ZalsaRen.WinNotaires.Redaction.Biens
{

    /// <summary>
    /// Holds no instance state: every member is static, and the public heading fields are the only
    /// values shared between calls.
    /// </summary>
    public class RedactionEdd
    {

        /// <summary>
        /// Headings are upper-cased once, at class initialisation, with the culture current at that
        /// moment; RedigerBloc4 prints Titre4 and RedigerTableauDivisionOuReunion prints Titre5.
        /// </summary>
        public static String RedactionEddDivTitre1 = "Désignation complète de l'immeuble".ToUpper();
        public static String RedactionEddDivTitre3 = "Etat descriptif de division et règlement de copropriété".ToUpper();
        public static String RedactionEddDivTitre4 = "Modificatif de l'état descriptif de division".ToUpper();
        public static String RedactionEddDivTitre5 = "TABLEAU RECAPITULATIF DE LA MODIFICATION DE L’ETAT DESCRIPTIF DE DIVISION".ToUpper();

        /// <summary>
        /// Rediger la mention de division ou de réunion pour une fille copro
        /// (première fille provenant d'une division ou d'une réunion)
        /// </summary>
        /// <param name="ficheFille">ficheFille</param>
        /// <returns>Chaine de caractère</returns>
        public static string RedigerEddDivisionOuReunion(Bien ficheFille)
        {

            // Si le bien n'est pas de type copro alors on arrète là.
            if (!ficheFille.IsFilleCopropriete || ficheFille.Copropriete == null)
            {
                // Thrown both when the flag is false and when it is set but Copropriete is null,
                // because the error message below reads Copropriete.CoproprieteMere.
                throw new ApplicationException("Le bien n'est pas de type copropriété.\r\nSeuls les biens de type copropriété peuvent faire l'objet d'une division ou réunion de lots");
            }

            IList<Lot> lots_fille_vendus = ficheFille.Lots;
            // Gathers the EDDs from both per-lot lists, RCP entries first, then volume entries,
            // and keeps only DivisionReunion formalities. Duplicates are removed by Id, keeping
            // the first occurrence: two lots pointing at the same EDD give one entry.
            List<Edd> eddList = lots_fille_vendus.SelectMany(l => l.EDDRcps).Concat(lots_fille_vendus.SelectMany(l => l.EDDVolumes)).Where(e => e.TypeFormalite == TypeFormalite.DivisionReunion).GroupBy(e => e.Id).Select(g => g.FirstOrDefault()).ToList();
            if (!eddList.Any())
            {
                // An empty list is reported as an ApplicationException rather than as empty text,
                // so callers must catch it instead of testing the result.
                throw new ApplicationException("Il n'existe aucun EDD dont l'état est : 'en cours de rédaction' dans la copropriété" + ficheFille.Copropriete.CoproprieteMere.Genre + " .\r\nIl doit y avoir un EDD dont l'état est : 'en cours de rédaction' sur cette copropriété");
            }

            WinnotTextBuilder sdes = new WinnotTextBuilder();

            // Only the first matching EDD is written and any others are ignored; because RCP
            // entries were concatenated first, an RCP EDD wins over a volume EDD.
            var edd = eddList.First();
            var lots = LotFilsCollection.FromEdd(edd).ToList();

            //** Paragraphe ID 1 ***
            sdes.AppendLine(edd.RedacDiv1);
            sdes.AppendLine();


            //** Paragraphe ID 3 ***
            sdes.AppendLine(edd.RedacDiv2);


            //** Paragraphe ID 2 ***
            sdes.AppendLine();
            sdes.AppendLine(edd.RedacDiv3);
            sdes.AppendLine();


            // The stored texts RedacDiv1 to RedacDiv4 come out in that order, each separated by
            // one empty line, and are followed by the recap table.
            sdes.AppendLine(edd.RedacDiv4);
            sdes.AppendLine();

            //** Paragraphe ID 5 ***
            sdes.AppendLine(RedigerTableauDivisionOuReunion(edd));
            //******

            return sdes.ToString();
        }


        /// <summary>
        /// Builds the recap table section for one EDD: a framed heading and the legal sentence,
        /// then a table of every parent and child lot involved. Returns an empty string, discarding
        /// the heading already written, when the EDD is null or has no child lots or no parent
        /// lots.
        /// </summary>
        public static String RedigerTableauDivisionOuReunion(Edd edd)
        {
            if (edd == null)
                return string.Empty;

            WinnotTextBuilder sb = new WinnotTextBuilder();

            // The title sits between the two @D markers and the two @F markers, the same framing
            // used for every heading in this class.
            sb.Append("@DG");
            sb.Append("@DS");
            sb.AppendLine(RedactionEddDivTitre5);
            sb.Append("@FG");
            sb.Append("@FS");
            sb.AppendLine("Conformément aux dispositions des articles 71-6 et 71-7 du Décret n° 55-1350 du 14 octobre 1955, la modification à l'état descriptif de division qui vient d'être constatée, est résumée dans le tableau ci-dessous :");
            sb.AppendLine();

            // Duplicates by Id in this list are removed before the table rows are built.
            List<Lot> lotsFils = LotFilsCollection.FromEdd(edd).ToList();

            if (!lotsFils.Any())
                return string.Empty;

            // les lots parents
            var lotsParents = lotsFils.SelectMany(l => l.LotsParents).GroupBy(l => l.Id).Select(g => g.First()).ToList();
            // les lots parents
            var lotsParentsSortie = lotsParents.GroupBy(l => l.Id).Select(g => g.First()).ToList();

            if (!lotsParents.Any())
                return string.Empty;

            var lotsFilsSortie = lotsFils.GroupBy(l => l.Id).Select(g => g.First()).ToList();
            if (!lotsFilsSortie.Any())
                return string.Empty;

            // Parents and children are merged, so a lot that is both a parent and a child appears
            // once, and the rows are ordered by NumDecimal. Example: parents [5] and children [12,
            // 13] give rows 5, 12, 13.
            var lotsEntreSortie = lotsParentsSortie.Concat(lotsFilsSortie).GroupBy(l => l.Id).Select(g => g.First()).OrderBy(l => l.NumDecimal).ToList();
            var typeOperation = edd.GetTypeOperationDivision();

            sb.Append(RedactionLot.ModeleRCPTableauRecapitulatifLots(lotsEntreSortie, typeOperation));

            return sb.ToString();

        }

        /// <summary>
        /// Rediger le paragraphe du projet de division ou de réunion et vente
        /// </summary>
        /// <param name="edd">edd</param>
        /// <returns>Chaine de caractère</returns>
        public static String RedigerBloc2(Edd edd)
        {
            // Returns an empty string when FromEdd yields no child lots or the operation type is
            // Aucune, so the result can be appended unconditionally.
            var lots = LotFilsCollection.FromEdd(edd).ToList();
            if (!lots.Any())
                return string.Empty;

            TypeOperationEdd typeOperation = edd.GetTypeOperationDivision();

            if (typeOperation == TypeOperationEdd.Aucune)
                return string.Empty;

            // For DivisionEtReunion, the parents are those of the first child whose Id occurs
            // exactly once in the list; otherwise they are those of the first child. First throws
            // InvalidOperationException if no Id occurs exactly once.
            var lotsParents = typeOperation == TypeOperationEdd.DivisionEtReunion
                                  ? lots.GroupBy(l => l.Id).Where(g => g.Count() == 1).First().ToList().First().LotsParents.ToList()
                                  : lots.First().LotsParents.ToList();

            // Sold lots are the children sharing at least one parent Id with lotsParents. Example,
            // a division of lot 5 into 12 and 13: lotsParents is [5] and lotsVendus is [12, 13].
            // The text then reads 'subdiviser ledit', the lot type, the count 2 converted by
            // NombreToLettres, and the plural type.
            var lotsVendus = lots.Where(l => l.LotsParents.Any(p1 => lotsParents.Any(p2 => p2.Id == p1.Id))).ToList();

            // Guards the lotsParents.First() calls that supply the lot type in the wording below.
            if (!lotsParents.Any())
                return string.Empty;

            var sb = new StringBuilder();

            sb.Append("@DG");
            sb.Append("@DS");
            sb.AppendLine(string.Format("Projet de {0} et vente", GetTypeProjet(typeOperation)).ToUpper());
            sb.Append("@FG");
            sb.Append("@FS");
            sb.Append(Environment.NewLine);

            // Grammar follows the operation. Reunion gives 'des' and a plural type; the other
            // types give 'du' and the singular. The type always comes from the first parent.
            sb.Append(@"Dans l'ensemble immobilier ci-dessus désigné, le VENDEUR est propriétaire ");
            sb.Append(typeOperation == TypeOperationEdd.Reunion ? "des" : "du");
            sb.Append(" ");
            sb.Append(lotsParents.First().TypeLotEnToutesLettres);
            sb.Append(typeOperation == TypeOperationEdd.Reunion ? "s" : "");
            sb.Append(" ");
            sb.Append(RedactionLot.NumerosDeLotEnumeres(lotsParents, true, false));
            sb.Append(" dont la désignation suit : ");

            // Each parent gets its own line with its number in words and digits, followed by the
            // designation written with the VTE option.
            foreach (var lotParent in lotsParents)
            {
                sb.Append(Environment.NewLine);
                sb.Append("- ");
                sb.Append(RedactionLot.WriteLotNumeroToutesLettresEtChiffre(lotParent, true));
                sb.Append(" ");
                sb.Append(RedactionLot.WriteLotDesignation(lotParent, "VTE"));
            }

            sb.Append(Environment.NewLine);
            sb.Append("Afin de régulariser la présente vente, le VENDEUR entend ");

            if (typeOperation == TypeOperationEdd.Reunion)
            {
                sb.Append("modifier les ");
                sb.Append(lotsParents.First().TypeLotEnToutesLettres);
                sb.Append("s dessus et les réunir pour n'en former plus qu'un.");
            }
            else
            {
                sb.Append("subdiviser ledit ");
                sb.Append(lotsParents.First().TypeLotEnToutesLettres);
                sb.Append(" en ");
                sb.Append(NombreToLettres.Convert(lotsVendus.Count()));
                sb.Append(" ");
                sb.Append(lotsParents.First().TypeLotEnToutesLettres);
                sb.Append("s");
                // Only a plain Division ends the sentence here; DivisionEtReunion continues it
                // with the numbers of the sold lots below.
                if (typeOperation == TypeOperationEdd.Division)
                {
                    sb.Append(".");
                }

            }
            if (typeOperation == TypeOperationEdd.DivisionEtReunion)
            {
                sb.Append(" portant respectivement les ");
                sb.Append(RedactionLot.NumerosDeLotEnumeres(lotsVendus, true, false));
                sb.Append(".");

                // gestion des lots non vendus dont le parent est = au parent du lot vendu
                var lotsNonVendus = lots.Except(lotsVendus);
                // The attachment sentence is written only when exactly one child is unsold and
                // that child has more than one parent. Its parents that are also sold children are
                // stated to be attached to its remaining parents, which belong to the buyer.
                if (lotsNonVendus.Count() == 1)
                {
                    var lotNonVendu = lotsNonVendus.Single();
                    var lotsparentNonVendus = lotNonVendu.LotsParents;
                    if (lotsparentNonVendus.Count() > 1)
                    {
                        sb.Append(Environment.NewLine);
                        sb.Append("Le");
                        // Intersect matches the unsold child's parents against the sold children
                        // by Lot equality; its count chooses 'Le' or 'Les' and 'sera' or 'seront'.
                        var lots_same_lots_parents = lotsparentNonVendus.Intersect(lotsVendus).ToList();
                        sb.Append(lots_same_lots_parents.Count() > 1 ? "s" : "");
                        sb.Append(" ");
                        sb.Append(RedactionLot.NumerosDeLotEnumeres(lots_same_lots_parents, true, true));
                        sb.Append(" ");
                        sb.Append(lots_same_lots_parents.Count() > 1 ? "seront" : "sera");
                        sb.Append(" rattaché au");
                        // When every such parent was also a sold child, nothing is named after
                        // 'rattaché au'.
                        var lots_other_parents_to_be_same = lotsparentNonVendus.Except(lots_same_lots_parents).ToList();
                        if (lots_other_parents_to_be_same.Any())
                        {
                            sb.Append(lots_other_parents_to_be_same.Count() > 1 ? "x" : "");
                            sb.Append(" ");
                            sb.Append(RedactionLot.NumerosDeLotEnumeres(lots_other_parents_to_be_same, true, true));
                        }
                        sb.Append(" appartenant à l'ACQUEREUR.");
                    }

                }
            }
            sb.Append(Environment.NewLine);
            sb.Append(Environment.NewLine);

            // The surveyor's name and residence are emitted as the literal '++++'.
            sb.Append("A cet effet, il a demandé à ++++, Géomètre - Expert, demeurant à ++++ d'établir un plan,");
            // The suffix 's' is added to each word except for Reunion. For a Reunion the text
            // reads 'le lot nouvellement créé, coté et surfacé'.
            sb.Append(string.Format(" faisant apparaître en teintes distinctes le{0} lot{0} nouvellement créé{0}, coté{0} et surfacé{0}.", typeOperation == TypeOperationEdd.Reunion ? "" : "s"));
            sb.Append(" Une copie de ce plan est ci - annexée.");

            return sb.ToString();
        }

        /// <summary>
        /// Rediger le paragraphe du modificatif de l'état descriptif de division
        /// </summary>
        /// <param name="edd">edd</param>
        /// <returns>Chaine de caractère</returns>
        public static String RedigerBloc4(Edd edd)
        {
            // Returns empty when there are no child lots or none of them has a parent. Otherwise
            // the heading, the intro line and the closing annex lines are written for every
            // operation type, Aucune included.
            var lotsFils = LotFilsCollection.FromEdd(edd).ToList();
            if (!lotsFils.Any())
                return string.Empty;

            // Les parents des lots fils
            var parents = lotsFils.SelectMany(l => l.LotsParents).GroupBy(l => l.Id).Select(g => g.First()).ToList().ToList();
            if (!parents.Any())
                return string.Empty;

            var typeOperation = edd.GetTypeOperationDivision();

            var sb = new StringBuilder();

            sb.Append("@DG");
            sb.Append("@DS");
            sb.AppendLine(RedactionEddDivTitre4);
            sb.Append("@FG");
            sb.Append("@FS");

            sb.AppendLine("En conséquence de ce qui est relaté ci-dessus, il est procédé par les présentes :");

            // Each branch chains fragments from WriteAnnulation, WriteRemplacement or
            // WriteCreation, and WriteDesignation. WriteAnnulation ends with 'du fait de ', so the
            // branch must append the end of that sentence right after it.
            switch (typeOperation)
            {
                case TypeOperationEdd.Division:

                    // ****************
                    // DIVISION D'UN LOT
                    // ****************

                    // ANNULATION des parents
                    sb.Append(WriteAnnulation(parents));
                    sb.Append("sa division.");
                    sb.Append(Environment.NewLine);

                    // REMPLACEMENT par les fils
                    sb.Append(WriteRemplacement(parents, lotsFils));
                    sb.Append(".");
                    sb.Append(Environment.NewLine + Environment.NewLine);

                    // DESIGNATION des fils
                    sb.Append(WriteDesignation(lotsFils));

                    break;

                case TypeOperationEdd.Reunion:

                    // ****************
                    // REUNION
                    // ****************

                    // ANNULATION des parents
                    sb.Append(WriteAnnulation(parents));
                    sb.Append("leur réunion.");
                    sb.Append(Environment.NewLine);

                    // REMPLACEMENT par le premier fils : le seul restant
                    sb.Append(WriteRemplacement(parents, lotsFils.Take(1).ToList()));
                    sb.Append(".");
                    sb.Append(Environment.NewLine + Environment.NewLine);

                    // The designation uses the children deduplicated by Id, so repeated entries of
                    // the same lot are described once.
                    var lotsVendus = lotsFils.GroupBy(l => l.Id).Select(g => g.First()).ToList();
                    if (lotsVendus.Any())
                    {
                        // DESIGNATION du premier fils
                        sb.Append(WriteDesignation(lotsVendus));
                    }
                    break;

                case TypeOperationEdd.DivisionEtReunion:

                    // ****************
                    // DIVISION ET REUNION
                    // ****************

                    var groupeParentIdentique = lotsFils.GroupBy(l => l.Id).Where(g => g.Count() == 1).SelectMany(g => g).ToList();
                    if (!groupeParentIdentique.Any())
                        break;

                    // The parents of the first single-occurrence child are annulled. lotParent,
                    // the first of them, supplies the lot type and the numbers of its own
                    // LotsFils.
                    var lotsParentfil = groupeParentIdentique.First().LotsParents.ToList();

                    var lotParent = lotsParentfil.First();

                    // ANNULATION des parents
                    sb.Append(WriteAnnulation(lotsParentfil));

                    sb.Append("sa division en ");
                    sb.Append(lotParent.TypeLotEnToutesLettres);
                    sb.Append("s ");
                    sb.Append(RedactionLot.NumerosDeLotEnumeres(lotParent.LotsFils, true, false));
                    sb.Append(".");

                    var nouveaux_lots = lotsFils.GroupBy(l => l.Id).Where(g => g.Count() > 1).SelectMany(g => g).ToList();
                    if (nouveaux_lots.Any())
                    {
                        var other_lots = nouveaux_lots.SelectMany(l => l.LotsParents).GroupBy(p => p.Id).Select(g => g.First()).ToList();

                        // Parents that are not themselves single-occurrence children are annulled
                        // as merged into the others. Example, assuming Lot equality matches the
                        // same lot: ids [20, 21, 22, 22], where 22 has parents 21 and 11, give
                        // other_lots [21, 11], resultans_to_remove [11] and rea_to_present [21].
                        var resultans_to_remove = other_lots.Except(groupeParentIdentique).ToList();

                        sb.Append(Environment.NewLine);
                        sb.Append(WriteAnnulation(resultans_to_remove));
                        // Possessive and plural follow the count of annulled lots: one gives 'sa
                        // réunion au', more give 'leur réunion aux' and a plural type.
                        sb.Append(resultans_to_remove.Count() == 1 ? "sa" : "leur");
                        sb.Append(" réunion au");
                        sb.Append(resultans_to_remove.Count() == 1 ? "" : "x");
                        sb.Append(" ");
                        sb.Append(lotParent.TypeLotEnToutesLettres);
                        sb.Append(resultans_to_remove.Count() == 1 ? "" : "s");
                        sb.Append(" ");

                        var rea_to_present = other_lots.Except(resultans_to_remove).ToList();
                        sb.Append(RedactionLot.NumerosDeLotEnumeres(rea_to_present, true, false));
                        sb.Append(".");

                        sb.Append(Environment.NewLine);
                        // Single-occurrence children that are not parents of a repeated child are
                        // written as created from lotParent's group; in the example above this is
                        // lot 20.
                        var lotsVendusDivRea = groupeParentIdentique.Except(other_lots).ToList();
                        sb.Append(WriteCreation(lotsVendusDivRea, lotsParentfil));
                        sb.Append(".");

                        sb.Append(Environment.NewLine);
                        // Repeated children are deduplicated by Id and written as created from all
                        // their parents, for example lot 22 from lots 21 and 11.
                        var lotsDivRea = nouveaux_lots.GroupBy(l => l.Id).Select(g => g.First()).ToList();
                        sb.Append(WriteCreation(lotsDivRea, other_lots));
                        sb.Append(".");

                        sb.Append(Environment.NewLine);
                        sb.Append(Environment.NewLine);


                        // DESIGNATION des lots
                        var lotsFilsPourDescriptif = other_lots.Except(resultans_to_remove).ToList();
                        sb.Append(WriteDesignation(lotsFilsPourDescriptif, true));

                    }

                    break;

                case TypeOperationEdd.Aucune:
                    break;
            }

            // These closing lines are written for every operation type, with '++++' emitted
            // literally.
            sb.AppendLine("Aux présentes il sera annexé après mention :");
            sb.AppendLine("++++");

            return sb.ToString();
        }

        /// <summary>
        /// For each lot, ordered by NumDecimal, writes an intro sentence, then a line with the
        /// number and the designation using the VTE option. pasVendu inserts ', qui ne sera pas
        /// vendu, ' into the intro. An empty list gives an empty string.
        /// </summary>
        private static String WriteDesignation(List<Lot> lots, bool pasVendu = false)
        {
            var sb = new StringBuilder();

            foreach (var lot in lots.OrderBy(l => l.NumDecimal))
            {
                sb.Append("La désignation du ");
                sb.Append(RedactionLot.WriteLotNumeroToutesLettresEtChiffre(lot, true));
                if (pasVendu)
                {
                    sb.Append(", qui ne sera pas vendu, ");
                }

                sb.Append(" est la suivante :");
                sb.Append(Environment.NewLine);

                sb.Append(RedactionLot.WriteLotNumeroToutesLettresEtChiffre(lot, true));
                sb.Append(" : ");
                sb.Append(RedactionLot.WriteLotDesignation(lot, "VTE")); sb.Append(Environment.NewLine);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Fragment naming the annulled lots, with article and plural chosen from the count and the
        /// type taken from the first lot, so the list must not be empty. The result ends with 'du
        /// fait de ' and is incomplete on its own.
        /// </summary>
        private static String WriteAnnulation(List<Lot> lotsParents)
        {
            var sb = new StringBuilder();

            sb.Append("- A l'annulation ");
            sb.Append(lotsParents.Count() > 1 ? "des" : "du");
            sb.Append(" ");
            sb.Append(lotsParents.First().TypeLotEnToutesLettres);
            sb.Append(lotsParents.Count() > 1 ? "s" : "");
            sb.Append(" ");
            sb.Append(RedactionLot.NumerosDeLotEnumeres(lotsParents, true, false));
            sb.Append(" du fait de ");

            return sb.ToString();
        }

        /// <summary>
        /// 'son' or 'leur' follows the parent count, and the plural marks follow the child count.
        /// One parent and two children give '- A son remplacement par les nouveaux', the plural
        /// type and the numbers. The type comes from the first child, and the caller adds the final
        /// period.
        /// </summary>
        private static String WriteRemplacement(List<Lot> lotsParents, List<Lot> lotsFils)
        {
            var sb = new StringBuilder();

            sb.Append("- A ");
            sb.Append(lotsParents.Count() > 1 ? "leur" : "son");
            sb.Append(" remplacement par le");
            sb.Append(lotsFils.Count() > 1 ? "s" : "");
            sb.Append(" nouveau");
            sb.Append(lotsFils.Count() > 1 ? "x" : "");
            sb.Append(" ");
            sb.Append(lotsFils.First().TypeLotEnToutesLettres);
            sb.Append(lotsFils.Count() > 1 ? "s" : "");
            sb.Append(" ");
            sb.Append(RedactionLot.NumerosDeLotEnumeres(lotsFils, true, false));

            return sb.ToString();
        }

        /// <summary>
        /// Names the created lots after 'NUMERO' and their origin lots in parentheses, each with
        /// its own article and plural. Both lists need at least one element for the First calls.
        /// </summary>
        private static String WriteCreation(List<Lot> lotsFils, List<Lot> lotsParents)
        {
            var sb = new StringBuilder();

            sb.Append("- A la création ");
            sb.Append(lotsFils.Count() > 1 ? "des" : "du");
            sb.Append(" ");
            sb.Append(lotsFils.First().TypeLotEnToutesLettres);
            sb.Append(lotsFils.Count() > 1 ? "s" : "");
            sb.Append(" NUMERO ");
            sb.Append(RedactionLot.NumerosDeLotEnumeres(lotsFils, false, true));
            sb.Append(@" (provenant ");
            sb.Append(lotsParents.Count() > 1 ? "des" : "du");
            sb.Append(" ");
            sb.Append(lotsParents.First().TypeLotEnToutesLettres);
            sb.Append(lotsParents.Count() > 1 ? "s" : "");
            sb.Append(" ");
            sb.Append(RedactionLot.NumerosDeLotEnumeres(lotsParents, true, false));
            sb.Append(")");

            return sb.ToString();
        }

        /// <summary>
        /// Supplies the noun for the RedigerBloc2 heading 'Projet de ... et vente'. Aucune and any
        /// other value give an empty string.
        /// </summary>
        private static String GetTypeProjet(TypeOperationEdd typeOperation)
        {
            switch (typeOperation)
            {
                case TypeOperationEdd.Division: return "division";
                case TypeOperationEdd.Reunion: return "réunion";
                case TypeOperationEdd.DivisionEtReunion: return "division/réunion";
                default: break;
            }

            return string.Empty;
        }

        /// <summary>
        /// Fills a new list through RedactionHelper.AddEddFromLots, passing lots and inlist through
        /// as given.
        /// </summary>
        public static IEnumerable<Edd> GetEddsFromLots(IEnumerable<Lot> lots, IEnumerable<Edd> inlist)
        {
            List<Edd> eddlist = new List<Edd>();

            RedactionHelper.AddEddFromLots(eddlist, lots, inlist);

            return eddlist;
        }

        /// <summary>
        /// Returns EDDs only when the sold property has a Copropriete whose CoproprieteMere exists
        /// and itself has a Copropriete; otherwise it returns an empty list. Repeats are skipped
        /// with List.Contains, which uses Edd equality.
        /// </summary>
        public static IEnumerable<Edd> GetEddFilles(Bien bienVendu, IEnumerable<Edd> sourceEdds)
        {
            List<Edd> eddFilleList = new List<Edd>();

            if (bienVendu.Copropriete != null)
            {
                Bien ficheMere = bienVendu.Copropriete.CoproprieteMere;
                if (ficheMere != null && ficheMere.Copropriete != null)
                {
                    // Pour les EDD de chaque lot vendu :
                    IEnumerable<Edd> eddSet = RedactionEdd.GetEddsFromLots(bienVendu.Lots, sourceEdds);
                    foreach (Edd edd in eddSet)
                    {
                        if (!eddFilleList.Contains(edd))
                            eddFilleList.Add(edd);
                    }
                }
            }
            return eddFilleList;
        }

        /// <summary>
        /// Writes the sentence that opens with 'Cet ensemble immobilier a fait l'objet' and lists
        /// copro's EDDs, with eddToExclude removed by Id. Returns an empty string, with nothing
        /// appended, when copro has no EDDs.
        /// </summary>
        public static string FromBien(Bien bien, Copropriete copro, Edd eddToExclude = null)
        {
            WinnotTextBuilder sdes = new WinnotTextBuilder();

            IEnumerable<Edd> eddList = copro.GetEDDs();
            if (eddList == null || !eddList.Any())
                return String.Empty;

            sdes.Append("Cet ensemble immobilier a fait l'objet ");
            // The volume wording is used only when the co-ownership has at least one Division EDD
            // and at least one Modificatif EDD; otherwise all EDDs are listed plainly.
            if (eddList.Any(e => e.TypeEDD == TypeEdd.Division)
                && eddList.Any(e => e.TypeEDD == TypeEdd.Modificatif))
            {
                // Dans le cas modificatif, prendre uniquement ceux dont l'edd initial est nul et dont l'edd résultant est le dernier modificatif de la branche.
                IEnumerable<Edd> eddMods = eddList
                    .Where(e =>
                        e.TypeEDD == TypeEdd.Modificatif
                        && e.EddInitial == null
                    )
                    .Select(e => e.GetEddBranche().GetLastEddModificatif());
                var eddModificatifList = eddMods
                    .Where(e =>
                        e != null
                    ).ToList();

                if (eddToExclude != null)
                    eddModificatifList = eddModificatifList.Where(e => e.Id != eddToExclude.Id).ToList();

                // The cadastral base is written further down only if at least one kept last
                // modificatif has constituent parcels.
                bool inclureAssietteCadastrale = eddModificatifList.Any(e => e.CadastresConstituants != null && e.CadastresConstituants.Any());

                // Dans le cas division, prendre uniquement ceux dont l'edd initial est nul et dont l'edd résultant est le dernier modificatif de la branche.
                IEnumerable<Edd> eddDivisionList = eddList.Where(e => e.TypeEDD == TypeEdd.Division && e.EddInitial == null);
                List<Edd> eddListModificatif = eddDivisionList
                    .Select(e => e.GetEddBranche().GetLastEddModificatif())
                    .Where(e => e != null)
                    .ToList();

                // eddListInit holds every EDD of each division branch, flattened, so the opening
                // list names the whole chain; eddListModificatif keeps only each branch's last
                // modificatif.
                List<Edd> eddListInit = eddDivisionList.SelectMany(e => e.GetEddBranche()).ToList();
                if (eddToExclude != null)
                {
                    eddListModificatif = eddListModificatif.Where(e => e.Id != eddToExclude.Id).ToList();
                    eddListInit = eddListInit.Where(e => e.Id != eddToExclude.Id).ToList();
                }

                RedigerEddListe(sdes, eddListInit, inclureAssietteCadastrale);

                // The resulting lots of those last modificatifs are deduplicated by Id and written
                // as volumes by RedactionLot.FromVolumes.
                IEnumerable<Lot> lots = eddListModificatif.Where(e => e.LotsResultants != null).SelectMany(e => e.LotsResultants)
                                                 .GroupBy(l => l.Id).Select(g => g.FirstOrDefault()).ToList();

                sdes.Append(RedactionLot.FromVolumes(lots));

                sdes.Append("Etant ici précisé :");

                // For each kept modificatif, a 'que le volume ... a fait l'objet' clause lists the
                // EDDs of its constituent lots.
                foreach (Edd edd in eddModificatifList)
                {
                    RedigerEddRcpFromVolumes(sdes, inclureAssietteCadastrale, edd.LotsConstituants.ToList());
                }
                sdes.Append(Environment.NewLine);
                sdes.Append("Tels que lesdits volumes existent, avec tous les droits et servitudes y attachés résultant de l'état descriptif en volumes et de ses annexes sus-énoncés.");
                sdes.Append(Environment.NewLine);
            }
            else
            {
                if (eddToExclude != null)
                    eddList = eddList.Where(e => e.Id != eddToExclude.Id).ToList();

                RedigerEddListe(sdes, eddList);
            }
            // The text is trimmed, then closed with a single AppendLine, whichever branch produced
            // it.
            sdes.Trim();
            sdes.AppendLine();
            return sdes.ToString();
        }

        /// <summary>
        /// Clause for one group of volumes, with singular or plural from the count: two volumes
        /// give 'que les volumes ... ont fait l'objet '. It is followed by the RCP EDDs of those
        /// volumes, deduplicated by Id, through RedigerEddListe with isAssiseMixte as the cadastral
        /// flag.
        /// </summary>
        private static void RedigerEddRcpFromVolumes(WinnotTextBuilder sdes, bool isAssiseMixte, List<Lot> volumes)
        {
            sdes.Append(Environment.NewLine);
            sdes.Append(string.Format("que le{0} volume{0} ", volumes.Count() > 1 ? "s" : ""));
            sdes.Append(RedactionLot.NumerosDeLotEnumeres(volumes, false, true));
            sdes.Append(string.Format(" {0} fait l'objet ", volumes.Count() > 1 ? "ont" : "a"));

            List<Edd> edds = volumes.SelectMany(v => v.EDDRcps)
                .GroupBy(l => l.Id)
                .Select(g => g.First())
                .ToList();

            RedigerEddListe(sdes, edds, isAssiseMixte);
        }

        /// <summary>
        /// Rediger les lignes EDD
        /// </summary>
        /// <param name="sdes">sdes</param>
        /// <param name="edds">edds</param>
        /// <param name="inclureAssietteCadastrale">true si l'on doit redigier l'asiette caddastrale</param>
        private static void RedigerEddListe(WinnotTextBuilder sdes, IEnumerable<Edd> edds, Boolean inclureAssietteCadastrale = false)
        {
            // With one EDD, "d'" is written directly before its text, continuing 'fait l'objet'.
            // Any other count, zero included, gives 'de :' and a line break, and each entry is
            // prefixed by '- ' when there are several.
            sdes.Append(edds.Count() == 1 ? "d'" : "de :" + Environment.NewLine);

            // Edd résultant le plus récent
            Edd lastEddModificatif = edds.GetLastEddModificatif();
            foreach (Edd edd in edds)
            {
                sdes.Append(edds.Count() > 1 ? "- " : "");
                RedigerEdd(sdes, inclureAssietteCadastrale, lastEddModificatif, edd);
            }
        }

        /// <summary>
        /// Appends the bookmarked text and a line end. The cadastral block follows only when the
        /// flag is set, this EDD has the same Id as lastEddModificatif and it has at least one
        /// constituent parcel.
        /// </summary>
        private static void RedigerEdd(WinnotTextBuilder sdes, bool inclureAssietteCadastrale, Edd lastEddModificatif, Edd edd)
        {
            sdes.Append(TransformEddTexte(edd));
            sdes.Append(Environment.NewLine);
            // Redaction de l'assiette cadastrale du dernier Edd modificatif
            if (inclureAssietteCadastrale
                && lastEddModificatif != null
                && edd.Id == lastEddModificatif.Id
                && edd.CadastresConstituants != null && edd.CadastresConstituants.Any())
            {
                sdes.Append(Environment.NewLine);
                string pluralParcelle = "les parcelles suivantes";
                if (edd.CadastresConstituants.Count == 1)
                    pluralParcelle = "la parcelle suivante";

                // The preamble depends on the type of the last modificatif. Division gives 'Dont
                // l'assiette cadastrale est la suivante :'; other types give the volume wording,
                // singular 'la parcelle suivante' for exactly one parcel.
                string preambuleAssietteCadastrale = (lastEddModificatif != null && lastEddModificatif.TypeEDD == TypeEdd.Division) ? "Dont l'assiette cadastrale est la suivante :" : string.Format("Ledit volume ayant également pour assise cadastrale {0} :", pluralParcelle);
                preambuleAssietteCadastrale += Environment.NewLine;

                string redactionCadastre1 = RedactionCadastre.RedigerCadastres(edd.CadastresConstituants);
                string cadastre = preambuleAssietteCadastrale + redactionCadastre1;
                sdes.Append(cadastre);
            }
        }

        /// <summary>
        /// Wraps the EDD text in a bookmark whose name is built from 'EDD', 'EDD_TEXTE', a number,
        /// the EDD Id and its BienId, then passes the result through PreserveRtfInWinnot.
        /// </summary>
        private static String TransformEddTexte(Edd edd)
        {
            String texte = RtfTools.EmptyField(edd.Texte);
            // The number is the integer value of TypeFormalite, plus 10 for a Division EDD, and a
            // result of 0 becomes 9. A formality of value 2 on a Division EDD gives 12; value 0 on
            // a non-Division EDD gives 9.
            int bkmEDD = ((int)edd.TypeFormalite) + (edd.TypeEDD == TypeEdd.Division ? 10 : 0);
            if (bkmEDD == 0) bkmEDD = 9;

            return RtfTools.PreserveRtfInWinnot(RtfTools.InsertBookmark(RtfTools.BookmarkName("EDD", "EDD_TEXTE", bkmEDD.ToString(), edd.Id, edd.BienId), texte));
        }


    }


}

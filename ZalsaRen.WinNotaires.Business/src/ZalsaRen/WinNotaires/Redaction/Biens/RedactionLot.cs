/*
 * Builds the notarial text that designates the lots of a property (Bien) and returns it as RTF
 * wrapped in bookmarks through RtfTools. RedigerLots is the main entry point: it finds the
 * co-ownership behind the property, walks the latest modifying EDDs that the Copropriete returns,
 * and writes each active lot of the property as a numbered heading plus a body. For a private part
 * the body comes from RedigerLotRcp, which adds the general and particular share lines through
 * RedigerQuotePart; for other lot types it comes from RedigerLotVol. The bible argument switches
 * the layout: "RCP" groups private lots by building after the count from ModeleRCPDesignationLots,
 * and any other value lists the lots in one flat run after a one-line intro.
 * ModeleRCPTableauRecapitulatifLots and the private Write* helpers build a summary table with
 * share totals and division or reunion remarks, and FromVolumes writes a heading and list of
 * volumes.
 */
using System;
using System.Linq;
using System.Text;
using ZalsaRen.Common.Text;
using System.Collections.Generic;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Business;

namespace ZalsaRen.WinNotaires.Redaction.Biens
{
    /// <summary>
    /// Has no fields and only static members, so callers share no state and may call the methods in
    /// any order.
    /// </summary>
    public class RedactionLot
    {
        /// <summary>
        /// Returns empty for a null property, and also for a property outside any co-ownership
        /// whose TexteLots is empty. In every other case the built text is trimmed, passed through
        /// EmptyField and wrapped in a DESAACT/DA_LOTS bookmark keyed on the property Id.
        /// </summary>
        public static string RedigerLots(Bien bien, string bible)
        {
            if (bien == null)
                return string.Empty;

            StringBuilder sb = new StringBuilder();

            Bien biencopro = null;
            Copropriete copro = null;

            // A daughter co-ownership takes its mother (CoproprieteMere) as biencopro, and a
            // co-ownership property uses itself. Any other property, or one whose Copropriete is
            // null, falls through to the free-text branch at the end.
            if (bien.IsFilleCopropriete && bien.Copropriete != null)
            {
                biencopro = bien.Copropriete.CoproprieteMere;
                copro = bien.Copropriete;
            }
            else if (bien.IsCopropriete && bien.Copropriete != null)
            {
                biencopro = bien;
                copro = bien.Copropriete;
            }

            if (biencopro != null && copro != null)
            {

                // Only the property's active lots are written, and every EDD's resulting lots are
                // filtered against this set further down. If the set is null or empty nothing is
                // appended here, and the method still returns the final bookmark wrapping built
                // from an empty body.
                var coproLots = bien.LotsActifs;
                if (coproLots != null && coproLots.Count() > 0)
                {
                    // Obtenir la liste des EDD modificatifs
                    IList<Edd> edds = new List<Edd>(copro.GetLastEddModificatifs());

                    // Any bible other than "RCP" gets a single intro sentence between the @DG/@DS
                    // and @FG/@FS markers. "RCP" instead gets the lot count from
                    // ModeleRCPDesignationLots followed by fixed paragraphs.
                    if (bible != "RCP")
                    {
                        // Ajout des 2 phrases en début de paragraphe (seulement pour les essais standards ( et pas copropriétaires ))

                        sb.Append("@DG");
                        sb.Append("@DS");
                        sb.Append("La consistance des biens et droits immobiliers est la suivante :");
                        sb.Append("@FG");
                        sb.Append("@FS");
                        sb.Append(Environment.NewLine);
                        sb.Append(Environment.NewLine);
                    }

                    else
                    {
                        // ModeleRCPDesignationLots returns empty when bien.IsCopropriete is false,
                        // so a property reached only through IsFilleCopropriete gets just the
                        // fixed sentences below.
                        sb.Append(ModeleRCPDesignationLots(bien));
                        sb.Append(Environment.NewLine);
                        sb.Append("La désignation de ces lots est établie ci-après.");
                        sb.Append("Elle comprend, pour chacun d'eux, l'indication des parties privées faisant l'objet d'une propriété exclusive et particulière et une quote-part dans la propriété du sol indivis.");
                        sb.Append(Environment.NewLine);
                        sb.Append(Environment.NewLine);

                        sb.Append("Cette quote-part est exprimée en ++++");
                        sb.Append(Environment.NewLine);
                        sb.Append(Environment.NewLine);

                        sb.Append("Observation est ici faite que les numéros de caves, chambres de service et garages contenus dans cette désignation après l'indication du numéro du lot, se réfèrent exclusivement aux indications portées sur les plans ci-annexés, à l'exclusion de toutes autres et notamment, de tout numérotage pouvant être apposé sur les portes de ces locaux.");
                        sb.Append(Environment.NewLine);
                        sb.Append(Environment.NewLine);

                        sb.Append("L'ensemble immobilier objet des présentes comprend :");
                        sb.Append(Environment.NewLine);
                        sb.Append(Environment.NewLine);
                    }

                    #region 8.02.2.0, on traite les EDD modificatifs avec terrain construit qui auront 
                    // pour terrain commun le morceau de terrain associé sur l'EDD précédent. Mise en place pour éviter 
                    // une rédaction en double dans les lots du bien.

                    List<Cadastre> cadastres = new List<Cadastre>();
                    // An EDD whose constituent parcels include one already seen in an earlier EDD
                    // of the list is dropped, so the first EDD in list order keeps each parcel.
                    // Example: EDD A has {C1} and EDD B has {C1, C2}; B is skipped, and C2 is
                    // still recorded as seen. Parcels are matched by Cadastre equality through
                    // List.Contains.
                    List<Edd> edds_a_sauter = new List<Edd>();

                    foreach (Edd edd in edds)
                    {
                        if ((edd.CadastresConstituants) != null)
                        {
                            foreach (Cadastre c in (edd.CadastresConstituants))
                            {
                                if (cadastres.Contains(c))
                                {
                                    edds_a_sauter.Add(edd);
                                }
                                else
                                {
                                    cadastres.Add(c);
                                }
                            }
                        }
                    }

                    // Removal waits until the scan has finished so that the list being enumerated
                    // is not changed. An EDD that shares several parcels is listed once per shared
                    // parcel, and List.Remove just returns false on the later passes.
                    foreach (Edd edd in edds_a_sauter)
                    {
                        edds.Remove(edd);
                    }


                    // Collects the volume lots consumed by each Modificatif_CDC EDD that has
                    // resulting lots. The flat layout leaves these volumes out, because such an
                    // EDD prints its own "DANS LE(S) VOLUME(S)" heading naming its constituent
                    // lots.
                    List<Lot> volSuppr = new List<Lot>();

                    foreach (Edd edd in edds.Where(e => e.TypeEDD == TypeEdd.Modificatif_CDC))
                    {
                        if (edd.LotsResultants.Count > 0)
                        {
                            foreach (Lot vol in edd.LotsConstituants.Where(l => l.IsVolume))
                                volSuppr.Add(vol);
                        }
                    }


                    #endregion

                    foreach (Edd edd in edds)
                    {
                        // Contrôle afin de ne procéder qu'à la rédaction des lots appartenant au bien à rédiger
                        List<Lot> lotsResultantsSansDoublon = new List<Lot>((from resultant in edd.LotsResultants orderby resultant.NumDecimal select resultant).Distinct());
                        // Resulting lots are sorted by NumDecimal and then deduplicated. An EDD
                        // that shares no lot with the property's active lots is skipped entirely,
                        // including its volume heading.
                        if (coproLots.Intersect(lotsResultantsSansDoublon).Count() == 0)
                            continue;


                        if (edd.TypeEDD == TypeEdd.Modificatif_CDC)
                        {
                            IEnumerable<Lot> lotsConstituants = edd.LotsConstituants;

                            // The wording is singular for exactly one constituent lot and plural
                            // otherwise. Numbers come from NumerosDeLotEnumeres in NumDecimal
                            // order; constituents numbered 3, 1, 2 give "DANS LES VOLUMES NUMEROS
                            // 1, 2 et 3".
                            if (lotsResultantsSansDoublon.Count > 0 && lotsConstituants.Count() > 0)
                            {
                                string suppr = "DANS LES VOLUMES NUMEROS ";
                                if (lotsConstituants.Count() == 1)
                                    suppr = "DANS LE VOLUME NUMERO ";

                                suppr += NumerosDeLotEnumeres(lotsConstituants, writeTypeLot: true);

                                sb.Append("@DG");
                                sb.Append("@DS");
                                sb.Append(suppr);
                                sb.Append("@FG");
                                sb.Append("@FS");
                                sb.Append(Environment.NewLine);
                                sb.Append(Environment.NewLine);
                            }
                        }

                        if (lotsResultantsSansDoublon.Count > 0)
                        {
                            // The RCP layout makes two passes over the resulting lots. The first
                            // goes through the EDD's buildings in order and writes each building's
                            // private lots; the second writes the private lots that have no
                            // building. Only Partie_Privative lots are written here.
                            if (bible == "RCP")
                            {

                                bool premiereBoucle = false;

                                String batiment = "";

                                foreach (Batiment _batiment in edd.Batiments)
                                {
                                    // Each building's heading is prepared here but written only
                                    // before the first matching lot, then cleared so later lots of
                                    // that building don't repeat it. A building with none of the
                                    // property's lots prints nothing at all.
                                    batiment = "@DGBATIMENT " + _batiment.Denomination + " :@FG" + Environment.NewLine + Environment.NewLine;

                                    foreach (Lot lot in lotsResultantsSansDoublon)
                                    {
                                        if (coproLots.Contains(lot) && lot.TypeLot == TypeLot.Partie_Privative && lot.Batiment != null && lot.Batiment.Id == _batiment.Id)
                                        {
                                            StringBuilder sbTemp = new StringBuilder();

                                            if (batiment != string.Empty)
                                            {
                                                sbTemp.Append(batiment);
                                                batiment = string.Empty;
                                            }
                                            // WriteLotDesignation takes its bookmark prefix from
                                            // the lot type name, unlike the fixed LOTS prefix used
                                            // in the building-less pass below.
                                            sbTemp.Append(WriteLotNumeroToutesLettresEtChiffre(lot));
                                            sbTemp.Append(Environment.NewLine);
                                            sbTemp.Append(WriteLotDesignation(lot, bible));
                                            sbTemp.Append(Environment.NewLine);

                                            sb.Append(sbTemp.ToString());
                                            premiereBoucle = true;
                                        }
                                    }
                                }

                                // If any building heading was written, the lots without a building
                                // get a "BATIMENT ++++" heading before the first of them;
                                // otherwise they are written with no heading.
                                if (premiereBoucle)
                                    batiment = "@DGBATIMENT ++++ :@FG" + Environment.NewLine + Environment.NewLine;
                                else
                                    batiment = "";

                                foreach (Lot lot in lotsResultantsSansDoublon)
                                {
                                    if (coproLots.Contains(lot) && lot.TypeLot == TypeLot.Partie_Privative && lot.Batiment == null)
                                    {
                                        StringBuilder sbTemp = new StringBuilder();

                                        if (batiment != string.Empty)
                                        {
                                            sbTemp.Append(batiment);
                                            batiment = string.Empty;
                                        }

                                        sbTemp.Append(WriteLotNumeroToutesLettresEtChiffre(lot));
                                        sbTemp.Append(Environment.NewLine);
                                        // An empty body becomes one space before it is wrapped in
                                        // the LOTS/LOT_TEXTE bookmark. The bookmark name carries
                                        // "1" for a volume or "0" otherwise, plus the lot Id and
                                        // property Id.
                                        string lot_texte = RedigerLotRcp(lot, bible);
                                        if (string.IsNullOrEmpty(lot_texte))
                                            lot_texte = " ";

                                        string field = RtfTools.PreserveRtfInWinnot(
                                            RtfTools.InsertBookmark(
                                                RtfTools.BookmarkName("LOTS", "LOT_TEXTE", lot.IsVolume ? "1" : "0", lot.Id, lot.BienId), lot_texte));
                                        
                                        sbTemp.Append(field);
                                        sbTemp.Append(Environment.NewLine);

                                        sb.Append(sbTemp.ToString());
                                    }
                                }
                                continue;
                            }
                            else
                            {

                                // The flat layout follows resulting-lot order and writes each of
                                // the property's lots except the volumes in volSuppr. Private
                                // parts are headed "LOT NUMERO" and every other type "VOLUME
                                // NUMERO".
                                foreach (Lot lot in lotsResultantsSansDoublon)
                                {
                                    if (coproLots.Contains(lot) && !volSuppr.Contains(lot))
                                    {
                                        StringBuilder sbTemp = new StringBuilder();

                                        if (bible != "RCP")
                                            sbTemp.Append("@DG");

                                        if (lot.TypeLot == TypeLot.Partie_Privative)
                                            sbTemp.Append("LOT NUMERO ");
                                        else
                                            sbTemp.Append("VOLUME NUMERO ");

                                        // The number is written first in words, from
                                        // NombreToLettres.Convert on NumDecimal in upper case, and
                                        // then Numero in parentheses; a lot with Numero "12" ends
                                        // its heading with " (12)".
                                        sbTemp.Append(NombreToLettres.Convert(lot.NumDecimal).ToUpper());
                                        sbTemp.AppendFormat(" ({0})", lot.Numero);

                                        if (bible != "RCP")
                                            sbTemp.Append("@FG");

                                        sbTemp.Append(Environment.NewLine);

                                        string texte_redigerLot;
                                        // Private parts get the full description with shares from
                                        // RedigerLotRcp. Other types get only the Nature, Texte
                                        // and Complement lines from RedigerLotVol.
                                        if (lot.TypeLot == TypeLot.Partie_Privative)
                                            texte_redigerLot = RedigerLotRcp(lot, bible);
                                        else
                                            texte_redigerLot = RedigerLotVol(lot);

                                        if (string.IsNullOrEmpty(texte_redigerLot))
                                            texte_redigerLot = " ";

                                        string field = RtfTools.PreserveRtfInWinnot(
                                            RtfTools.InsertBookmark(
                                                RtfTools.BookmarkName("LOTS", "LOT_TEXTE", lot.IsVolume ? "1" : "0", lot.Id, lot.BienId), texte_redigerLot));

                                        sbTemp.Append(field);

                                        sbTemp.Append(Environment.NewLine);

                                        sb.Append(sbTemp.ToString());
                                    }
                                }
                            }
                        
                        }
                    }
                }
            }

            else
            {
                // Outside a co-ownership the property's free text TexteLots is used after
                // EmptyField. If that text is empty, the method returns an empty string with no
                // bookmark.
                if (!string.IsNullOrEmpty(bien.TexteLots))
                {
                    sb.Append(RtfTools.EmptyField(bien.TexteLots));
                    sb.Append(Environment.NewLine);
                }
                else
                    return ("");
            }

            // Each lot body already sits in its own bookmark, so the result nests those bookmarks
            // inside the property-level DA_LOTS bookmark.
            return RtfTools.PreserveRtfInWinnot(
                RtfTools.InsertBookmark(
                    RtfTools.BookmarkName("DESAACT", "DA_LOTS", bien.Id),
                    RtfTools.EmptyField(RtfTools.FullTrim(sb.ToString())) + Environment.NewLine));
        }

        /// <summary>
        /// Builds the same lot body as the building-less RCP pass: RedigerLotRcp text, with a
        /// single space when it is empty. The bookmark prefix is the upper-case type name plus "S",
        /// so it depends on TypeLotEnToutesLettres.
        /// </summary>
        public static string WriteLotDesignation(Lot lot, String bible)
        {
            StringBuilder sbLot = new StringBuilder();

            string lot_texte = RedigerLotRcp(lot, bible);
            if (string.IsNullOrEmpty(lot_texte))
                lot_texte = " ";

            String field = RtfTools.PreserveRtfInWinnot(
                       RtfTools.InsertBookmark(
                           RtfTools.BookmarkName(lot.TypeLotEnToutesLettres.ToUpper() + "S",
                           "LOT_TEXTE", lot.IsVolume ? "1" : "0", lot.Id, lot.BienId), lot_texte));

            sbLot.Append(field);

            return sbLot.ToString();
        }

        /// <summary>
        /// Produces "&lt;TYPE&gt; NUMERO &lt;words&gt; (&lt;Numero&gt;)". When writeTypeLot is
        /// false the type word and its trailing space are left out. The words come from NumDecimal
        /// and the digits from Numero.
        /// </summary>
        public static string WriteLotNumeroToutesLettresEtChiffre (Lot lot, bool writeTypeLot=true)
        {
            StringBuilder sb = new StringBuilder();

            if (writeTypeLot)
            {
                sb.Append(lot.TypeLotEnToutesLettres.ToUpper());
                sb.Append(" ");
            }

            sb.Append("NUMERO ");
            sb.Append(NombreToLettres.Convert(lot.NumDecimal).ToUpper());
            sb.AppendFormat(" ({0})", lot.Numero);

            return sb.ToString();
        }

        /// <summary>
        /// Joins the lots sorted by NumDecimal, using ", " between them and " et " before the last;
        /// empty input gives an empty string. Lots 5, 2, 9 give "2, 5 et 9", and two lots give "a
        /// et b". With enToutesLettres each lot is written by WriteLotNumeroToutesLettresEtChiffre;
        /// otherwise only Numero is used and writeTypeLot has no effect.
        /// </summary>
        public static string NumerosDeLotEnumeres(IEnumerable<Lot> lotsConstituants, bool enToutesLettres = false, bool writeTypeLot = true) 
        {
            string result = string.Empty;

            List<Lot> lots = lotsConstituants.OrderBy(l => l.NumDecimal).ToList();

            foreach (Lot lot in lots)
            {
                if (lot != lots.First())
                {
                    if (lot != lots.Last())
                        result += ", ";
                    else
                        result += " et ";
                }

                if (enToutesLettres)
                {
                    result += WriteLotNumeroToutesLettresEtChiffre(lot, writeTypeLot);
                }
                else
                {
                    result += lot.Numero;
                }
            }

            return result;
        }
        /// <summary>
        /// Returns empty when there are no lots. The columns are number, nature, building,
        /// staircase and floor, then an Observations column only when typeOperation is not Aucune,
        /// then a Quotes-parts column split into particular and general. A footer row holds the two
        /// share totals.
        /// </summary>
        public static string ModeleRCPTableauRecapitulatifLots(IEnumerable<Lot> lots, TypeOperationEdd typeOperation = TypeOperationEdd.Aucune)
        {
            string rtf = string.Empty;
            if (!lots.Any())
                return string.Empty;

            TableauGenerique tableau = new TableauGenerique();

            #region Entête
            tableau.Header.Columns.Add("N° Lot", 11, Alignment.Center);
            tableau.Header.Columns.Add("Nature", 25, Alignment.Left);
            tableau.Header.Columns.Add("Bât", 8);
            tableau.Header.Columns.Add("Esc", 8);
            tableau.Header.Columns.Add("Etage", 13, Alignment.Left);

            if (typeOperation != TypeOperationEdd.Aucune)
            {
                tableau.Header.Columns.Add("Observations", 24, Alignment.Left);
            }

            var cpq = tableau.Header.Columns.Add("Quotes-parts", 25);
            TableauGeneriqueColumns quotePartCols = cpq.SubColumns;

            quotePartCols.Add("Part.");
            quotePartCols.Add("Gén.");
            #endregion

            #region Corps
            // The cells show the share strings, but the totals add up the decimal values and are
            // printed with decimal.ToString in the current culture.
            decimal totalParticuliere = 0, totalGenerale = 0;
            TableauGeneriqueLigne ligne;

            foreach (var lot in lots)
            {
                ligne = new TableauGeneriqueLigne();

                ligne.Columns.Add(lot.Numero);
                ligne.Columns.Add(lot.Nature);
                ligne.Columns.Add(lot.Batiment != null ? lot.Batiment.Denomination : "");
                ligne.Columns.Add(lot.Escalier);
                ligne.Columns.Add(lot.Etage);

                if (typeOperation != TypeOperationEdd.Aucune)
                {
                    StringBuilder sb = new StringBuilder();
                    // For Division, a lot with one parent is a child and a lot with more than one
                    // child is the divided source. For Reunion, more than one parent marks the
                    // merged result and exactly one child marks a merged source. Mutation tests
                    // these cases in order; a lot with one parent and one child gets its origin,
                    // then "." and a line break, then its reunion text.
                    switch (typeOperation)
                    {
                        case TypeOperationEdd.Division:
                            if (lot.LotsParents.Count() == 1)
                            {
                                sb.Append(WriteDivisionFils(lot));
                            }
                            else if (lot.LotsFils.Count() > 1)
                            {
                                sb.Append(WriteDivisionParent(lot));
                            }
                            break;
                        case TypeOperationEdd.Reunion:
                            if (lot.LotsParents.Count() > 1)
                            {
                                sb.Append(WriteReunionFils(lot));
                            }
                            else if (lot.LotsFils.Count() == 1)
                            {
                                sb.Append(WriteReunionParent(lot));
                            }
                            break;
                        case TypeOperationEdd.Mutation:
                            if (lot.LotsParents.Count() == 1 && lot.LotsFils.Count() == 1)
                            {
                                sb.Append(WriteDivisionFils(lot));
                                sb.Append("." + Environment.NewLine);
                                sb.Append(WriteReunionParent(lot));
                            }
                            else if (lot.LotsFils.Count() == 1)
                            {
                                sb.Append(WriteReunionParent(lot));
                            }
                            else if (lot.LotsFils.Count() > 1)
                            {
                                sb.Append(WriteDivisionParent(lot));
                            }
                            else if (lot.LotsParents.Count() == 1)
                            {
                                sb.Append(WriteDivisionFils(lot));
                            }
                            else if (lot.LotsParents.Count() > 1)
                            {
                                sb.Append(WriteReunionFils(lot));
                            }
                            break;
                        default:
                            break;
                    }
                    ligne.Columns.Add(sb.ToString());
                }

                ligne.Columns.Add(lot.QuotePartParticuliereString);
                ligne.Columns.Add(lot.QuotePartGeneraleString);

                totalParticuliere += lot.QuotePartParticuliere;
                totalGenerale += lot.QuotePartGenerale;

                tableau.Lines.Add(ligne);
            }
            #endregion

            #region Pied
            ligne = new TableauGeneriqueLigne();

            // The footer starts with blank cells whose borders are transparent, so only the TOTAL
            // cell and the share cells look framed. TOTAL ends up under the floor column, or under
            // Observations when that column is present.
            ligne.Columns.Add("")
                    .SetCellBorder(CellBorder.BordDroit, BorderLine.Transparent)
                    .SetCellBorder(CellBorder.BordGauche, BorderLine.Transparent)
                    .SetCellBorder(CellBorder.BordInferieur, BorderLine.Transparent);
            ligne.Columns.Add("")
                    .SetCellBorder(CellBorder.BordDroit, BorderLine.Transparent)
                    .SetCellBorder(CellBorder.BordGauche, BorderLine.Transparent)
                    .SetCellBorder(CellBorder.BordInferieur, BorderLine.Transparent);
            ligne.Columns.Add("")
                    .SetCellBorder(CellBorder.BordDroit, BorderLine.Transparent)
                    .SetCellBorder(CellBorder.BordGauche, BorderLine.Transparent)
                    .SetCellBorder(CellBorder.BordInferieur, BorderLine.Transparent);

            var cc = ligne.Columns.Add("").SetCellBorder(CellBorder.BordGauche, BorderLine.Transparent)
                    .SetCellBorder(CellBorder.BordInferieur, BorderLine.Transparent);

            // When Observations is present, the fourth blank also loses its right border, and an
            // extra blank fills the space before TOTAL.
            if (typeOperation != TypeOperationEdd.Aucune)
            {
                cc.SetCellBorder(CellBorder.BordDroit, BorderLine.Transparent);

                ligne.Columns.Add("")
                    .SetCellBorder(CellBorder.BordGauche, BorderLine.Transparent)
                    .SetCellBorder(CellBorder.BordInferieur, BorderLine.Transparent);
            }

            ligne.Columns.Add("TOTAL");
            ligne.Columns.Add(totalParticuliere.ToString());
            ligne.Columns.Add(totalGenerale.ToString());

            tableau.Lines.Add(ligne);
            #endregion

            // The table's RTF goes through PreserveRtfInWinnot in the same way the lot bodies do.
            rtf = RtfTools.PreserveRtfInWinnot(tableau.ToRtf());

            return rtf;
        }

        #region Rédaction des lots en copropriété

        /// <summary>
        /// Takes the type word from the first parent, adds "s", then lists all parent numbers;
        /// parents 4 and 7 give "Provient de la réunion des &lt;type&gt;s 4 et 7".
        /// </summary>
        private static string WriteReunionFils(Lot lot)
        {
            return string.Format("Provient de la réunion des {0}s {1}",
                lot.LotsParents.First().TypeLotEnToutesLettres,
                NumerosDeLotEnumeres(lot.LotsParents));
        }

        /// <summary>
        /// Lists the children using the first child's type word, then writes "SUPPRIMÉ." on a
        /// second line to mark the source lot as removed.
        /// </summary>
        private static string WriteDivisionParent(Lot lot)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Format("Divisé pour former les {0}s {1}.",
                lot.LotsFils.First().TypeLotEnToutesLettres,
                NumerosDeLotEnumeres(lot.LotsFils)));
            sb.Append(Environment.NewLine);
            sb.Append("SUPPRIMÉ.");
            return sb.ToString();
        }

        /// <summary>
        /// Names only the first parent. The callers above use it only when the lot has exactly one
        /// parent.
        /// </summary>
        private static string WriteDivisionFils(Lot lot)
        {
            return string.Format("Provient de la division du {0} {1}",
                lot.LotsParents.First().TypeLotEnToutesLettres,
                lot.LotsParents.First().Numero);
        }

        /// <summary>
        /// The lot's first child is the merged result, stored as lotParent; the other sources are
        /// that result's parents except this lot, matched by Id. One other source gives "Réuni au
        /// &lt;type&gt; 8 pour former le &lt;type&gt; 10.", while two others give "Réuni aux
        /// &lt;type&gt;s 8 et 9 …". The text ends with "SUPPRIMÉ." on its own line.
        /// </summary>
        private static StringBuilder WriteReunionParent(Lot lot)
        {
            var lotParent = lot.LotsFils.First();
            var autresPartiesReunies = (from l in lotParent.LotsParents
                                        where l.Id != lot.Id
                                        select l).ToList();

            StringBuilder sbReunionParent = new StringBuilder();
            sbReunionParent.Append("Réuni au");
            if (autresPartiesReunies.Count() > 1)
            {
                sbReunionParent.Append("x");
            }
            sbReunionParent.Append(" ");
            sbReunionParent.Append(lotParent.TypeLotEnToutesLettres);
            if (autresPartiesReunies.Count() > 1)
            {
                sbReunionParent.Append("s");
            }
            sbReunionParent.Append(" ");
            sbReunionParent.Append(NumerosDeLotEnumeres(autresPartiesReunies));
            sbReunionParent.Append(" pour former le ");
            sbReunionParent.Append(lotParent.TypeLotEnToutesLettres);
            sbReunionParent.Append(" ");
            sbReunionParent.Append(lotParent.Numero);
            sbReunionParent.Append(".");
            sbReunionParent.Append(Environment.NewLine);
            sbReunionParent.Append("supprimé.".ToUpper());
            return sbReunionParent;
        }

        /// <summary>
        /// Writes Nature (after "Affectation : "), Texte and Complement, each on its own line and
        /// only when non-empty. A lot with none of these gives an empty string, which the callers
        /// replace with a space.
        /// </summary>
        private static string RedigerLotVol(Lot lot)
        {
            StringBuilder sb = new StringBuilder();

            if (!string.IsNullOrEmpty(lot.Nature))
            {
                sb.Append("Affectation : " + lot.Nature);
                sb.Append(Environment.NewLine);
            }

            if (!string.IsNullOrEmpty(lot.Texte))
            {
                sb.Append(lot.Texte);
                sb.Append(Environment.NewLine);
            }

            if (!string.IsNullOrEmpty(lot.Complement))
            {
                sb.Append(lot.Complement);
                sb.Append(Environment.NewLine);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns empty for a null lot. Otherwise it builds one line from nature, floor, building,
        /// staircase, plan number and, for the RCP bible, surface; then Texte on a new line, the
        /// share lines and Complement. Example, non-RCP: Nature "Appartement", floor "premier
        /// étage", building A gives "Appartement, situé(e) au premier étage, du bâtiment A, " then
        /// a line break and the shares.
        /// </summary>
        public static string RedigerLotRcp(Lot _lot, String bible)
        {
            if (_lot == null)
                return string.Empty;

            StringBuilder sb = new StringBuilder();

            // Cela est imposé par le RCP
            #region 784 lot sans nature

            if (string.IsNullOrEmpty(_lot.Nature))
            {
                // A lot with no nature still gets a leading "++++" so the rest of the sentence
                // keeps its shape.
                sb.Append("++++");
            }
            else
            {
                sb.Append(_lot.Nature);
            }

            // The floor is tested twice: the first test picks the connector after the nature, and
            // the second writes the floor itself. Without a floor the text reads "Cave, bâtiment
            // A, ".
            if (!string.IsNullOrEmpty(_lot.Etage))
            {
                sb.Append(", situé(e) ");
            }
            else
            {
                sb.Append(", ");
            }

            if (!string.IsNullOrEmpty(_lot.Etage))
            {
                sb.Append("au ");
                sb.Append(_lot.Etage);
                sb.Append(", ");
            }

            if (_lot.Batiment != null)
            {
                if (!string.IsNullOrEmpty(_lot.Etage))
                {
                    sb.Append("du bâtiment ");
                }
                else
                {
                    sb.Append("bâtiment ");
                }

                sb.Append(_lot.Batiment.Denomination);
                sb.Append(", ");
            }

            if (!string.IsNullOrEmpty(_lot.Escalier))
            {
                sb.Append("escalier ");
                sb.Append(_lot.Escalier);
                sb.Append(", ");
            }

            if (!string.IsNullOrEmpty(_lot.Plan))
            {
                sb.Append("portant le numéro ");
                sb.Append(_lot.Plan);
                sb.Append(" au plan, ");
            }
            #endregion

            #region Superficie
            // Only the RCP bible writes the surface, and it goes through RtfTools.XFLD keyed on
            // "lots.lot_superf" with the lot Id and property Id.
            if (bible == "RCP")
            {
                sb.Append("d'une superficie de ");
                sb.Append(RtfTools.XFLD("lots.lot_superf", RtfTools.EmptyField(_lot.Superficie), _lot.Id, _lot.BienId));
                sb.Append(" m², ");
            }
            #endregion

            string _altdesignation = _lot.Texte;

            #region Description
            if (!string.IsNullOrEmpty(_altdesignation))
            {
                sb.Append(Environment.NewLine);
                sb.Append(_altdesignation);
            }

            #endregion

            sb.Append(Environment.NewLine);

            // Cela est imposé par le RCP
            #region Quotes-parts
            RedigerQuotePart(sb, _lot);
            #endregion

            #region Complément
            if (!string.IsNullOrEmpty(_lot.Complement))
            {
                sb.Append(_lot.Complement);
                sb.Append(Environment.NewLine);
            }
            #endregion

            return sb.ToString();
        }

        /// <summary>
        /// Writes the general share first and then the particular share, each as its own line
        /// starting with "Et ".
        /// </summary>
        private static void RedigerQuotePart(StringBuilder sb, Lot _lot)
        {
            RedigerQuotePart_partiesCommunesGenerales(sb, _lot);
            RedigerQuotePart_partiesCommunesParticulières(sb, _lot);
        }

        // Ecriture des parties communes générales
        // Le simple fait d'écrire la quote-part du lot nous suffit
        private static void RedigerQuotePart_partiesCommunesGenerales(StringBuilder sb, Lot lot)
        {
            // The denominator is TotalDesTantiemes of the last modifying EDD in which the lot is a
            // result, or zero when there is no such EDD.
            decimal totalDesTantiemesDuBien = lot.GetLastEddModificatifAsResultant() != null ? lot.GetLastEddModificatifAsResultant().TotalDesTantiemes : decimal.Zero;

            sb.Append("Et ");
            sb.Append(ZalsaRen.Common.Text.NombreToLettres.Tantieme(lot.QuotePartGenerale, totalDesTantiemesDuBien));
            sb.Append(" des parties communes générales.");
            sb.Append(Environment.NewLine);
        }

        // Ecriture des parties communes particulières
        //
        // La quote-part particulière d'un lot
        // provient des tantièmes particuliers du bâtiment concerné
        private static void RedigerQuotePart_partiesCommunesParticulières(StringBuilder sb, Lot _lot)
        {
            // The particular share is written only when the lot has a building with a positive
            // TantiemesParticuliers, which serves as the denominator. Lots without a building get
            // only the general share line.
            if (_lot.Batiment != null && _lot.Batiment.TantiemesParticuliers > decimal.Zero)
            {
                decimal TotalDesTantiemesDuBatiment = _lot.Batiment.TantiemesParticuliers;

                sb.Append("Et ");
                sb.Append(ZalsaRen.Common.Text.NombreToLettres.Tantieme(_lot.QuotePartParticuliere, TotalDesTantiemesDuBatiment));
                sb.Append(" des parties communes particulières.");
                sb.Append(Environment.NewLine);
            }
        }

        /// <summary>
        /// The heading gives the count in words and digits: three volumes give "… en &lt;words&gt;
        /// (3) volumes, à savoir :". Each volume is then written by FromVolume in NumDecimal order,
        /// and the count covers every item of the sequence as given.
        /// </summary>
        public static string FromVolumes(IEnumerable<Lot> volumes)
        {
            StringBuilder libelleLots = new StringBuilder();
            libelleLots.Append("Ledit ensemble a été divisé en ");

            libelleLots.Append(NombreToLettres.Convert(volumes.Count()));
            libelleLots.AppendFormat(" ({0}) volumes, à savoir :", volumes.Count());
            libelleLots.Append(Environment.NewLine);
            libelleLots.Append(Environment.NewLine);

            foreach (Lot lot in volumes.OrderBy(l=>l.NumDecimal))
            {
                FromVolume(libelleLots, lot);
            }

            return libelleLots.ToString();
        }

        /// <summary>
        /// Always writes a VOLUME heading, whatever the lot's type. The RedigerLotVol text follows
        /// in a LOTS/LOT_TEXTE bookmark, as a single space when that text is empty.
        /// </summary>
        private static void FromVolume(StringBuilder sdes, Lot lot)
        {
            sdes.Append("@DG");

            sdes.Append("VOLUME NUMERO ");
            sdes.Append(NombreToLettres.Convert(lot.NumDecimal).ToUpper());
            sdes.AppendFormat(" ({0})", lot.Numero);

            sdes.Append("@FG");
            sdes.Append(Environment.NewLine);

            string _altdesignation = RedigerLotVol(lot);
            if (string.IsNullOrEmpty(_altdesignation))
                _altdesignation = " ";

            string field = RtfTools.PreserveRtfInWinnot(
                RtfTools.InsertBookmark(
                    RtfTools.BookmarkName("LOTS", "LOT_TEXTE", lot.IsVolume ? "1" : "0", lot.Id, lot.BienId), _altdesignation));

            sdes.Append(field);

            sdes.Append(Environment.NewLine);
        }

        /// <summary>
        /// Writes one volume in the FromVolumes form, without the count heading.
        /// </summary>
        public static string RedigerVolumeComplete(Lot lot)
        {
            StringBuilder sb = new StringBuilder();

            FromVolume(sb, lot);

            return sb.ToString();
        }

        /// <summary>
        /// Counts the non-volume lots of bien.Lots, which means all lots and not only LotsActifs,
        /// and returns empty when there are none or the property is not a co-ownership. It then
        /// writes one line per building of each latest modifying EDD, and a last line for the lots
        /// that have no building.
        /// </summary>
        public static string ModeleRCPDesignationLots(Bien bien)
        {
            if (!bien.IsCopropriete)
                return string.Empty;

            if (bien.Copropriete == null)
                return string.Empty;

            IEnumerable<Lot> lots = null;

            if (bien.IsCopropriete || bien.IsFilleCopropriete)
                lots = bien.Lots.Where(l => !l.IsVolume);

            if (lots == null)
                return string.Empty;

            if (lots.Count() <= 0)
                return string.Empty;

            StringBuilder sb = new StringBuilder();
            sb.Append(Environment.NewLine);
            // This total covers every non-volume lot, including the ones with no building.
            sb.Append("L'ensemble immobilier est divisé en " + lots.Count() + " lots, savoir :");
            sb.Append(Environment.NewLine);

            #region Les bâtiments

            var edds = bien.Copropriete.GetLastEddModificatifs();

            foreach (Edd edd in edds)
            {
                if (edd.Batiments != null)
                {
                    foreach (Batiment bat in edd.Batiments)
                    {
                        int _c = 0;
                        // MinusOne means no lot has been found yet, so the first matching lot sets
                        // both bounds. Lots 3, 7, 5 in building A give "Pour le bâtiment A : 3
                        // lots, numérotés de 3 à 7."; only the bounds are shown, so gaps in the
                        // numbering don't appear.
                        decimal _n_premier = decimal.MinusOne, _n_dernier = decimal.MinusOne;

                        foreach (Lot lot in lots)
                        {
                            if (lot.Batiment != null && lot.Batiment.Id == bat.Id)
                            {
                                if (_n_premier == decimal.MinusOne || _n_premier > lot.NumDecimal)
                                    _n_premier = lot.NumDecimal;

                                if (_n_dernier == decimal.MinusOne || _n_dernier < lot.NumDecimal)
                                    _n_dernier = lot.NumDecimal;

                                _c++;
                            }
                        }
                        if (_c > 0)
                        {
                            sb.AppendFormat("Pour le bâtiment {0} : {1} lots, numérotés de {2} à {3}.",
                            bat.Denomination, _c, _n_premier, _n_dernier);
                            sb.Append(Environment.NewLine);
                        }
                    }
                }
            }
            #endregion

            #region Partie hors batiment

            int temp_c = 0;
            decimal temp_n_premier = decimal.MinusOne, temp_n_dernier = decimal.MinusOne;

            foreach (Lot l in lots)
            {
                if (l.Batiment == null)
                {
                    if (temp_n_premier == decimal.MinusOne || temp_n_premier > l.NumDecimal)
                        temp_n_premier = l.NumDecimal;

                    if (temp_n_dernier == decimal.MinusOne || temp_n_dernier < l.NumDecimal)
                        temp_n_dernier = l.NumDecimal;

                    temp_c++;
                }
            }

            // The lower bound stays at -1 when no building-less lot was found, so in that case
            // this line is skipped.
            if (temp_n_premier >= decimal.Zero)
            {
                sb.AppendFormat("{0} lots, numérotés de {1} à {2}.", temp_c, temp_n_premier, temp_n_dernier);
                sb.Append(Environment.NewLine);
            }

            return sb.ToString();

            #endregion
        }

        #endregion
    }
}

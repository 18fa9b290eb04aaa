/*
 * Builds RTF text listing a Bien's EffetRelatif entries for a deed. RedigerAutresFormalites works
 * from AutresFormalitesPubliees. RedigerEffetRelatif groups entries under "Concernant les lots
 * ..." headers when the Bien is a copropriété or child copropriété, and otherwise uses the
 * structured EffetsRelatifs list or free text. In every list-based path, the optional selection
 * first drops unselected entries and then appends selected ones not yet present, an optional sort
 * by DateSignature follows, and GetEfrText renders each entry. The assembled text is trimmed and
 * wrapped in a bookmark keyed on the Bien's Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.Common.Text;

namespace ZalsaRen.WinNotaires.Redaction.Biens
{
    public class RedactionEffetRelatif
    {
        /// <summary>
        /// Passing null as the selection writes every entry of AutresFormalitesPubliees.
        /// </summary>
        public static string RedigerAutresFormalites(Bien bien)
        {
            return RedigerAutresFormalites(bien, null);
        }

        public static string RedigerAutresFormalites(Bien bien, IList<EffetRelatif> effetsRelatifsSelectionnes)
        {
            // A null bien yields an empty string, with no bookmark and no trailing newline.
            if (bien == null)
                return String.Empty;

            StringBuilder sb = new StringBuilder();

            bool afficherTiret = false;

            if (bien.IsFilleCopropriete)
            {
                string commonhead = @"";
                sb.Append(commonhead);
            }
            else if (bien.IsCopropriete)
            {
                string commonHead = @"";
                sb.Append(commonHead);
            }

            // Duplicates are collapsed here through List.Contains, so the type's equality decides
            // them, and each entry keeps the position of its first occurrence.
            var efrByBien = new List<EffetRelatif>();

            if (bien.AutresFormalitesPubliees != null)
            {
                foreach (EffetRelatif efr in bien.AutresFormalitesPubliees)
                    if (!efrByBien.Contains(efr))
                        efrByBien.Add(efr);
            }

            // After this block the list holds exactly the selected entries: those already present
            // keep their relative order, and the others follow in selection order. For example,
            // list A, B, C with selection C, D gives C, D.
            if (effetsRelatifsSelectionnes != null)
            {
                // On retire les effets relatifs qui ne sont plus sélectionnés.
                for (int i = efrByBien.Count - 1; i >= 0; i--)
                    if (!effetsRelatifsSelectionnes.Contains(efrByBien[i]))
                        efrByBien.RemoveAt(i);

                // On ajoute les éventuels effets relatifs qui ne sont pas encore sélectionnés.
                foreach (var efr in effetsRelatifsSelectionnes)
                    if (!efrByBien.Contains(efr))
                        efrByBien.Add(efr);
            }

            // The sort runs after the selection is applied, so entries added from the selection
            // are also placed by DateSignature; without the flag the order from the previous step
            // is kept.
            if (((IEffetRelatifContainer)bien).ApplyChronologicalSort)
                efrByBien.Sort((a, b) => a.DateSignature.CompareTo(b.DateSignature));

            // chaque effet est rediger sur son propre paragraphe
            foreach (var e in efrByBien)
            {
                if (afficherTiret)
                    sb.Append("- ");
                // Each entry is followed by two newlines, leaving a blank line between paragraphs;
                // FullTrim below removes the trailing ones.
                sb.Append(GetEfrText(e));
                sb.Append(Environment.NewLine);
                sb.Append(Environment.NewLine);
            }

            // The trimmed text is wrapped in a bookmark named from "DESAACT", "DA_EFFET" and the
            // bien's Id, PreserveRtfInWinnot is applied, and one newline is appended.
            return RtfTools.PreserveRtfInWinnot(RtfTools.InsertBookmark(RtfTools.BookmarkName("DESAACT", "DA_EFFET", bien.Id), RtfTools.FullTrim(sb.ToString()))) + Environment.NewLine;
        }

        /// <summary>
        /// Same as passing a null selection, so every effet found is written.
        /// </summary>
        public static string RedigerEffetRelatif(Bien bien)
        {
            return RedigerEffetRelatif(bien, null);
        }



        /// if effetsRelatifsSelectionnes null, on charge tout sinon on retourne seulement 
        /// ceux qui appartiennt a la collection
        /// propre aux effets relatifs copropriete - fille copropriete
        public static string RedigerEffetRelatif(Bien bien, IList<EffetRelatif> effetsRelatifsSelectionnes)
        {
            if (bien == null)
                return String.Empty;

            StringBuilder sb = new StringBuilder();

            bool afficherTiret = false;

            // lots stays null unless the bien is a copropriété or child copropriété, and that
            // choice selects the lot-grouped path over the else branch.
            IList<Lot> lots = null;

            if (bien.IsFilleCopropriete)
            {
                lots = bien.Lots;
            }
            else if (bien.IsCopropriete)
            {
                lots = bien.Lots;
            }

            if (lots != null)
            {
                // Maps each effet Id to the lots that carry it, in lot order, while efrByLotsBien
                // keeps one copy of each effet.
                Dictionary<decimal, List<Lot>> EffetsByLotsBien = new Dictionary<decimal, List<Lot>>();
                List<EffetRelatif> efrByLotsBien = new List<EffetRelatif>();
                foreach (Lot l in lots)
                {
                    if (l.EffetsRelatifs != null)
                    {
                        foreach (EffetRelatif efr in l.EffetsRelatifs)
                        {
                            // A repeated effet is moved to the end, so its position follows the
                            // last lot that lists it. For example, lots L1 {A, B} and L2 {A} give
                            // the order B, A, with A mapped to L1 and L2.
                            if (!efrByLotsBien.Contains(efr))
                                efrByLotsBien.Add(efr);
                            else
                            {
                                efrByLotsBien.Remove(efr);
                                efrByLotsBien.Add(efr);
                            }
                            // The key is the Id rather than the object, so instances sharing an Id
                            // share one lot list.
                            if (EffetsByLotsBien.ContainsKey(efr.Id))
                                EffetsByLotsBien[efr.Id].Add(l);
                            else
                            {
                                List<Lot> ll = new List<Lot>() { l };
                                EffetsByLotsBien.Add(efr.Id, ll);
                            }
                        }
                    }
                }

                if (effetsRelatifsSelectionnes != null)
                {
                    // On retire les effets relatifs qui ne sont plus sélectionnés.
                    for (int i = efrByLotsBien.Count - 1; i >= 0; i--)
                        if (!effetsRelatifsSelectionnes.Contains(efrByLotsBien[i]))
                            efrByLotsBien.RemoveAt(i);

                    // On ajoute les éventuels effets relatifs qui ne sont pas encore sélectionnés.
                    foreach (var efr in effetsRelatifsSelectionnes)
                        if (!efrByLotsBien.Contains(efr))
                            efrByLotsBien.Add(efr);
                }

                // When applied, the sort replaces the lot-driven order.
                if (((IEffetRelatifContainer)bien).ApplyChronologicalSort)
                    efrByLotsBien.Sort((a, b) => a.DateSignature.CompareTo(b.DateSignature));

                // "first" is a sentinel that no built header equals, since every header starts
                // with "@DG", so the first header gets no preceding blank line.
                string prevHead = "first";
                foreach (EffetRelatif efr in efrByLotsBien)
                {
                    // Effets that come only from the selection have no map entry and get no
                    // header, so they print under whichever header came before them.
                    List<Lot> lotListForEfr = null;
                    if (EffetsByLotsBien.ContainsKey(efr.Id))
                        lotListForEfr = EffetsByLotsBien[efr.Id];

                    // On ajoute toujours la ligne d'entête à la première itération
                    if (lotListForEfr != null && lotListForEfr.Count > 0)
                    {
                        // Lots of type Lot or Rcp are called "lot" here, and any other mix is
                        // called "volume"; the plural follows the count, e.g. 3 lots give
                        // "Concernant les lots ".
                        bool allLot = lotListForEfr.All(l => l.TypeLot == TypeLot.Lot || l.TypeLot == TypeLot.Rcp);

                        string ntype = allLot ? "lot" : "volume";

                        bool plural = lotListForEfr.Count() > 1;

                        // Once any header is written, every later entry, with or without lots, is
                        // prefixed by "- "; entries before the first header get no dash.
                        afficherTiret = true;
                        StringBuilder lstSb = new StringBuilder();
                        // The header text is enclosed between the "@DG" and "@FG" markers.
                        string commonHead = "@DG";
                        lstSb.Append(commonHead);
                        lstSb.Append(String.Format("Concernant le{0} {1}{2} ", (plural ? "s" : ""), ntype, (plural ? "s" : "")));

                        for (int i = 0; i < lotListForEfr.Count; i++)
                        {
                            Lot cl = lotListForEfr[i];
                            if (cl != null)
                            {
                                // Lots numbered 1, 2, 3 give "1, 2 et 3", and two lots give "1 et
                                // 2": a comma precedes middle items and " et " the last one. Null
                                // lots are skipped but still counted in these positions.
                                if (i > 0 && i < lotListForEfr.Count - 1)
                                    lstSb.Append(", ");
                                if (lotListForEfr.Count > 1 && i == lotListForEfr.Count - 1)
                                    lstSb.Append(" et ");
                                lstSb.Append(cl.Numero);
                            }
                        }

                        lstSb.Append(" :");
                        commonHead = "@FG";
                        lstSb.Append(commonHead);
                        lstSb.Append(Environment.NewLine);

                        string curHead = lstSb.ToString();

                        // Consecutive effets with the same lot list share one header; when the
                        // header changes, a blank line is inserted before the new one.
                        if (curHead != prevHead)
                        {
                            if (prevHead != "first")
                                sb.Append(Environment.NewLine);

                            sb.Append(curHead);
                            prevHead = curHead;
                        }
                    }

                    if (afficherTiret)
                        sb.Append("- ");
                    sb.Append(GetEfrText(efr));
                    // Here each entry gets one newline, unlike the two used elsewhere, so entries
                    // under a header are not separated by blank lines.
                    sb.Append(Environment.NewLine);
                }
            }
            else
            {
                // With no lots, IsEffetRelatifsStructure chooses between the EffetsRelatifs list,
                // handled as in RedigerAutresFormalites, and free text. afficherTiret stays false
                // on this path, so no dashes are written.
                if (bien.IsEffetRelatifsStructure)
                {
                    var efrByBien = new List<EffetRelatif>();
                    foreach (EffetRelatif efr in bien.EffetsRelatifs)
                    {
                        if (!efrByBien.Contains(efr))
                            efrByBien.Add(efr);
                    }

                    if (effetsRelatifsSelectionnes != null)
                    {
                        // On retire les effets relatifs qui ne sont plus sélectionnés.
                        for (int i = efrByBien.Count - 1; i >= 0; i--)
                            if (!effetsRelatifsSelectionnes.Contains(efrByBien[i]))
                                efrByBien.RemoveAt(i);

                        // On ajoute les éventuels effets relatifs qui ne sont pas encore sélectionnés.
                        foreach (var efr in effetsRelatifsSelectionnes)
                            if (!efrByBien.Contains(efr))
                                efrByBien.Add(efr);
                    }

                    if (((IEffetRelatifContainer)bien).ApplyChronologicalSort)
                        efrByBien.Sort((a, b) => a.DateSignature.CompareTo(b.DateSignature));

                    // chaque effet est rediger sur son propre paragraphe
                    foreach (var e in efrByBien)
                    {
                        if (afficherTiret)
                            sb.Append("- ");
                        sb.Append(GetEfrText(e));
                        sb.Append(Environment.NewLine);
                        sb.Append(Environment.NewLine);
                    }
                }
                else
                {
                    // The free-text path ignores both effetsRelatifsSelectionnes and
                    // ApplyChronologicalSort.
                    sb.Append(RtfTools.FullTrim(bien.EffetRelatifsTexte) + Environment.NewLine);
                }
            }

            return RtfTools.PreserveRtfInWinnot(RtfTools.InsertBookmark(RtfTools.BookmarkName("DESAACT", "DA_EFFET", bien.Id), RtfTools.FullTrim(sb.ToString()))) + Environment.NewLine;
        }


        private static string GetEfrText(EffetRelatif efr)
        {
            // Each entry gets its own bookmark built from "DESEFR", "EFR_TEXTE", the numeric value
            // of its Type, its Id and its BienId, wrapped around its Texte after EmptyField.
            return RtfTools.PreserveRtfInWinnot(RtfTools.InsertBookmark(RtfTools.BookmarkName("DESEFR", "EFR_TEXTE", ((int)efr.Type).ToString(), efr.Id, efr.BienId), RtfTools.EmptyField(efr.Texte)));
        }
    }
}

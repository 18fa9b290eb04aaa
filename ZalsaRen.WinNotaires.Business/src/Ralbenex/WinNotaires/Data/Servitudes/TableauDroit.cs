/*
 * Builds an RTF table of duty lines for a deed. The public static Rediger wraps the collection in
 * a one-use instance that fills a TableauGenerique: a bold header, one row per TaxeDroi in
 * enumeration order, then a bold total row. The instance's tg field is the only state and is
 * turned to RTF once, at the end. The collection is enumerated twice, once for the rows and once
 * for the total, so both passes must see the same items.
 */
using System.Collections.Generic;
using System.Linq;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Redaction;

namespace Ralbenex.WinNotaires.Data.Servitudes
{
    /// <summary>
    /// Classe servant à rédiger un tableau représentant les droits d'un acte
    /// </summary>
    public class TableauDroit
    {
        private readonly IEnumerable<TaxeDroi> _taxeDroits;
        private TableauGenerique tg = new TableauGenerique();

        private TableauDroit(IEnumerable<TaxeDroi> taxeDroits)
        {
            _taxeDroits = taxeDroits;
        }

        public static string Rediger(IEnumerable<TaxeDroi> taxeDroits)
        {
            return new TableauDroit(taxeDroits).Rediger();
        }

        private string Rediger()
        {
            AjouterEntete();
            foreach (TaxeDroi taxeDroi in _taxeDroits)
            {
                AjouterLigneDroit(taxeDroi);
            }
            AjouterTotal();
            return tg.ToRtf();
        }

        private void AjouterEntete()
        {
            tg.Header.Format = CharacterFormatting.Gras;
            // The four column widths add up to 45 + 22 + 13 + 20 = 100. The first header cell
            // holds only spaces, so the label column shows no title.
            tg.Header.Columns.Add("  ", 45);
            tg.Header.Columns.Add("Assiette", 22, Alignment.Right);
            tg.Header.Columns.Add("Taux", 13, Alignment.Right);
            tg.Header.Columns.Add("Taxe", 20, Alignment.Right);
        }

        private void AjouterLigneDroit(TaxeDroi taxeDroi)
        {
            var ligne = new TableauGeneriqueLigne();
            // TypTax is cast to TaxeType, and the description of that enum member becomes the
            // row's label.
            ligne.Columns.Add(EnumTools.GetDescription((ZalsaRen.WinNotaires.Business.TaxeType)taxeDroi.TypTax));
            ligne.Columns.Add(taxeDroi.Assiette + " €");
            ligne.Columns.Add(taxeDroi.Taux.ToString());
            ligne.Columns.Add(taxeDroi.Taxe + " €");
            tg.Lines.Add(ligne);
        }

        private void AjouterTotal()
        {
            // The Taxe values are summed and rounded to a whole number, with halves going up in
            // size: 24.5 gives 25 and 24.4 gives 24. Below 25, the total row shows 25 with the
            // minimum label instead of the real sum. For example, 12.4 + 12.0 = 24.4 rounds to 24
            // and is shown as 25. An empty collection sums to 0 and also shows the 25 minimum.
            var taxeFinale = System.Math.Round(_taxeDroits.Sum(t => t.Taxe), System.MidpointRounding.AwayFromZero);
            var isMinimum = taxeFinale < 25;
            taxeFinale = System.Math.Max(25, taxeFinale);

            var ligneTotal = new TableauGeneriqueLigne();
            ligneTotal.Format = CharacterFormatting.Gras;
            if (isMinimum) ligneTotal.Columns.Add("MINIMUM PERCEPTION");
            else ligneTotal.Columns.Add("TOTAL DROITS");
            // The right border of the second cell and both borders of the third are made
            // transparent. This leaves no visible dividers between the label and the amount on the
            // total row.
            ligneTotal.Columns.Add("").SetCellBorder(CellBorder.BordDroit, BorderLine.Transparent);
            ligneTotal.Columns.Add("").SetCellBorder(CellBorder.BordDroit, BorderLine.Transparent).SetCellBorder(CellBorder.BordGauche, BorderLine.Transparent);
            ligneTotal.Columns.Add(taxeFinale+" €");
            tg.Lines.Add(ligneTotal);
        }
    }
}

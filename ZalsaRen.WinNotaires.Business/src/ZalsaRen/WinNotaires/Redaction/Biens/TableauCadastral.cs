/*
 * Renders a property's cadastral parcels as an RTF table through a generic table builder. The
 * static Rediger creates a one-use instance whose constructor decides the commune column. The
 * instance Rediger then scans the parcels for prefix and nature values. Only once those flags are
 * set does it write the header, one row per parcel and, for more than one parcel, a total row. All
 * three parts add the same optional cells in the same order, driven by the three flags.
 */
namespace ZalsaRen.WinNotaires.Redaction.Biens
{
    using ZalsaRen.Common.Text;
    using ZalsaRen.WinNotaires.Business;
    using Ralbenex.WinNotaires.Data;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Permet de rédiger un tableau cadastral
    /// </summary>
    public class TableauCadastral
    {
        /// <summary>
        /// Rédige le tableau cadastral
        /// </summary>
        /// <param name="bien">Le bien</param>
        /// <param name="cadastres">Les cadastres</param>
        /// <returns>Le tableau cadastral en RTF</returns>
        public static string Rediger(Bien bien, IEnumerable<Cadastre> cadastres)
        {
            return new TableauCadastral(bien, cadastres).Rediger();
        }

        /// <summary>
        /// Collects the header and rows, and its ToRtf output is the result, so each instance
        /// builds only one table.
        /// </summary>
        private TableauGenerique tg = new TableauGenerique();
        private IEnumerable<Cadastre> _cadastres;
        private Bien _bien;
        /// <summary>
        /// The commune flag is set in the constructor; the prefix and nature flags are set during
        /// the scan in Rediger.
        /// </summary>
        private bool _inclureCommune = false;
        private bool _inclurePrefixe = false;
        private bool _inclureNature = false;

        private TableauCadastral(Bien bien, IEnumerable<Cadastre> cadastres)
        {
            _bien = bien;
            _cadastres = cadastres;
            // Decided from bien.Cadastres, not from the cadastres argument.
            _inclureCommune = IncludeCommune(bien);
        }

        private string Rediger()
        {
            // This pass must finish before any output, because one parcel with a prefix or nature
            // adds that column to every row.
            foreach (Cadastre cad in _cadastres)
            {
                if (!string.IsNullOrEmpty(cad.Prefixe))
                    _inclurePrefixe = true;

                if (!string.IsNullOrEmpty(cad.Nature))
                    _inclureNature = true;
            }

            AjouterEntete();
            // Rows are sorted by PIndivise, then Id; the source sequence is not reordered.
            foreach (Cadastre cad in _cadastres.OrderBy(c => c.PIndivise).ThenBy(c => c.Id))
                AjouterLigneCadastre(cad);
            // A single parcel gets no total row. The sequence is enumerated again here, so it is
            // read three times in all.
            if (_cadastres.Count() > 1)
                AjouterTotal();

            return tg.ToRtf();
        }

        private void AjouterEntete()
        {
            tg.Header.Format = CharacterFormatting.Gras;

            int pref, sec;
            int comm, lieu, nat;

            // In every branch the widths add up to 100, e.g. prefix with nature: 9 + 12 + 10 + 34
            // + 15 + 20. lieu is the Nature column width and nat the Contenance width.
            if (_inclurePrefixe)
            {
                tg.Header.Columns.Add("Préf.", 9, Alignment.Center);
                pref = 12; //taille de la colonne section
                sec = 10;   //taille de la colonne numéro
                if (_inclureNature)
                {
                    comm = 34;   //taille des colonnes communes et lieudit
                    lieu = 15;
                    nat = 20;
                }
                else
                {
                    comm = 48;   //taille des colonnes communes et lieudit
                    lieu = 0;
                    nat = 21;
                }
            }
            else
            {
                pref = 15;
                sec = 9;
                if (_inclureNature)
                {
                    comm = 38;
                    lieu = 18;
                }
                else
                {
                    comm = 56;
                    lieu = 0;
                }
                nat = 20;
            }

            tg.Header.Columns.Add("Section", pref, Alignment.Center);
            tg.Header.Columns.Add("N°", sec, Alignment.Center);

            // Commune and lieu-dit split comm equally; every comm value is even, so 34 gives 17
            // and 17 with nothing lost.
            if (_inclureCommune)
            {
                tg.Header.Columns.Add("Commune", comm / 2);
                tg.Header.Columns.Add("Lieudit ou voie", comm / 2);
            }
            else
                tg.Header.Columns.Add("Lieudit ou voie", comm);

            if (_inclureNature)
                tg.Header.Columns.Add("Nature", lieu);

            // The three sub-columns match the hectare, are and centiare cells that each row adds.
            TableauGeneriqueColumn TGCont = tg.Header.Columns.Add("Contenance", nat, Alignment.Center);
            TGCont.SubColumns.Add("ha", Alignment.Center);
            TGCont.SubColumns.Add("a", Alignment.Center);
            TGCont.SubColumns.Add("ca", Alignment.Center);
        }

        private void AjouterLigneCadastre(Cadastre cad)
        {
            TableauGeneriqueLigne tgligne = new TableauGeneriqueLigne();

            // A parcel without a prefix still gets an empty cell when the column exists, which
            // keeps the row aligned with the header.
            if (_inclurePrefixe)
                tgligne.Columns.Add(string.IsNullOrEmpty(cad.Prefixe) ? ""
                    : RtfTools.XFLD(cad, (Cadastre c) => c.Prefixe));

            tgligne.Columns.Add(RtfTools.XFLD(cad, (Cadastre c) => c.Section));

            tgligne.Columns.Add(RtfTools.XFLD(cad, (Cadastre c) => c.Numero));


            if (_inclureCommune)
                tgligne.Columns.Add(string.IsNullOrEmpty(cad.LibelleCommune) ? ""
                    : RtfTools.XFLD(cad, (Cadastre c) => c.LibelleCommune, false));

            tgligne.Columns.Add(string.IsNullOrEmpty(cad.LieuDit) ? ""
                    : RtfTools.XFLD(cad, (Cadastre c) => c.LieuDit, false));


            if (_inclureNature)
                tgligne.Columns.Add(string.IsNullOrEmpty(cad.Nature) ? ""
                    : RtfTools.XFLD(cad, (Cadastre c) => c.Nature, false));

            tgligne.Columns.Add(RtfTools.XFLD(cad, (Cadastre c) => c.Hectares));

            // With TableauCadastralSans00 off, ares and centiares are padded to two digits, so 5
            // prints as "05"; with it on, the raw values are written.
            if (ParametresIni.TableauCadastralSans00)
            {
                tgligne.Columns.Add(RtfTools.XFLD(cad, (Cadastre c) => c.Ares));
                tgligne.Columns.Add(RtfTools.XFLD(cad, (Cadastre c) => c.Centiares));
            }
            else
            {
                tgligne.Columns.Add(RtfTools.XFLD(cad, (Cadastre c) => c.Ares.ToString().PadLeft(2, '0'), "UN:00"));
                tgligne.Columns.Add(RtfTools.XFLD(cad, (Cadastre c) => c.Centiares.ToString().PadLeft(2, '0'), "UN:00"));
            }

            tg.Lines.Add(tgligne);
        }

        /// <summary>
        /// Adds one blank cell for each header column before Contenance except the last, whose
        /// place holds TOTAL. Their inner borders are transparent, so they read as one span ending
        /// on the right-aligned TOTAL label.
        /// </summary>
        private void AjouterTotal()
        {
            TableauGeneriqueLigne TgTotal = new TableauGeneriqueLigne(CharacterFormatting.Gras);

            TgTotal.Columns.Add("")
                .SetCellBorder(CellBorder.BordDroit, BorderLine.Transparent);

            if (_inclurePrefixe)
                TgTotal.Columns.Add("")
                    .SetCellBorder(CellBorder.BordDroit, BorderLine.Transparent)
                    .SetCellBorder(CellBorder.BordGauche, BorderLine.Transparent);

            TgTotal.Columns.Add("")
                .SetCellBorder(CellBorder.BordDroit, BorderLine.Transparent)
                .SetCellBorder(CellBorder.BordGauche, BorderLine.Transparent);

            if (_inclureCommune)
                TgTotal.Columns.Add("")
                    .SetCellBorder(CellBorder.BordDroit, BorderLine.Transparent)
                    .SetCellBorder(CellBorder.BordGauche, BorderLine.Transparent);

            if (_inclureNature)
                TgTotal.Columns.Add("")
                    .SetCellBorder(CellBorder.BordDroit, BorderLine.Transparent)
                    .SetCellBorder(CellBorder.BordGauche, BorderLine.Transparent);

            TgTotal.Columns.Add("TOTAL", Alignment.Right)
                    .SetCellBorder(CellBorder.BordGauche, BorderLine.Transparent);

            // The totals come from the property's own area fields, not from a sum of the parcel
            // rows.
            TgTotal.Columns.Add(RtfTools.XFLD(_bien, (Bien b) => b.Hectares));

            if (ParametresIni.TableauCadastralSans00)
            {
                TgTotal.Columns.Add(RtfTools.XFLD(_bien, (Bien b) => b.Ares));
                TgTotal.Columns.Add(RtfTools.XFLD(_bien, (Bien b) => b.Centiares));
            }
            else
            {
                TgTotal.Columns.Add(RtfTools.XFLD(_bien, (Bien b) => b.Ares.ToString().PadLeft(2, '0'), "UN:00"));
                TgTotal.Columns.Add(RtfTools.XFLD(_bien, (Bien b) => b.Centiares.ToString().PadLeft(2, '0'), "UN:00"));
            }

            tg.Lines.Add(TgTotal);
        }

        /// <summary>
        /// Compares every pair of distinct entries and returns true on the first commune mismatch.
        /// Communes A, A, B give true at the A–B pair, while zero or one parcel, or a single shared
        /// commune, give false.
        /// </summary>
        private bool IncludeCommune(Bien bien)
        {
            foreach (Cadastre cadresult in bien.Cadastres)
                foreach (Cadastre cad in bien.Cadastres)
                    if (cadresult != cad && cadresult.LibelleCommune != cad.LibelleCommune)
                        return true;
            return false;
        }
    }
}

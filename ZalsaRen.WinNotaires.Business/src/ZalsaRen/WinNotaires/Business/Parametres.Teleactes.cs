// Written for 048 (transfers to the CDC, AO replies): the office's e-filing folders, file-name masks and accounting format,
// read from the office settings (PARAM table, ParametresEtude) and Winnot.ini as the existing ParametresIni readers do.
// Settings that the PARAM table has no column for are Winnot.ini keys of the same name, with a plain default.
using System.IO;
using Ralbenex.WinNotaires.Data;

namespace ZalsaRen.WinNotaires.Business
{
    public static partial class Parametres
    {
        private static ParametresEtude Etude { get { return ParametresEtude.Current; } }

        private static string Ini(string cle, string defaut)
        {
            string v = ParametresIni.ReadWinIniValue(cle, defaut);
            return string.IsNullOrEmpty(v) ? defaut : v;
        }

        public static decimal IDWinnot { get { return Etude.IDWinnot; } }
        public static decimal DelaiValidite { get { return Etude.DelaiValidite; } }
        /// <summary>Root folder of the document store (GED) that the stored documents' relative paths start from; by default GED under the data folder.</summary>
        public static string GEDDocumentsPath { get { return Ini("GEDDocumentsPath", Path.Combine(ParametresIni.RepertoireDesDonnees ?? string.Empty, "GED")); } }

        /// <summary>Main folder of the e-filings from 2007 on.</summary>
        public static string RepertoireTA { get { return ParametresIni.RepertoireT2007(Etude.RepertoireTAV2007 ?? string.Empty) ?? string.Empty; } }
        public static string RepertoireEnvoiTAV2005 { get { return ParametresIni.RepertoireEnvoiTAV2005(Etude.RepertoireEnvoiTAV2005 ?? string.Empty) ?? string.Empty; } }
        public static string RepertoireReceptionTAV2005 { get { return ParametresIni.RepertoireReceptionTAV2005(Etude.RepertoireReceptionTAV2005 ?? string.Empty) ?? string.Empty; } }
        /// <summary>Folder where transfer requests are written for the accounting software.</summary>
        public static string RepertoireDesDemandesDeVirement { get { return ParametresIni.RepertoireDemandeDeVirements(Etude.RepVirDem ?? string.Empty) ?? string.Empty; } }
        public static string RepertoireVirDem { get { return RepertoireDesDemandesDeVirement; } }
        /// <summary>Folder the accounting software puts the transfer replies (AO) in; by default the e-filings' transfer folder.</summary>
        public static string RepertoireDesAO { get { return Ini("RepertoireAO", string.IsNullOrEmpty(Etude.T2repvir) ? Path.Combine(RepertoireTA, "AO") : Etude.T2repvir); } }
        /// <summary>Folder of the transfer replies in error.</summary>
        public static string RepertoireDesErreursDeVirement { get { return Ini("RepertoireErreursVirement", Path.Combine(RepertoireDesAO, "Erreurs")); } }

        /// <summary>Accounting format of the transfer requests: Winnot.ini VersionCompta = V4 (default), 2008 or 2007; anything else is the 2005 format.</summary>
        private static string VersionCompta { get { return Ini("VersionCompta", "V4").Trim().ToUpperInvariant(); } }
        public static bool IsComptaV4 { get { return VersionCompta == "V4"; } }
        public static bool IsComptaEn2008 { get { return VersionCompta == "2008"; } }
        public static bool IsComptaEn2007 { get { return VersionCompta == "2007"; } }

#pragma warning disable 618 // the PARAM columns of the masks are marked obsolete in ParametresEtude; they are the ones the office fills
        public static string MasqueDdeVirDepotTA { get { return Etude.MasqueDdeVirDepotTAV2007 ?? string.Empty; } }
        public static string MasqueDdeVirRequisTA { get { return Etude.MasqueDdeVirRequisTAV2007 ?? string.Empty; } }
        public static string MasqueDdeVirPVITA { get { return Etude.MasqueDdeVirPVITAV2007 ?? string.Empty; } }
        public static string MasqueDdeVirInscriptionTA { get { return Etude.MasqueDdeVirInscriptionTAV2007 ?? string.Empty; } }
        public static string MasqueDdeVirRadiationTA { get { return Etude.MasqueDdeVirRadiationTAV2007 ?? string.Empty; } }
        public static string MasqueAODepotTA { get { return Etude.MasqueAODepotTAV2007 ?? string.Empty; } }
        public static string MasqueAORequisTA { get { return Etude.MasqueAORequisTAV2007 ?? string.Empty; } }
        public static string MasqueAORadiationTA { get { return Etude.MasqueAORadiationTAV2007 ?? string.Empty; } }
        public static string MasqueDdeVirementRequisTAV2005 { get { return Etude.MasqueDdeVirementRequisTAV2005 ?? string.Empty; } }
        public static string MasqueAORequisTAV2005 { get { return Etude.MasqueAORequisTAV2005 ?? string.Empty; } }
#pragma warning restore 618
        // Filings the PARAM table has no mask column for: Winnot.ini keys, defaulting to the deposit's / release's mask.
        public static string MasqueDdeVirRegulTA { get { return Ini("MasqueDdeVirRegulTA", MasqueDdeVirDepotTA); } }
        public static string MasqueDdeVirAtteTA { get { return Ini("MasqueDdeVirAtteTA", MasqueDdeVirDepotTA); } }
        public static string MasqueDdeVirServitudeTA { get { return Ini("MasqueDdeVirServitudeTA", MasqueDdeVirDepotTA); } }
        public static string MasqueDdeVirRadiationSimplTA { get { return Ini("MasqueDdeVirRadiationSimplTA", MasqueDdeVirRadiationTA); } }
        public static string MasqueAORegulTA { get { return Ini("MasqueAORegulTA", MasqueAODepotTA); } }
        public static string MasqueAOAtteTA { get { return Ini("MasqueAOAtteTA", MasqueAODepotTA); } }
        public static string MasqueAOServitudeTA { get { return Ini("MasqueAOServitudeTA", MasqueAODepotTA); } }
        public static string MasqueAORadiationSimplTA { get { return Ini("MasqueAORadiationSimplTA", MasqueAORadiationTA); } }
        /// <summary>Prefix of the dematerialised-invoice files copied for the accounts (Winnot.ini MasqueFAC).</summary>
        public static string MasqueFAC { get { return Ini("MasqueFAC", string.Empty); } }
    }
}

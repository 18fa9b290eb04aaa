/*
 * Fills the PDF name, first-name and birth-date fields of a VerifEtatCivil with data extracted
 * from a PDF file, after blanking them first. A missing path, a null result or holder, or any
 * exception during extraction leaves the blanked values in place.
 */
using System;
using Ralbenex.Notaires.EtatCivil.ExtractionPdf;
using Ralbenex.WinNotaires.Teleactes.Business.EtatCivil.ExtractionPdf;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;

namespace Ralbenex.WinNotaires.Teleactes.Business.Depots.PiecesAnnexes
{
    public class VerifEtatCivilBusiness
    {
        #region Méthodes statiques
        /// <summary>
        /// Clearing first means a call with an empty path or a failed extraction never keeps values
        /// from an earlier PDF.
        /// </summary>
        public static void GetEtatCivilPDFData(VerifEtatCivil verifEtatCivil, String cheminPdf)
        {
            // On reset les données avant
            ResetEtatCivilPDFData(verifEtatCivil);

            if (string.IsNullOrEmpty(cheminPdf))
                return;

            try
            {
                ExtractionReponseVA extractionReponseVa = ExtractionPdfControleur.GetResultatExtractionFromFilePdf(cheminPdf);

                if (extractionReponseVa != null && extractionReponseVa.Titulaire != null)
                {
                    // Each field is copied only when non-null, so a missing value stays
                    // string.Empty instead of becoming null.
                    if (extractionReponseVa.Titulaire.Nom != null) verifEtatCivil.PdfNom = extractionReponseVa.Titulaire.Nom;

                    if (extractionReponseVa.Titulaire.Prenoms != null) verifEtatCivil.PdfPrenoms = extractionReponseVa.Titulaire.Prenoms;

                    if (extractionReponseVa.Titulaire.DateNaissance != null) verifEtatCivil.PdfDateNaissance = extractionReponseVa.Titulaire.DateNaissance;
                }
            }
            catch
            {
            }
        }

        public static void ResetEtatCivilPDFData(VerifEtatCivil verifEtatCivil)
        {
            verifEtatCivil.PdfNom = string.Empty;
            verifEtatCivil.PdfPrenoms = string.Empty;
            verifEtatCivil.PdfDateNaissance = string.Empty;
        }
        #endregion

    }
}

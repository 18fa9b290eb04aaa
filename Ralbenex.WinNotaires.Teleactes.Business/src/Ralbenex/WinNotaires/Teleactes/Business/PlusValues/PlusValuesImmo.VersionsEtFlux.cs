using System;
using System.IO;
using System.Text;
using System.Xml;

using ZalsaRen.Common;
using ZalsaRen.Common.Extraction.ModeleGrid;
using ZalsaRen.Common.Validation.Validators;
using static ZalsaRen.WinNotaires.Common.Constantes;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Data.Global;
using Ralbenex.WinNotaires.Data.Interfaces;

using Ralbenex.WinNotaires.Teleactes.Business.Serialisation;
using Ralbenex.WinNotaires.Teleactes.Common.Adresse;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using Ralbenex.WinNotaires.Teleactes.Common.Pvi;
using Ralbenex.WinNotaires.Teleactes.Business.Virement;
using Ralbenex.WinNotaires.Teleactes.Common;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using Ralbenex.WinNotaires.Teleactes.Business.Tools;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    /// <summary>
    /// Plus values immobilières
    /// </summary>
    public partial class PlusValuesImmo : DepotPvi, IVirementContainer, ISimpleTeleactable, ICodeSagesContainer, IWinnotDocumentContainer, IGestionSpf, IControleSpf
    {
        #region Enum CERFA
        /// <summary>
        /// Schema versions of the PVI form; values are not contiguous (10, 11, 12, 13, then 1309,
        /// 1410, 16030), so never rely on ordering or arithmetic between members.
        /// </summary>
        public enum SchemaVersionsPVI
        {
            Unknown = 0,
            #region Loi2010
            /// <summary>
            ///     v2008 pour le schéma PVI
            /// </summary>
            /// <remarks>
            ///     Exarformat : Teleacte_LoiLOLF_v200802-0x
            /// </remarks>
            Loi2010 = 10,
            #endregion
            #region Loi2011
            /// <summary>
            ///     v2009 pour le schéma PVI
            /// </summary>
            /// <remarks>
            ///     Exarformat : Teleacte_Loi2011
            /// </remarks>
            Loi2011 = 11,
            #endregion
            #region Loi2012
            /// <summary>
            ///     v2012 pour le schéma PVI
            /// </summary>
            /// <remarks>
            ///     Exarformat : Teleacte_Loi2012
            /// </remarks>
            Loi2012 = 12,
            #endregion
            #region Loi2013
            /// <summary>
            /// v2013 pour le schéma PVI
            /// </summary>
            /// <remarks>
            /// Exarformat : Teleacte_Loi2013
            /// </remarks>
            Loi2013= 13,
            #endregion
            #region Loi201309
            /// <summary>
            /// v201309 pour le schéma PVI
            /// </summary>
            /// <remarks>
            /// Exarformat : Teleacte_Loi201309
            /// </remarks>
            Loi201309 = 1309,
            #endregion
            #region Loi201410
            /// <summary>
            /// v201410 pour le schéma PVI
            /// </summary>
            /// <remarks>
            /// Exarformat : Teleacte_Loi201410
            /// </remarks>
            Loi201410 = 1410,
            #endregion
            #region Loi201603a
            /// <summary>
            /// v201603a pour le schéma PVI
            /// </summary>
            /// <remarks>
            /// Exarformat : Teleacte_Loi201603
            /// </remarks>
            Loi201603a = 16030,

            #endregion
        }

#if CERFA_REPEAT // a repeat of PlusValuesImmo.cs's CERFA (same members, other order): that copy is the one built
        /// <summary>
        /// Form model used for a declaration; CERFA_2048_TAB_SD switches on the extra 2048-TAB
        /// business rules below.
        /// </summary>
        public enum CERFA
        {
            NonConcerne,
            CERFA_ToDefined,
            CERFA_2048_IMM_SD,
            CERFA_2048_TAB_SD,
        }
#endif
        #endregion

        /// <summary>
        /// Get CodeSages version
        /// </summary>
        /// <returns>VersionProjet</returns>
        public VersionProjet GetVersion()
        {
            // Without a code, no version can be derived, so Unknown is returned before any state
            // check.
            if (string.IsNullOrEmpty(CodeSages))
                return VersionProjet.Indeterminee;

            // Once signed or validated, the stored version is frozen and returned even if it is
            // Unknown; a known stored version also wins over re-deriving from the code.
            if (Etat == EtatPvi.PVISignee || Etat == EtatPvi.PVIValidee || VersionCH != VersionProjet.Indeterminee)
                return VersionCH;

            // The code's version text is matched against the Description attributes of
            // VersionProjet, so both must stay in step.
            string version = ZalsaRen.WinNotaires.Business.CodeSages.GetVersion(CodeSages);
            return (VersionProjet)EnumTools.GetEnumFromDescription(typeof(VersionProjet), version);
        }

        /// <summary>
        /// Update code sages from project data et update the ruleset
        /// </summary>
        /// <param name="xmlDataMap">the rq4 content</param>
        public void UpdateCodeSages(string xmlDataMap)
        {
            // The code is only replaced and the ruleset refreshed when the base provides a
            // non-empty code; otherwise the current code and ruleset are kept.
            if (!string.IsNullOrEmpty(base.GetCodeSages()))
            {
                CodeSages = base.GetCodeSages();
                UpdateRuleset(xmlDataMap);
            }
        }

        /// <summary>
        /// The version read from the data map takes priority; an empty map or an Unknown result
        /// falls back to GetVersion, and the ruleset is always rebuilt from the final version.
        /// </summary>
        public void UpdateRuleset(string xmlDataMap)
        {
            if (string.IsNullOrEmpty(xmlDataMap))
            {
                VersionCH = GetVersion();
            }
            else
            {
                VersionCH = TeleactesCommon.GetVersionFromXmlDataMap(xmlDataMap);
                if (VersionCH == VersionProjet.Indeterminee)
                    VersionCH = GetVersion();
            }

            Ruleset = ZalsaRen.WinNotaires.Common.Constantes.Teleactes.GetRuleset(VersionCH);
        }
        /// <summary>
        /// Returns true whenever the rule does not apply (not TAB, no legal-entity seller, no tax
        /// section, no correction); false only for detailed corrections or a non-zero line 230 flat
        /// correction.
        /// </summary>
        private bool RG_2048TABSD_NoCorrectionImmeublesBatis()
        {
            if (Cerfa != CERFA.CERFA_2048_TAB_SD)
                return true;
            // Si pas personne morale : peut avoir un complément d'imposition
            if (base.Formulaire2048.Cedant.CedantPersonneMorale == null)
                return true;
            // Si pas imposé en TSN : peut avoir des corrections
            if (base.Formulaire2048.ImpotSocieteNonResidente == null)
                return true;
            // Si pas de correction : peut avoir des corrections
            if (base.Formulaire2048.ImpotSocieteNonResidente.Correction == null)
                return true;
            // S'il y a des corrections détaillées : ce n'est pas en 2048_TAB
            if (base.Formulaire2048.ImpotSocieteNonResidente.Correction.CorrectionDetail != null && base.Formulaire2048.ImpotSocieteNonResidente.Correction.CorrectionDetail.Count > 0)
                return false;
            // S'il y a des corrections forfaitaires
            return base.Formulaire2048.ImpotSocieteNonResidente.Correction.CorrectionL230.IsNullOrEmptyOrZero();
        }

        /// <summary>
        /// Passes for any form other than TAB; on TAB the line 80 surtax must be empty or zero.
        /// </summary>
        private bool RG_2048TABSD_NoL80_SurtaxeL80()
        {
            if (Cerfa != CERFA.CERFA_2048_TAB_SD)
                return true;
            // Si pas de surtaxe
            return base.Formulaire2048.Liquidation.SurtaxeL80.IsNullOrEmptyOrZero();
        }

        /// <summary>
        /// Only declarations whose seller is exempt skip signing; every other declaration type
        /// requires it.
        /// </summary>
        public bool FormaliteASigner
        {
            get
            {
                // une formalité doit être signée si le vendeur n'est pas exonéré
                return (base.Formulaire2048.TypeDeclaration != TypeDeclaration2048IMM.VendeurExonere);
            }
        }

        /// <summary>
        /// Returns the declaration as indented UTF-8 XML; with outrepasseObjetValide set, errors
        /// are traced and an empty or partial string is returned instead of throwing.
        /// </summary>
        public static string GetPVI(PlusValuesImmo pvi, bool outrepasseGenerationPdf = false, bool outrepasseObjetValide = false)
        {
            string xmlPVI = string.Empty;

            try
            {
                if (!outrepasseGenerationPdf)
                {
                    // A declaration that must be signed needs its PDF generated first;
                    // outrepasseGenerationPdf skips this check.
                    if (pvi.FormaliteASigner && pvi.GetPdfBase64() == string.Empty)
                    {
                        if (!outrepasseObjetValide)
                            throw new Exception("PVI n° " + pvi.NumeroDocument.ToString() + " Le formulaire CERFA PDF n'a pas été généré.");
                    }
                }

                using (MemoryStream target = new MemoryStream())
                {
                    XmlWriterSettings xmlsettings = new XmlWriterSettings
                    {
                        CheckCharacters = true,
                        ConformanceLevel = ConformanceLevel.Document,
                        Encoding = Encoding.UTF8,
                        OmitXmlDeclaration = false,
                        Indent = true
                    };

                    // The writer must be disposed before reading so that all buffered XML is
                    // flushed into the stream.
                    using (XmlWriter xmlWriter = XmlWriter.Create(target, xmlsettings))
                    {
                        PlusValuesImmo.XmlWritePviDoc(pvi, xmlWriter);
                    }

                    using (var sr = new StreamReader(target, Encoding.UTF8))
                    {
                        // Rewinds after writing so the reader starts at the XML declaration.
                        target.Seek(0, SeekOrigin.Begin);
                        xmlPVI = sr.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.Write(ex.Message);

                if (!outrepasseObjetValide)
                    throw;
            }

            return xmlPVI;
        }

        private static void XmlWritePviDoc(PlusValuesImmo pvi, XmlWriter xmlWriter)
        {
            // Only the 2008 and 2009 versions have their own writers; every other version,
            // including Unknown, uses the 2007 serialiser.
            if (pvi.VersionCH == VersionProjet.Version2008)
                Serialisation2008.XmlWriteDepot2048Imm2008Doc(pvi, xmlWriter);
            else if (pvi.VersionCH == VersionProjet.Version2009)
                Serialisation2009.XmlWriteDepot2048Imm2009Doc(pvi.Cerfa, pvi, xmlWriter);
            else Serialisation2007.XmlWritePviDoc2007(pvi, xmlWriter);
        }

        /// <summary>
        ///     Delegate de mise à jour du status de la depeche
        /// </summary>
        /// <param name="text">libelle du nouveaux status</param>
        public delegate void UpdateStateDelegate(string text);
    }
}

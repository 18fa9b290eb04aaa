/*
 * Gathers the inputs of one 2048 plus-value calculation: a list of per-fraction Fraction entries,
 * plus global arguments for the seller, the fixed and forestry abatements, the freed-up share
 * cases A to E, foreign-company, TFCTC and TCTNRC amounts, surtax and exemption flags, and a tax
 * credit. It is a mutable holder with no logic beyond defaults. AbattementFixe,
 * AbattementForfaitForestier and CreditImpot are created with an amount of 0 whenever they are
 * read while null. The seven PartsDegagees cases start at 0 but stay null if set to null. Every
 * other reference property stays null until a caller assigns it.
 */
using System.Collections.Generic;
using static Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math.Arguments.PartsDroitsSociaux;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues.Math
{
    public class Arguments2048
    {
        /// <summary>
        /// Starts as an empty list, so a new instance can be enumerated without a null check. The
        /// setter replaces the whole list and accepts null, after which Fractions returns null.
        /// </summary>
        private List<Fraction> _fractions = new List<Fraction>();

        public List<Fraction> Fractions
        {
            get { return _fractions; }
            set { _fractions = value; }
        }

        public Arguments.Cedant Cedant { get; set; }
        
        /// <summary>
        /// Backing field for a lazy property: it stays null until the getter first runs or a value
        /// is assigned.
        /// </summary>
        private Arguments.AbattementFixe _abattementFixe;
        public Arguments.AbattementFixe AbattementFixe
        {
            // Any read while the field is null, including after AbattementFixe was set to null,
            // stores and returns a new instance with amount 0. A read therefore never yields null,
            // and later reads return that same instance.
            get { if (this._abattementFixe == null) this._abattementFixe = new Arguments.AbattementFixe(0); return this._abattementFixe; }
            set { this._abattementFixe = value; }
        }
        
        private Arguments.AbattementForfaitForestier _abattementForfaitForestier;
        public Arguments.AbattementForfaitForestier AbattementForfaitForestier
        {
            // Same lazy rule as AbattementFixe: a null field is replaced by a new instance with
            // amount 0 on read, so this getter never returns null.
            get { if (this._abattementForfaitForestier == null) this._abattementForfaitForestier = new Arguments.AbattementForfaitForestier(0); return this._abattementForfaitForestier; }
            set { this._abattementForfaitForestier = value; }
        }

        /// <summary>
        /// Unlike the lazy properties above, the seven share-case fields are created eagerly with
        /// 0. Assigning null through a setter is kept as is and read back as null.
        /// </summary>
        private PartsDegageesCaseB _partsDegageesCaseB = new PartsDegageesCaseB(0);
        public PartsDegageesCaseB PartsDegageesCaseB
        {
            get { return _partsDegageesCaseB; }
            set { _partsDegageesCaseB = value; }
        }

        /// <summary>
        /// The field type is PartDegageesCaseA, while the property name is PartsDegageesCaseA.
        /// Refer to it by these exact names.
        /// </summary>
        private PartDegageesCaseA _partsDegageesCaseA = new PartDegageesCaseA(0);
        public PartDegageesCaseA PartsDegageesCaseA
        {
            get { return _partsDegageesCaseA; }
            set { _partsDegageesCaseA = value; }
        }

        private PartsDegageesCaseC _partsDegageesCaseC = new PartsDegageesCaseC(0);
        public PartsDegageesCaseC PartsDegageesCaseC
        {
            get { return _partsDegageesCaseC; }
            set { _partsDegageesCaseC = value; }
        }

        private PartsDegageesCaseCA _partsDegageesCaseCA = new PartsDegageesCaseCA(0);
        public PartsDegageesCaseCA PartsDegageesCaseCA
        {
            get { return _partsDegageesCaseCA; }
            set { _partsDegageesCaseCA = value; }
        }

        private PartsDegageesCaseD _partsDegageesCaseD = new PartsDegageesCaseD(0);
        public PartsDegageesCaseD PartsDegageesCaseD
        {
            get { return _partsDegageesCaseD; }
            set { _partsDegageesCaseD = value; }
        }

        private PartsDegageesCaseDA _partsDegageesCaseDA = new PartsDegageesCaseDA(0);
        public PartsDegageesCaseDA PartsDegageesCaseDA
        {
            get { return _partsDegageesCaseDA; }
            set { _partsDegageesCaseDA = value; }
        }

        private PartsDegageesCaseE _partsDegageesCaseE = new PartsDegageesCaseE(0);
        public PartsDegageesCaseE PartsDegageesCaseE
        {
            get { return _partsDegageesCaseE; }
            set { _partsDegageesCaseE = value; }
        }

        /// <summary>
        /// These foreign-company, TFCTC and TCTNRC arguments have no default and read as null until
        /// assigned.
        /// </summary>
        public Arguments.SocieteEtrangere.CorrectionPrixAcquisition SocieteCorrectionPrixAcquisition { get; set; }
        public Arguments.SocieteEtrangere.DepensesConstruction SocieteDepensesConstruction { get; set; }
        public Arguments.SocieteEtrangere.FraisAcquisition SocieteFraisAcquisition { get; set; }
        public Arguments.SocieteEtrangere.FraisCessionAcquereur SocieteFraisCessionAcquereur { get; set; }
        public Arguments.SocieteEtrangere.FraisCessionVendeur SocieteFraisCessionVendeur { get; set; }
        public Arguments.SocieteEtrangere.PrixAcquisition SocietePrixAcquisition { get; set; }
        public Arguments.SocieteEtrangere.PrixCession SocietePrixCession { get; set; }
        public Arguments.TFCTC.ChargesAcquereur TFCTCChargesAcquereur { get; set; }
        public Arguments.TFCTC.PrixCessionTerrain TFCTCPrixCessionTerrain { get; set; }
        public Arguments.TFCTC.FraisVendeur TFCTCFraisVendeur { get; set; }
        public Arguments.TFCTC.PrixAcquisitionTerrain TFCTCPrixAcquisitionTerrain { get; set; }
        public Arguments.TFCTC.PrixAcquisitionTerrainActualise TFCTCPrixAcquisitionTerrainActualise { get; set; }
        public Arguments.TFCTC.MontantExoPartielle TFCTCMontantExoPartielle{ get; set; }
        public Arguments.TCTNRC.ChargesAcquereur TCTNRCChargesAcquereur { get; set; }
        public Arguments.TCTNRC.FraisVendeur TCTNRCFraisVendeur { get; set; }
        public Arguments.TCTNRC.NombreAnneesEcoulees TCTNRCNombreAnneesEcoulees { get; set; }
        public Arguments.TCTNRC.PrixAcquisitionTerrain TCTNRCPrixAcquisitionTerrain { get; set; }
        public Arguments.TCTNRC.PrixAcquisitionTerrainActualise TCTNRCPrixAcquisitionTerrainActualise { get; set; }
        public Arguments.TCTNRC.PrixCessionTerrain TCTNRCPrixCessionTerrain { get; set; }
        /// <summary>
        /// The flags default to false and TauxAbattementExceptionnel to 0 unless a caller sets
        /// them.
        /// </summary>
        public bool IsExonereRSA { get; set; }
        public bool SurtaxeL80Exoneree { get; set; }
        public Arguments.SurtaxeL80BaseCalcul1 SurtaxeL80BaseCalcul1 { get; set; }
        public bool CessionParDesConjoints { get; set; }
        public bool AbattementExceptionnelSurPlusValueNetteImposableInactif { get; set; }
        public decimal TauxAbattementExceptionnel { get; set; }
        /// <summary>
        /// The four global exemption arguments are plain auto-properties and stay null unless
        /// assigned.
        /// </summary>
        public Arguments.ExonerationPlusValueL45Globale ExonerationPlusValueL45Globale { get; set; }
        public Arguments.ExonerationPlusValueL95GlobalePS ExonerationPlusValueL95GlobalePS { get; set; }
        public Arguments.ExonerationPlusValueL49Globale ExonerationPlusValueL49Globale { get; set; }
        public Arguments.ExonerationPlusValueL99GlobalePS ExonerationPlusValueL99GlobalePS { get; set; }
        /// <summary>
        /// Backing field for CreditImpot, filled lazily by the getter below.
        /// </summary>
        private Arguments.CreditImpot _creditImpot;
        public Arguments.CreditImpot CreditImpot
        {
            // A null field is replaced on read by a new instance with amount 0, so callers get a
            // non-null credit even when none was set.
            get { if (this._creditImpot == null) this._creditImpot = new Arguments.CreditImpot(0); return this._creditImpot; }
            set { this._creditImpot = value; }
        }
        public bool ExonerationCSG_CRDS { get; set; }
    }
}

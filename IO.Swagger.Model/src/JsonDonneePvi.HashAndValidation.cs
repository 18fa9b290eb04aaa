/*
 * Computes a hash code for JsonDonneePvi from its properties and supplies an IValidatableObject
 * hook that reports no errors. GetHashCode starts from a seed of 41. For each property in a fixed
 * order, it multiplies the running value by 59 and adds that property's own hash, skipping any
 * property that is null. The result therefore depends on both the values and the position of each
 * property in the chain. It is recomputed from the current property values on every call. Validate
 * is an explicit interface member whose iterator ends at once, so it always yields an empty
 * sequence.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

using Neo.PortailTransaction.Model;

namespace IO.Swagger.Model
{
    /// <summary>
    /// JsonDonneePvi
    /// </summary>
    public partial class JsonDonneePvi : IEquatable<JsonDonneePvi>, IValidatableObject
    {
        /// <summary>
        /// Returns the hash code for this instance
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The seed of 41 is what an instance returns when every listed property is null,
            // because every step below is then skipped. Two such instances always share the hash
            // 41.
            int hashCode = 41;
            // Each step computes hashCode = hashCode * 59 + member hash. Suppose NOMBREARTICLESCGI
            // is the only non-null member and is an int with value 3, whose hash is the value
            // itself. The result is then 41 * 59 + 3 = 2422.
            if (this.NOMBREARTICLESCGI != null)
                hashCode = hashCode * 59 + this.NOMBREARTICLESCGI.GetHashCode();
            // Order matters. The hash of an earlier member is multiplied by 59 once for every
            // later non-null member. Two instances that hold the same values in swapped properties
            // therefore usually hash differently.
            if (this.NOMBREASSOCIESPLUSVALUE != null)
                hashCode = hashCode * 59 + this.NOMBREASSOCIESPLUSVALUE.GetHashCode();
            // A null member is skipped rather than adding 0, so it does not multiply the running
            // value either. Take the case where every other member is null. Setting
            // NOMBREASSOCIESPLUSVALUE to x gives 41 * 59 + hash(x), and setting
            // NOMBRECORRECTIONPRIXACQ to x instead gives the same number. Such collisions are
            // permitted, because an equal hash only makes equality likely.
            if (this.NOMBRECORRECTIONPRIXACQ != null)
                hashCode = hashCode * 59 + this.NOMBRECORRECTIONPRIXACQ.GetHashCode();
            // For a Nullable<T> member, the null test checks HasValue, and GetHashCode then
            // returns the hash of the wrapped value. For a non-nullable value type, the test can
            // never fail, so that member is folded in on every call.
            if (this.CODETYPEPERSONNEPHYSIQUE != null)
                hashCode = hashCode * 59 + this.CODETYPEPERSONNEPHYSIQUE.GetHashCode();
            if (this.CODETYPEPERSONNEMORALE != null)
                hashCode = hashCode * 59 + this.CODETYPEPERSONNEMORALE.GetHashCode();
            // The arithmetic runs in C#'s default unchecked context, so it wraps around instead of
            // throwing. Take five non-null members that each hash to 0. The exact value 41 * 59^5
            // = 29,311,896,259 exceeds int.MaxValue and wraps to -752,874,813. Negative results
            // are therefore normal.
            if (this.TAUXFRAIXACQUISITION22 != null)
                hashCode = hashCode * 59 + this.TAUXFRAIXACQUISITION22.GetHashCode();
            if (this.TAUXDEPENSEDECONSTRUCTION23 != null)
                hashCode = hashCode * 59 + this.TAUXDEPENSEDECONSTRUCTION23.GetHashCode();
            if (this.TAUXIMPOSITIONPERSONNEPHYSIQUE61 != null)
                hashCode = hashCode * 59 + this.TAUXIMPOSITIONPERSONNEPHYSIQUE61.GetHashCode();
            if (this.TAUXIMPOSITIONPERSONNEMORALEHORSEEE62 != null)
                hashCode = hashCode * 59 + this.TAUXIMPOSITIONPERSONNEMORALEHORSEEE62.GetHashCode();
            if (this.NATURE_TYPE_BATI != null)
                hashCode = hashCode * 59 + this.NATURE_TYPE_BATI.GetHashCode();
            // No rounding or normalization is applied to the rate members. Whatever each member's
            // own GetHashCode returns is combined exactly as it comes back.
            if (this.TAUXCSG110 != null)
                hashCode = hashCode * 59 + this.TAUXCSG110.GetHashCode();
            if (this.ValeurSelectionneeTauxCSG != null)
                hashCode = hashCode * 59 + this.ValeurSelectionneeTauxCSG.GetHashCode();
            if (this.TAUXCRDS111 != null)
                hashCode = hashCode * 59 + this.TAUXCRDS111.GetHashCode();
            if (this.TAUXPRELEVEMENTSOCIAL112 != null)
                hashCode = hashCode * 59 + this.TAUXPRELEVEMENTSOCIAL112.GetHashCode();
            // TAUXPRELEVEMENTSOCIAL112 and TAUXPRELEVEMENTSOCIAL112V2019 are two independent
            // steps. Holding the same value in both still adds that hash twice, at two different
            // positions.
            if (this.TAUXPRELEVEMENTSOCIAL112V2019 != null)
                hashCode = hashCode * 59 + this.TAUXPRELEVEMENTSOCIAL112V2019.GetHashCode();
            if (this.TAUXCONTRIBUTIONADDITIONNELLE113 != null)
                hashCode = hashCode * 59 + this.TAUXCONTRIBUTIONADDITIONNELLE113.GetHashCode();
            if (this.TAUXPRELEVEMENTSOLIDARITE114 != null)
                hashCode = hashCode * 59 + this.TAUXPRELEVEMENTSOLIDARITE114.GetHashCode();
            if (this.TAUXFRAISACQUISITION22B != null)
                hashCode = hashCode * 59 + this.TAUXFRAISACQUISITION22B.GetHashCode();
            if (this.TAUXDEPENSESCENSTRUCTION23 != null)
                hashCode = hashCode * 59 + this.TAUXDEPENSESCENSTRUCTION23.GetHashCode();
            if (this.TAUXABATTEMENTEX45 != null)
                hashCode = hashCode * 59 + this.TAUXABATTEMENTEX45.GetHashCode();
            if (this.TAUXMONTANT04 != null)
                hashCode = hashCode * 59 + this.TAUXMONTANT04.GetHashCode();
            if (this.TAUXREDUCTION0303 != null)
                hashCode = hashCode * 59 + this.TAUXREDUCTION0303.GetHashCode();
            if (this.TAUXTAXE051 != null)
                hashCode = hashCode * 59 + this.TAUXTAXE051.GetHashCode();
            if (this.TAUXTAXE053 != null)
                hashCode = hashCode * 59 + this.TAUXTAXE053.GetHashCode();
            // A member whose type does not override GetHashCode contributes Object.GetHashCode.
            // For reference types, that value is tied to the object's identity, not its contents.
            // Two separate objects with equal contents then add different values here.
            if (this.ListeDesTauxImpositionPersonneMorale62 != null)
                hashCode = hashCode * 59 + this.ListeDesTauxImpositionPersonneMorale62.GetHashCode();
            if (this.TypesPV != null)
                hashCode = hashCode * 59 + this.TypesPV.GetHashCode();
            if (this.Taux != null)
                hashCode = hashCode * 59 + this.Taux.GetHashCode();
            // If a member is a string, it contributes string.GetHashCode, which is not guaranteed
            // to match across processes or runtime versions. The total is then only meaningful
            // inside one running process and should not be stored or sent elsewhere.
            if (this.CodeClientCedant != null)
                hashCode = hashCode * 59 + this.CodeClientCedant.GetHashCode();
            if (this.CodeClientCedantConjoint != null)
                hashCode = hashCode * 59 + this.CodeClientCedantConjoint.GetHashCode();
            if (this.CodeClientCedantPartenaire != null)
                hashCode = hashCode * 59 + this.CodeClientCedantPartenaire.GetHashCode();
            // The hash is recomputed from current values on each call. Changing any member in this
            // chain while the instance sits in a HashSet, or serves as a Dictionary key, makes
            // later lookups miss it. Remove the instance first, change it, then add it again.
            if (this.NomCedant != null)
                hashCode = hashCode * 59 + this.NomCedant.GetHashCode();
            if (this.AdresseCedant != null)
                hashCode = hashCode * 59 + this.AdresseCedant.GetHashCode();
            if (this.NumSirenCedant != null)
                hashCode = hashCode * 59 + this.NumSirenCedant.GetHashCode();
            if (this.DateNaissanceCedant != null)
                hashCode = hashCode * 59 + this.DateNaissanceCedant.GetHashCode();
            if (this.AdresseCourrielCedant != null)
                hashCode = hashCode * 59 + this.AdresseCourrielCedant.GetHashCode();
            if (this.CodeApeCedant != null)
                hashCode = hashCode * 59 + this.CodeApeCedant.GetHashCode();
            if (this.PaysCedant != null)
                hashCode = hashCode * 59 + this.PaysCedant.GetHashCode();
            if (this.CodePaysCedant != null)
                hashCode = hashCode * 59 + this.CodePaysCedant.GetHashCode();
            if (this.LocaliteCedant != null)
                hashCode = hashCode * 59 + this.LocaliteCedant.GetHashCode();
            // If a flag member such as ResidentEnFranceCedant is a bool or bool?, true adds 1 and
            // false adds 0. A false flag still costs a multiplication by 59, while a null one does
            // not, so false and null give different hashes.
            if (this.ResidentEnFranceCedant != null)
                hashCode = hashCode * 59 + this.ResidentEnFranceCedant.GetHashCode();
            if (this.CedantPersonnePhysique != null)
                hashCode = hashCode * 59 + this.CedantPersonnePhysique.GetHashCode();
            if (this.CedantMrEtMadame != null)
                hashCode = hashCode * 59 + this.CedantMrEtMadame.GetHashCode();
            if (this.ExonerationNoniesG != null)
                hashCode = hashCode * 59 + this.ExonerationNoniesG.GetHashCode();
            if (this.CodeImmeubleBienCede != null)
                hashCode = hashCode * 59 + this.CodeImmeubleBienCede.GetHashCode();
            if (this.NatureBienCede != null)
                hashCode = hashCode * 59 + this.NatureBienCede.GetHashCode();
            if (this.SuperficieBienCede != null)
                hashCode = hashCode * 59 + this.SuperficieBienCede.GetHashCode();
            if (this.AdresseBienCede != null)
                hashCode = hashCode * 59 + this.AdresseBienCede.GetHashCode();
            if (this.DesignationCadastraleBienCede != null)
                hashCode = hashCode * 59 + this.DesignationCadastraleBienCede.GetHashCode();
            if (this.DateDocUrbanismeBienCede != null)
                hashCode = hashCode * 59 + this.DateDocUrbanismeBienCede.GetHashCode();
            if (this.HectaresCedes != null)
                hashCode = hashCode * 59 + this.HectaresCedes.GetHashCode();
            if (this.CodeHypo != null)
                hashCode = hashCode * 59 + this.CodeHypo.GetHashCode();
            if (this.CodeSages != null)
                hashCode = hashCode * 59 + this.CodeSages.GetHashCode();
            // Members with similar names, such as CodeRepresentant and CodeRepresentePar, are
            // separate steps. Moving a value from one to the other changes the hash, because the
            // value then sits at a different position in the chain.
            if (this.CodeRepresentant != null)
                hashCode = hashCode * 59 + this.CodeRepresentant.GetHashCode();
            if (this.TypeRepresentant != null)
                hashCode = hashCode * 59 + this.TypeRepresentant.GetHashCode();
            if (this.NomRepresentant != null)
                hashCode = hashCode * 59 + this.NomRepresentant.GetHashCode();
            if (this.AdresseRepresentant != null)
                hashCode = hashCode * 59 + this.AdresseRepresentant.GetHashCode();
            if (this.CodeRepresentePar != null)
                hashCode = hashCode * 59 + this.CodeRepresentePar.GetHashCode();
            if (this.TypeRepresentePar != null)
                hashCode = hashCode * 59 + this.TypeRepresentePar.GetHashCode();
            if (this.RepresentePar != null)
                hashCode = hashCode * 59 + this.RepresentePar.GetHashCode();
            // Only the members named in this chain take part. Any other state the instance holds
            // has no effect on the result.
            if (this.RepresenteParNom != null)
                hashCode = hashCode * 59 + this.RepresenteParNom.GetHashCode();
            if (this.RepresenteParPrenom != null)
                hashCode = hashCode * 59 + this.RepresenteParPrenom.GetHashCode();
            if (this.QualiteRepresentePar != null)
                hashCode = hashCode * 59 + this.QualiteRepresentePar.GetHashCode();
            if (this.AdresseRepresentePar != null)
                hashCode = hashCode * 59 + this.AdresseRepresentePar.GetHashCode();
            if (this.LieuDeSignature != null)
                hashCode = hashCode * 59 + this.LieuDeSignature.GetHashCode();
            if (this.DateDeSignature != null)
                hashCode = hashCode * 59 + this.DateDeSignature.GetHashCode();
            if (this.PaysRepresentant != null)
                hashCode = hashCode * 59 + this.PaysRepresentant.GetHashCode();
            if (this.CpRepresentant != null)
                hashCode = hashCode * 59 + this.CpRepresentant.GetHashCode();
            if (this.LocaliteRepresentant != null)
                hashCode = hashCode * 59 + this.LocaliteRepresentant.GetHashCode();
            if (this.PaysRepresentePar != null)
                hashCode = hashCode * 59 + this.PaysRepresentePar.GetHashCode();
            if (this.CpRepresentePar != null)
                hashCode = hashCode * 59 + this.CpRepresentePar.GetHashCode();
            if (this.LocaliteRepresentePar != null)
                hashCode = hashCode * 59 + this.LocaliteRepresentePar.GetHashCode();
            // If CodesClientAcquereur is a collection, its contribution comes from the collection
            // object's own GetHashCode rather than from its elements, unless that type overrides
            // the method.
            if (this.CodesClientAcquereur != null)
                hashCode = hashCode * 59 + this.CodesClientAcquereur.GetHashCode();
            if (this.NomCession != null)
                hashCode = hashCode * 59 + this.NomCession.GetHashCode();
            if (this.AdresseCession != null)
                hashCode = hashCode * 59 + this.AdresseCession.GetHashCode();
            if (this.SirenCession != null)
                hashCode = hashCode * 59 + this.SirenCession.GetHashCode();
            if (this.ApeCession != null)
                hashCode = hashCode * 59 + this.ApeCession.GetHashCode();
            if (this.TransfertDeProprieteCession != null)
                hashCode = hashCode * 59 + this.TransfertDeProprieteCession.GetHashCode();
            if (this.LocaliteAcquereur != null)
                hashCode = hashCode * 59 + this.LocaliteAcquereur.GetHashCode();
            if (this.PaysAcquereur != null)
                hashCode = hashCode * 59 + this.PaysAcquereur.GetHashCode();
            // The ...Orig members each enter the hash on their own. Nothing here relates one to
            // another or checks them against each other.
            if (this.AcquisitionTitreOnereuxOrig != null)
                hashCode = hashCode * 59 + this.AcquisitionTitreOnereuxOrig.GetHashCode();
            if (this.AcquisitionParSuccessionOrig != null)
                hashCode = hashCode * 59 + this.AcquisitionParSuccessionOrig.GetHashCode();
            if (this.AcquisitionParDonationOrig != null)
                hashCode = hashCode * 59 + this.AcquisitionParDonationOrig.GetHashCode();
            if (this.IndivisionOrig != null)
                hashCode = hashCode * 59 + this.IndivisionOrig.GetHashCode();
            if (this.PourcentageIndivisionOrig != null)
                hashCode = hashCode * 59 + this.PourcentageIndivisionOrig.GetHashCode();
            if (this.DateAcquisitionOrig != null)
                hashCode = hashCode * 59 + this.DateAcquisitionOrig.GetHashCode();
            if (this.DateDebutTravauxOrig != null)
                hashCode = hashCode * 59 + this.DateDebutTravauxOrig.GetHashCode();
            if (this.DateAcquisitionTerrainOrig != null)
                hashCode = hashCode * 59 + this.DateAcquisitionTerrainOrig.GetHashCode();
            // The Zone* members are combined in the order written here, which is neither purely
            // numeric nor alphabetic. For example, Zone44Bis comes after ZoneTotal44Tab, and
            // Zone01 comes after Check400. Reordering these steps changes every hash produced but
            // has no effect on which instances count as equal.
            if (this.Zone10 != null)
                hashCode = hashCode * 59 + this.Zone10.GetHashCode();
            if (this.Zone11 != null)
                hashCode = hashCode * 59 + this.Zone11.GetHashCode();
            if (this.Zone12 != null)
                hashCode = hashCode * 59 + this.Zone12.GetHashCode();
            if (this.Zone13 != null)
                hashCode = hashCode * 59 + this.Zone13.GetHashCode();
            if (this.Zone20 != null)
                hashCode = hashCode * 59 + this.Zone20.GetHashCode();
            if (this.Zone21 != null)
                hashCode = hashCode * 59 + this.Zone21.GetHashCode();
            if (this.Zone22Onereux != null)
                hashCode = hashCode * 59 + this.Zone22Onereux.GetHashCode();
            if (this.Zone22Gratuit != null)
                hashCode = hashCode * 59 + this.Zone22Gratuit.GetHashCode();
            if (this.Zone23Imm != null)
                hashCode = hashCode * 59 + this.Zone23Imm.GetHashCode();
            if (this.Zone23Tab != null)
                hashCode = hashCode * 59 + this.Zone23Tab.GetHashCode();
            if (this.Zone24 != null)
                hashCode = hashCode * 59 + this.Zone24.GetHashCode();
            if (this.Zone25 != null)
                hashCode = hashCode * 59 + this.Zone25.GetHashCode();
            if (this.Zone30 != null)
                hashCode = hashCode * 59 + this.Zone30.GetHashCode();
            if (this.Zone41 != null)
                hashCode = hashCode * 59 + this.Zone41.GetHashCode();
            if (this.Zone42 != null)
                hashCode = hashCode * 59 + this.Zone42.GetHashCode();
            if (this.Zone43 != null)
                hashCode = hashCode * 59 + this.Zone43.GetHashCode();
            if (this.Zone44Imm != null)
                hashCode = hashCode * 59 + this.Zone44Imm.GetHashCode();
            if (this.Zone44Tab != null)
                hashCode = hashCode * 59 + this.Zone44Tab.GetHashCode();
            if (this.ZoneTotal44Imm != null)
                hashCode = hashCode * 59 + this.ZoneTotal44Imm.GetHashCode();
            if (this.ZoneTotal44Tab != null)
                hashCode = hashCode * 59 + this.ZoneTotal44Tab.GetHashCode();
            if (this.Zone44Bis != null)
                hashCode = hashCode * 59 + this.Zone44Bis.GetHashCode();
            if (this.Zone44Ter != null)
                hashCode = hashCode * 59 + this.Zone44Ter.GetHashCode();
            // ZoneTaux45 and the Imm/Tab pairs that follow are hashed individually. Zone45Imm and
            // Zone45Tab with swapped values give a different result.
            if (this.ZoneTaux45 != null)
                hashCode = hashCode * 59 + this.ZoneTaux45.GetHashCode();
            if (this.Zone45Imm != null)
                hashCode = hashCode * 59 + this.Zone45Imm.GetHashCode();
            if (this.Zone45Tab != null)
                hashCode = hashCode * 59 + this.Zone45Tab.GetHashCode();
            if (this.Check45Tab != null)
                hashCode = hashCode * 59 + this.Check45Tab.GetHashCode();
            if (this.Zone46Imm != null)
                hashCode = hashCode * 59 + this.Zone46Imm.GetHashCode();
            if (this.Zone46Tab != null)
                hashCode = hashCode * 59 + this.Zone46Tab.GetHashCode();
            if (this.ZoneTaux47 != null)
                hashCode = hashCode * 59 + this.ZoneTaux47.GetHashCode();
            if (this.ZoneMontant47 != null)
                hashCode = hashCode * 59 + this.ZoneMontant47.GetHashCode();
            if (this.Zone48 != null)
                hashCode = hashCode * 59 + this.Zone48.GetHashCode();
            if (this.Zone49 != null)
                hashCode = hashCode * 59 + this.Zone49.GetHashCode();
            if (this.Zone50 != null)
                hashCode = hashCode * 59 + this.Zone50.GetHashCode();
            if (this.Zone51 != null)
                hashCode = hashCode * 59 + this.Zone51.GetHashCode();
            if (this.Zone52 != null)
                hashCode = hashCode * 59 + this.Zone52.GetHashCode();
            if (this.Zone55 != null)
                hashCode = hashCode * 59 + this.Zone55.GetHashCode();
            if (this.ZoneChoix61 != null)
                hashCode = hashCode * 59 + this.ZoneChoix61.GetHashCode();
            if (this.Zone61 != null)
                hashCode = hashCode * 59 + this.Zone61.GetHashCode();
            if (this.Zone62ResidentsEEE != null)
                hashCode = hashCode * 59 + this.Zone62ResidentsEEE.GetHashCode();
            if (this.Zone62AutreEtat != null)
                hashCode = hashCode * 59 + this.Zone62AutreEtat.GetHashCode();
            if (this.Zone63 != null)
                hashCode = hashCode * 59 + this.Zone63.GetHashCode();
            if (this.Zone64 != null)
                hashCode = hashCode * 59 + this.Zone64.GetHashCode();
            if (this.Zone91 != null)
                hashCode = hashCode * 59 + this.Zone91.GetHashCode();
            if (this.Zone92 != null)
                hashCode = hashCode * 59 + this.Zone92.GetHashCode();
            if (this.Zone93 != null)
                hashCode = hashCode * 59 + this.Zone93.GetHashCode();
            if (this.Zone94 != null)
                hashCode = hashCode * 59 + this.Zone94.GetHashCode();
            // The 9x block mirrors the 4x block in naming, for example Zone94 with Zone44 and
            // Zone95Imm with Zone45Imm. Each one is still its own step, so equal values in a
            // mirrored pair neither cancel nor merge.
            if (this.ZoneTotal94 != null)
                hashCode = hashCode * 59 + this.ZoneTotal94.GetHashCode();
            if (this.Zone94Bis != null)
                hashCode = hashCode * 59 + this.Zone94Bis.GetHashCode();
            if (this.Zone94Ter != null)
                hashCode = hashCode * 59 + this.Zone94Ter.GetHashCode();
            if (this.Zone95Imm != null)
                hashCode = hashCode * 59 + this.Zone95Imm.GetHashCode();
            if (this.Zone95Tab != null)
                hashCode = hashCode * 59 + this.Zone95Tab.GetHashCode();
            if (this.Check95Tab != null)
                hashCode = hashCode * 59 + this.Check95Tab.GetHashCode();
            if (this.Zone96Imm != null)
                hashCode = hashCode * 59 + this.Zone96Imm.GetHashCode();
            if (this.Zone96Tab != null)
                hashCode = hashCode * 59 + this.Zone96Tab.GetHashCode();
            if (this.ZoneTaux97 != null)
                hashCode = hashCode * 59 + this.ZoneTaux97.GetHashCode();
            if (this.ZoneMontant97 != null)
                hashCode = hashCode * 59 + this.ZoneMontant97.GetHashCode();
            if (this.Zone98 != null)
                hashCode = hashCode * 59 + this.Zone98.GetHashCode();
            if (this.Zone99 != null)
                hashCode = hashCode * 59 + this.Zone99.GetHashCode();
            if (this.Zone100 != null)
                hashCode = hashCode * 59 + this.Zone100.GetHashCode();
            if (this.Zone101 != null)
                hashCode = hashCode * 59 + this.Zone101.GetHashCode();
            if (this.Zone102 != null)
                hashCode = hashCode * 59 + this.Zone102.GetHashCode();
            if (this.Zone105 != null)
                hashCode = hashCode * 59 + this.Zone105.GetHashCode();
            // Check110, ZoneChoix110 and Zone110 are three separate steps. A change to any one of
            // them alone is enough to change the result.
            if (this.Check110 != null)
                hashCode = hashCode * 59 + this.Check110.GetHashCode();
            if (this.ZoneChoix110 != null)
                hashCode = hashCode * 59 + this.ZoneChoix110.GetHashCode();
            if (this.Zone110 != null)
                hashCode = hashCode * 59 + this.Zone110.GetHashCode();
            if (this.Zone111 != null)
                hashCode = hashCode * 59 + this.Zone111.GetHashCode();
            if (this.Zone112 != null)
                hashCode = hashCode * 59 + this.Zone112.GetHashCode();
            if (this.Zone113 != null)
                hashCode = hashCode * 59 + this.Zone113.GetHashCode();
            if (this.Zone114 != null)
                hashCode = hashCode * 59 + this.Zone114.GetHashCode();
            if (this.Zone115 != null)
                hashCode = hashCode * 59 + this.Zone115.GetHashCode();
            if (this.ZoneTaux116 != null)
                hashCode = hashCode * 59 + this.ZoneTaux116.GetHashCode();
            if (this.ZoneTaux117 != null)
                hashCode = hashCode * 59 + this.ZoneTaux117.GetHashCode();
            if (this.ZoneMontant116 != null)
                hashCode = hashCode * 59 + this.ZoneMontant116.GetHashCode();
            if (this.ZoneMontant117 != null)
                hashCode = hashCode * 59 + this.ZoneMontant117.GetHashCode();
            if (this.Zone118 != null)
                hashCode = hashCode * 59 + this.Zone118.GetHashCode();
            if (this.Zone120 != null)
                hashCode = hashCode * 59 + this.Zone120.GetHashCode();
            // Totals such as ZoneTotalAPayer are hashed like any other member. Nothing here
            // recomputes a total or compares it with other members, so a total that disagrees with
            // the rest still yields its own distinct hash.
            if (this.ZoneTotalAPayer != null)
                hashCode = hashCode * 59 + this.ZoneTotalAPayer.GetHashCode();
            if (this.Zone200 != null)
                hashCode = hashCode * 59 + this.Zone200.GetHashCode();
            if (this.Zone210 != null)
                hashCode = hashCode * 59 + this.Zone210.GetHashCode();
            if (this.Zone220 != null)
                hashCode = hashCode * 59 + this.Zone220.GetHashCode();
            if (this.Zone230 != null)
                hashCode = hashCode * 59 + this.Zone230.GetHashCode();
            if (this.Zone300 != null)
                hashCode = hashCode * 59 + this.Zone300.GetHashCode();
            if (this.Zone310 != null)
                hashCode = hashCode * 59 + this.Zone310.GetHashCode();
            if (this.Zone320 != null)
                hashCode = hashCode * 59 + this.Zone320.GetHashCode();
            if (this.Zone330 != null)
                hashCode = hashCode * 59 + this.Zone330.GetHashCode();
            if (this.Zone340 != null)
                hashCode = hashCode * 59 + this.Zone340.GetHashCode();
            // CorrectionApplicablePrixAcquisition and the later
            // TailleCorrectionApplicablePrixAcquisition enter independently. Nothing here checks
            // that one matches the other.
            if (this.CorrectionApplicablePrixAcquisition != null)
                hashCode = hashCode * 59 + this.CorrectionApplicablePrixAcquisition.GetHashCode();
            if (this.ZoneTotalE != null)
                hashCode = hashCode * 59 + this.ZoneTotalE.GetHashCode();
            if (this.ZoneTotalF != null)
                hashCode = hashCode * 59 + this.ZoneTotalF.GetHashCode();
            if (this.ZoneTotalEF != null)
                hashCode = hashCode * 59 + this.ZoneTotalEF.GetHashCode();
            if (this.Zone400 != null)
                hashCode = hashCode * 59 + this.Zone400.GetHashCode();
            if (this.Check400 != null)
                hashCode = hashCode * 59 + this.Check400.GetHashCode();
            // Zone01, Zone010, Zone011 and Zone0110 are distinct properties with distinct
            // positions in the chain. Zone01 and Zone010 do not share a step even though their
            // numbers read alike.
            if (this.Zone01 != null)
                hashCode = hashCode * 59 + this.Zone01.GetHashCode();
            if (this.Zone011 != null)
                hashCode = hashCode * 59 + this.Zone011.GetHashCode();
            if (this.Zone012 != null)
                hashCode = hashCode * 59 + this.Zone012.GetHashCode();
            if (this.Zone013 != null)
                hashCode = hashCode * 59 + this.Zone013.GetHashCode();
            if (this.Zone02 != null)
                hashCode = hashCode * 59 + this.Zone02.GetHashCode();
            if (this.Zone022 != null)
                hashCode = hashCode * 59 + this.Zone022.GetHashCode();
            if (this.Zone03 != null)
                hashCode = hashCode * 59 + this.Zone03.GetHashCode();
            if (this.Zone031 != null)
                hashCode = hashCode * 59 + this.Zone031.GetHashCode();
            if (this.Zone032 != null)
                hashCode = hashCode * 59 + this.Zone032.GetHashCode();
            if (this.Zone04 != null)
                hashCode = hashCode * 59 + this.Zone04.GetHashCode();
            if (this.Zone010 != null)
                hashCode = hashCode * 59 + this.Zone010.GetHashCode();
            if (this.Zone0110 != null)
                hashCode = hashCode * 59 + this.Zone0110.GetHashCode();
            if (this.Zone0120 != null)
                hashCode = hashCode * 59 + this.Zone0120.GetHashCode();
            if (this.Zone0130 != null)
                hashCode = hashCode * 59 + this.Zone0130.GetHashCode();
            if (this.Zone020 != null)
                hashCode = hashCode * 59 + this.Zone020.GetHashCode();
            if (this.Zone0220 != null)
                hashCode = hashCode * 59 + this.Zone0220.GetHashCode();
            if (this.Zone030 != null)
                hashCode = hashCode * 59 + this.Zone030.GetHashCode();
            if (this.Zone0301 != null)
                hashCode = hashCode * 59 + this.Zone0301.GetHashCode();
            if (this.Zone0302 != null)
                hashCode = hashCode * 59 + this.Zone0302.GetHashCode();
            if (this.Zone0303 != null)
                hashCode = hashCode * 59 + this.Zone0303.GetHashCode();
            if (this.Zone0304 != null)
                hashCode = hashCode * 59 + this.Zone0304.GetHashCode();
            if (this.Zone040 != null)
                hashCode = hashCode * 59 + this.Zone040.GetHashCode();
            if (this.Zone050 != null)
                hashCode = hashCode * 59 + this.Zone050.GetHashCode();
            if (this.Zone051 != null)
                hashCode = hashCode * 59 + this.Zone051.GetHashCode();
            if (this.Zone052 != null)
                hashCode = hashCode * 59 + this.Zone052.GetHashCode();
            if (this.Zone053 != null)
                hashCode = hashCode * 59 + this.Zone053.GetHashCode();
            if (this.Zone054 != null)
                hashCode = hashCode * 59 + this.Zone054.GetHashCode();
            if (this.Lieu != null)
                hashCode = hashCode * 59 + this.Lieu.GetHashCode();
            if (this.DatePVI != null)
                hashCode = hashCode * 59 + this.DatePVI.GetHashCode();
            if (this.AttestationDeSignature != null)
                hashCode = hashCode * 59 + this.AttestationDeSignature.GetHashCode();
            // Associes and the later TailleAssocies are combined separately. The hash does not
            // depend on whether they agree with each other.
            if (this.Associes != null)
                hashCode = hashCode * 59 + this.Associes.GetHashCode();
            if (this.TotalA != null)
                hashCode = hashCode * 59 + this.TotalA.GetHashCode();
            if (this.TotalB != null)
                hashCode = hashCode * 59 + this.TotalB.GetHashCode();
            if (this.TotalC != null)
                hashCode = hashCode * 59 + this.TotalC.GetHashCode();
            if (this.TotalD != null)
                hashCode = hashCode * 59 + this.TotalD.GetHashCode();
            if (this.TotalNonResidents != null)
                hashCode = hashCode * 59 + this.TotalNonResidents.GetHashCode();
            // ChoixMontantAssociesNonResidents and ModifChoixMontantAssociesNonResidents are
            // consecutive steps. If both hold values with equal hashes h, the contribution is h *
            // 59 + h, not a cancellation.
            if (this.ChoixMontantAssociesNonResidents != null)
                hashCode = hashCode * 59 + this.ChoixMontantAssociesNonResidents.GetHashCode();
            if (this.ModifChoixMontantAssociesNonResidents != null)
                hashCode = hashCode * 59 + this.ModifChoixMontantAssociesNonResidents.GetHashCode();
            if (this.ArticlesCGI != null)
                hashCode = hashCode * 59 + this.ArticlesCGI.GetHashCode();
            // PviValide is hashed only as data. Its value has no effect on the Validate method
            // below, which reads no members at all.
            if (this.PviValide != null)
                hashCode = hashCode * 59 + this.PviValide.GetHashCode();
            // Every call walks the whole chain, so its cost grows with the member count and with
            // each member's own GetHashCode. Nothing is cached, which keeps the result in step
            // with the current values.
            if (this.Commentaires != null)
                hashCode = hashCode * 59 + this.Commentaires.GetHashCode();
            if (this.Exo != null)
                hashCode = hashCode * 59 + this.Exo.GetHashCode();
            if (this.TailleAssocies != null)
                hashCode = hashCode * 59 + this.TailleAssocies.GetHashCode();
            if (this.TailleCorrectionApplicablePrixAcquisition != null)
                hashCode = hashCode * 59 + this.TailleCorrectionApplicablePrixAcquisition.GetHashCode();
            // To add a property to the hash, add one more step like these. Its position changes
            // only the numbers produced, not correctness. Equal instances must produce equal hash
            // codes, so any member that the IEquatable<JsonDonneePvi> comparison checks should
            // also appear in this chain.
            if (this.SirenEtApeCession != null)
                hashCode = hashCode * 59 + this.SirenEtApeCession.GetHashCode();
            // The running value is returned without any final mixing. Hash-based collections
            // reduce it to a bucket index themselves.
            return hashCode;
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // Because the implementation is explicit, this method is reachable only through an
            // IValidatableObject reference, as Validator.TryValidateObject uses. The iterator ends
            // at once, so the method contributes no failures of its own. Callers that enumerate
            // the result get an empty sequence rather than null.
            yield break;
        }
    }
}

/*
 * Compares two JsonDonneePvi instances property by property and returns true only when every
 * listed property matches. The comparison is one long chain of clauses joined by &&, so it stops
 * at the first property that differs. Single-valued properties are matched with == or their own
 * Equals. Collection-valued properties are matched element by element, in order, with
 * SequenceEqual. A property that is not named in the chain has no effect on the result, so a new
 * property needs its own clause here before two instances that differ in it stop comparing as
 * equal.
 */
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model
{
    public partial class JsonDonneePvi :  IEquatable<JsonDonneePvi>, IValidatableObject
    {
        /// <summary>
        /// Returns true if JsonDonneePvi instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDonneePvi to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDonneePvi input)
        {
            // A null argument is never equal to an existing instance. Returning here also keeps
            // the clauses below from reading members of a null input, which would throw a
            // NullReferenceException.
            if (input == null)
                return false;

            // Each scalar clause first tries ==, which also covers both sides being null, and
            // otherwise calls this side's Equals. If this side is null and the other is not, both
            // arms fail and the clause is false. Each sequence clause instead requires both sides
            // to be non-null before SequenceEqual walks them in step. For example, two distinct
            // lists holding the same elements in the same order compare equal, the same elements
            // in another order do not, and null against an empty list is false.
            return 
                (
                    this.NOMBREARTICLESCGI == input.NOMBREARTICLESCGI ||
                    (this.NOMBREARTICLESCGI != null &&
                    this.NOMBREARTICLESCGI.Equals(input.NOMBREARTICLESCGI))
                ) && 
                (
                    this.NOMBREASSOCIESPLUSVALUE == input.NOMBREASSOCIESPLUSVALUE ||
                    (this.NOMBREASSOCIESPLUSVALUE != null &&
                    this.NOMBREASSOCIESPLUSVALUE.Equals(input.NOMBREASSOCIESPLUSVALUE))
                ) && 
                (
                    this.NOMBRECORRECTIONPRIXACQ == input.NOMBRECORRECTIONPRIXACQ ||
                    (this.NOMBRECORRECTIONPRIXACQ != null &&
                    this.NOMBRECORRECTIONPRIXACQ.Equals(input.NOMBRECORRECTIONPRIXACQ))
                ) && 
                (
                    this.CODETYPEPERSONNEPHYSIQUE == input.CODETYPEPERSONNEPHYSIQUE ||
                    (this.CODETYPEPERSONNEPHYSIQUE != null &&
                    this.CODETYPEPERSONNEPHYSIQUE.Equals(input.CODETYPEPERSONNEPHYSIQUE))
                ) && 
                (
                    this.CODETYPEPERSONNEMORALE == input.CODETYPEPERSONNEMORALE ||
                    (this.CODETYPEPERSONNEMORALE != null &&
                    this.CODETYPEPERSONNEMORALE.Equals(input.CODETYPEPERSONNEMORALE))
                ) && 
                (
                    this.TAUXFRAIXACQUISITION22 == input.TAUXFRAIXACQUISITION22 ||
                    (this.TAUXFRAIXACQUISITION22 != null &&
                    this.TAUXFRAIXACQUISITION22.Equals(input.TAUXFRAIXACQUISITION22))
                ) && 
                (
                    this.TAUXDEPENSEDECONSTRUCTION23 == input.TAUXDEPENSEDECONSTRUCTION23 ||
                    (this.TAUXDEPENSEDECONSTRUCTION23 != null &&
                    this.TAUXDEPENSEDECONSTRUCTION23.Equals(input.TAUXDEPENSEDECONSTRUCTION23))
                ) && 
                (
                    this.TAUXIMPOSITIONPERSONNEPHYSIQUE61 == input.TAUXIMPOSITIONPERSONNEPHYSIQUE61 ||
                    (this.TAUXIMPOSITIONPERSONNEPHYSIQUE61 != null &&
                    this.TAUXIMPOSITIONPERSONNEPHYSIQUE61.Equals(input.TAUXIMPOSITIONPERSONNEPHYSIQUE61))
                ) && 
                (
                    this.TAUXIMPOSITIONPERSONNEMORALEHORSEEE62 == input.TAUXIMPOSITIONPERSONNEMORALEHORSEEE62 ||
                    (this.TAUXIMPOSITIONPERSONNEMORALEHORSEEE62 != null &&
                    this.TAUXIMPOSITIONPERSONNEMORALEHORSEEE62.Equals(input.TAUXIMPOSITIONPERSONNEMORALEHORSEEE62))
                ) && 
                (
                    this.NATURE_TYPE_BATI == input.NATURE_TYPE_BATI ||
                    (this.NATURE_TYPE_BATI != null &&
                    this.NATURE_TYPE_BATI.Equals(input.NATURE_TYPE_BATI))
                ) && 
                (
                    this.TAUXCSG110 == input.TAUXCSG110 ||
                    (this.TAUXCSG110 != null &&
                    this.TAUXCSG110.Equals(input.TAUXCSG110))
                ) && 
                (
                    this.ValeurSelectionneeTauxCSG == input.ValeurSelectionneeTauxCSG ||
                    (this.ValeurSelectionneeTauxCSG != null &&
                    this.ValeurSelectionneeTauxCSG.Equals(input.ValeurSelectionneeTauxCSG))
                ) && 
                (
                    this.TAUXCRDS111 == input.TAUXCRDS111 ||
                    (this.TAUXCRDS111 != null &&
                    this.TAUXCRDS111.Equals(input.TAUXCRDS111))
                ) && 
                (
                    this.TAUXPRELEVEMENTSOCIAL112 == input.TAUXPRELEVEMENTSOCIAL112 ||
                    (this.TAUXPRELEVEMENTSOCIAL112 != null &&
                    this.TAUXPRELEVEMENTSOCIAL112.Equals(input.TAUXPRELEVEMENTSOCIAL112))
                ) && 
                (
                    this.TAUXPRELEVEMENTSOCIAL112V2019 == input.TAUXPRELEVEMENTSOCIAL112V2019 ||
                    (this.TAUXPRELEVEMENTSOCIAL112V2019 != null &&
                    this.TAUXPRELEVEMENTSOCIAL112V2019.Equals(input.TAUXPRELEVEMENTSOCIAL112V2019))
                ) && 
                (
                    this.TAUXCONTRIBUTIONADDITIONNELLE113 == input.TAUXCONTRIBUTIONADDITIONNELLE113 ||
                    (this.TAUXCONTRIBUTIONADDITIONNELLE113 != null &&
                    this.TAUXCONTRIBUTIONADDITIONNELLE113.Equals(input.TAUXCONTRIBUTIONADDITIONNELLE113))
                ) && 
                (
                    this.TAUXPRELEVEMENTSOLIDARITE114 == input.TAUXPRELEVEMENTSOLIDARITE114 ||
                    (this.TAUXPRELEVEMENTSOLIDARITE114 != null &&
                    this.TAUXPRELEVEMENTSOLIDARITE114.Equals(input.TAUXPRELEVEMENTSOLIDARITE114))
                ) && 
                (
                    this.TAUXFRAISACQUISITION22B == input.TAUXFRAISACQUISITION22B ||
                    (this.TAUXFRAISACQUISITION22B != null &&
                    this.TAUXFRAISACQUISITION22B.Equals(input.TAUXFRAISACQUISITION22B))
                ) && 
                (
                    this.TAUXDEPENSESCENSTRUCTION23 == input.TAUXDEPENSESCENSTRUCTION23 ||
                    (this.TAUXDEPENSESCENSTRUCTION23 != null &&
                    this.TAUXDEPENSESCENSTRUCTION23.Equals(input.TAUXDEPENSESCENSTRUCTION23))
                ) && 
                (
                    this.TAUXABATTEMENTEX45 == input.TAUXABATTEMENTEX45 ||
                    (this.TAUXABATTEMENTEX45 != null &&
                    this.TAUXABATTEMENTEX45.Equals(input.TAUXABATTEMENTEX45))
                ) && 
                (
                    this.TAUXMONTANT04 == input.TAUXMONTANT04 ||
                    (this.TAUXMONTANT04 != null &&
                    this.TAUXMONTANT04.Equals(input.TAUXMONTANT04))
                ) && 
                (
                    this.TAUXREDUCTION0303 == input.TAUXREDUCTION0303 ||
                    (this.TAUXREDUCTION0303 != null &&
                    this.TAUXREDUCTION0303.Equals(input.TAUXREDUCTION0303))
                ) && 
                (
                    this.TAUXTAXE051 == input.TAUXTAXE051 ||
                    (this.TAUXTAXE051 != null &&
                    this.TAUXTAXE051.Equals(input.TAUXTAXE051))
                ) && 
                (
                    this.TAUXTAXE053 == input.TAUXTAXE053 ||
                    (this.TAUXTAXE053 != null &&
                    this.TAUXTAXE053.Equals(input.TAUXTAXE053))
                ) && 
                (
                    this.ListeDesTauxImpositionPersonneMorale62 == input.ListeDesTauxImpositionPersonneMorale62 ||
                    this.ListeDesTauxImpositionPersonneMorale62 != null &&
                    input.ListeDesTauxImpositionPersonneMorale62 != null &&
                    this.ListeDesTauxImpositionPersonneMorale62.SequenceEqual(input.ListeDesTauxImpositionPersonneMorale62)
                ) && 
                (
                    this.TypesPV == input.TypesPV ||
                    this.TypesPV != null &&
                    input.TypesPV != null &&
                    this.TypesPV.SequenceEqual(input.TypesPV)
                ) && 
                (
                    this.Taux == input.Taux ||
                    this.Taux != null &&
                    input.Taux != null &&
                    this.Taux.SequenceEqual(input.Taux)
                ) && 
                (
                    this.CodeClientCedant == input.CodeClientCedant ||
                    (this.CodeClientCedant != null &&
                    this.CodeClientCedant.Equals(input.CodeClientCedant))
                ) && 
                (
                    this.CodeClientCedantConjoint == input.CodeClientCedantConjoint ||
                    (this.CodeClientCedantConjoint != null &&
                    this.CodeClientCedantConjoint.Equals(input.CodeClientCedantConjoint))
                ) && 
                (
                    this.CodeClientCedantPartenaire == input.CodeClientCedantPartenaire ||
                    (this.CodeClientCedantPartenaire != null &&
                    this.CodeClientCedantPartenaire.Equals(input.CodeClientCedantPartenaire))
                ) && 
                (
                    this.NomCedant == input.NomCedant ||
                    (this.NomCedant != null &&
                    this.NomCedant.Equals(input.NomCedant))
                ) && 
                (
                    this.AdresseCedant == input.AdresseCedant ||
                    (this.AdresseCedant != null &&
                    this.AdresseCedant.Equals(input.AdresseCedant))
                ) && 
                (
                    this.NumSirenCedant == input.NumSirenCedant ||
                    (this.NumSirenCedant != null &&
                    this.NumSirenCedant.Equals(input.NumSirenCedant))
                ) && 
                (
                    this.DateNaissanceCedant == input.DateNaissanceCedant ||
                    (this.DateNaissanceCedant != null &&
                    this.DateNaissanceCedant.Equals(input.DateNaissanceCedant))
                ) && 
                (
                    this.AdresseCourrielCedant == input.AdresseCourrielCedant ||
                    (this.AdresseCourrielCedant != null &&
                    this.AdresseCourrielCedant.Equals(input.AdresseCourrielCedant))
                ) && 
                (
                    this.CodeApeCedant == input.CodeApeCedant ||
                    (this.CodeApeCedant != null &&
                    this.CodeApeCedant.Equals(input.CodeApeCedant))
                ) && 
                (
                    this.PaysCedant == input.PaysCedant ||
                    (this.PaysCedant != null &&
                    this.PaysCedant.Equals(input.PaysCedant))
                ) && 
                (
                    this.CodePaysCedant == input.CodePaysCedant ||
                    (this.CodePaysCedant != null &&
                    this.CodePaysCedant.Equals(input.CodePaysCedant))
                ) && 
                (
                    this.LocaliteCedant == input.LocaliteCedant ||
                    (this.LocaliteCedant != null &&
                    this.LocaliteCedant.Equals(input.LocaliteCedant))
                ) && 
                (
                    this.ResidentEnFranceCedant == input.ResidentEnFranceCedant ||
                    (this.ResidentEnFranceCedant != null &&
                    this.ResidentEnFranceCedant.Equals(input.ResidentEnFranceCedant))
                ) && 
                (
                    this.CedantPersonnePhysique == input.CedantPersonnePhysique ||
                    (this.CedantPersonnePhysique != null &&
                    this.CedantPersonnePhysique.Equals(input.CedantPersonnePhysique))
                ) && 
                (
                    this.CedantMrEtMadame == input.CedantMrEtMadame ||
                    (this.CedantMrEtMadame != null &&
                    this.CedantMrEtMadame.Equals(input.CedantMrEtMadame))
                ) && 
                (
                    this.ExonerationNoniesG == input.ExonerationNoniesG ||
                    (this.ExonerationNoniesG != null &&
                    this.ExonerationNoniesG.Equals(input.ExonerationNoniesG))
                ) && 
                (
                    this.CodeImmeubleBienCede == input.CodeImmeubleBienCede ||
                    (this.CodeImmeubleBienCede != null &&
                    this.CodeImmeubleBienCede.Equals(input.CodeImmeubleBienCede))
                ) && 
                (
                    this.NatureBienCede == input.NatureBienCede ||
                    (this.NatureBienCede != null &&
                    this.NatureBienCede.Equals(input.NatureBienCede))
                ) && 
                (
                    this.SuperficieBienCede == input.SuperficieBienCede ||
                    (this.SuperficieBienCede != null &&
                    this.SuperficieBienCede.Equals(input.SuperficieBienCede))
                ) && 
                (
                    this.AdresseBienCede == input.AdresseBienCede ||
                    (this.AdresseBienCede != null &&
                    this.AdresseBienCede.Equals(input.AdresseBienCede))
                ) && 
                (
                    this.DesignationCadastraleBienCede == input.DesignationCadastraleBienCede ||
                    (this.DesignationCadastraleBienCede != null &&
                    this.DesignationCadastraleBienCede.Equals(input.DesignationCadastraleBienCede))
                ) && 
                (
                    this.DateDocUrbanismeBienCede == input.DateDocUrbanismeBienCede ||
                    (this.DateDocUrbanismeBienCede != null &&
                    this.DateDocUrbanismeBienCede.Equals(input.DateDocUrbanismeBienCede))
                ) && 
                (
                    this.HectaresCedes == input.HectaresCedes ||
                    (this.HectaresCedes != null &&
                    this.HectaresCedes.Equals(input.HectaresCedes))
                ) && 
                (
                    this.CodeHypo == input.CodeHypo ||
                    (this.CodeHypo != null &&
                    this.CodeHypo.Equals(input.CodeHypo))
                ) && 
                (
                    this.CodeSages == input.CodeSages ||
                    (this.CodeSages != null &&
                    this.CodeSages.Equals(input.CodeSages))
                ) && 
                (
                    this.CodeRepresentant == input.CodeRepresentant ||
                    (this.CodeRepresentant != null &&
                    this.CodeRepresentant.Equals(input.CodeRepresentant))
                ) && 
                (
                    this.TypeRepresentant == input.TypeRepresentant ||
                    (this.TypeRepresentant != null &&
                    this.TypeRepresentant.Equals(input.TypeRepresentant))
                ) && 
                (
                    this.NomRepresentant == input.NomRepresentant ||
                    (this.NomRepresentant != null &&
                    this.NomRepresentant.Equals(input.NomRepresentant))
                ) && 
                (
                    this.AdresseRepresentant == input.AdresseRepresentant ||
                    (this.AdresseRepresentant != null &&
                    this.AdresseRepresentant.Equals(input.AdresseRepresentant))
                ) && 
                (
                    this.CodeRepresentePar == input.CodeRepresentePar ||
                    (this.CodeRepresentePar != null &&
                    this.CodeRepresentePar.Equals(input.CodeRepresentePar))
                ) && 
                (
                    this.TypeRepresentePar == input.TypeRepresentePar ||
                    (this.TypeRepresentePar != null &&
                    this.TypeRepresentePar.Equals(input.TypeRepresentePar))
                ) && 
                (
                    this.RepresentePar == input.RepresentePar ||
                    (this.RepresentePar != null &&
                    this.RepresentePar.Equals(input.RepresentePar))
                ) && 
                (
                    this.RepresenteParNom == input.RepresenteParNom ||
                    (this.RepresenteParNom != null &&
                    this.RepresenteParNom.Equals(input.RepresenteParNom))
                ) && 
                (
                    this.RepresenteParPrenom == input.RepresenteParPrenom ||
                    (this.RepresenteParPrenom != null &&
                    this.RepresenteParPrenom.Equals(input.RepresenteParPrenom))
                ) && 
                (
                    this.QualiteRepresentePar == input.QualiteRepresentePar ||
                    (this.QualiteRepresentePar != null &&
                    this.QualiteRepresentePar.Equals(input.QualiteRepresentePar))
                ) && 
                (
                    this.AdresseRepresentePar == input.AdresseRepresentePar ||
                    (this.AdresseRepresentePar != null &&
                    this.AdresseRepresentePar.Equals(input.AdresseRepresentePar))
                ) && 
                (
                    this.LieuDeSignature == input.LieuDeSignature ||
                    (this.LieuDeSignature != null &&
                    this.LieuDeSignature.Equals(input.LieuDeSignature))
                ) && 
                (
                    this.DateDeSignature == input.DateDeSignature ||
                    (this.DateDeSignature != null &&
                    this.DateDeSignature.Equals(input.DateDeSignature))
                ) && 
                (
                    this.PaysRepresentant == input.PaysRepresentant ||
                    (this.PaysRepresentant != null &&
                    this.PaysRepresentant.Equals(input.PaysRepresentant))
                ) && 
                (
                    this.CpRepresentant == input.CpRepresentant ||
                    (this.CpRepresentant != null &&
                    this.CpRepresentant.Equals(input.CpRepresentant))
                ) && 
                (
                    this.LocaliteRepresentant == input.LocaliteRepresentant ||
                    (this.LocaliteRepresentant != null &&
                    this.LocaliteRepresentant.Equals(input.LocaliteRepresentant))
                ) && 
                (
                    this.PaysRepresentePar == input.PaysRepresentePar ||
                    (this.PaysRepresentePar != null &&
                    this.PaysRepresentePar.Equals(input.PaysRepresentePar))
                ) && 
                (
                    this.CpRepresentePar == input.CpRepresentePar ||
                    (this.CpRepresentePar != null &&
                    this.CpRepresentePar.Equals(input.CpRepresentePar))
                ) && 
                (
                    this.LocaliteRepresentePar == input.LocaliteRepresentePar ||
                    (this.LocaliteRepresentePar != null &&
                    this.LocaliteRepresentePar.Equals(input.LocaliteRepresentePar))
                ) && 
                (
                    this.CodesClientAcquereur == input.CodesClientAcquereur ||
                    this.CodesClientAcquereur != null &&
                    input.CodesClientAcquereur != null &&
                    this.CodesClientAcquereur.SequenceEqual(input.CodesClientAcquereur)
                ) && 
                (
                    this.NomCession == input.NomCession ||
                    (this.NomCession != null &&
                    this.NomCession.Equals(input.NomCession))
                ) && 
                (
                    this.AdresseCession == input.AdresseCession ||
                    (this.AdresseCession != null &&
                    this.AdresseCession.Equals(input.AdresseCession))
                ) && 
                (
                    this.SirenCession == input.SirenCession ||
                    (this.SirenCession != null &&
                    this.SirenCession.Equals(input.SirenCession))
                ) && 
                (
                    this.ApeCession == input.ApeCession ||
                    (this.ApeCession != null &&
                    this.ApeCession.Equals(input.ApeCession))
                ) && 
                (
                    this.TransfertDeProprieteCession == input.TransfertDeProprieteCession ||
                    (this.TransfertDeProprieteCession != null &&
                    this.TransfertDeProprieteCession.Equals(input.TransfertDeProprieteCession))
                ) && 
                (
                    this.LocaliteAcquereur == input.LocaliteAcquereur ||
                    (this.LocaliteAcquereur != null &&
                    this.LocaliteAcquereur.Equals(input.LocaliteAcquereur))
                ) && 
                (
                    this.PaysAcquereur == input.PaysAcquereur ||
                    (this.PaysAcquereur != null &&
                    this.PaysAcquereur.Equals(input.PaysAcquereur))
                ) && 
                (
                    this.AcquisitionTitreOnereuxOrig == input.AcquisitionTitreOnereuxOrig ||
                    (this.AcquisitionTitreOnereuxOrig != null &&
                    this.AcquisitionTitreOnereuxOrig.Equals(input.AcquisitionTitreOnereuxOrig))
                ) && 
                (
                    this.AcquisitionParSuccessionOrig == input.AcquisitionParSuccessionOrig ||
                    (this.AcquisitionParSuccessionOrig != null &&
                    this.AcquisitionParSuccessionOrig.Equals(input.AcquisitionParSuccessionOrig))
                ) && 
                (
                    this.AcquisitionParDonationOrig == input.AcquisitionParDonationOrig ||
                    (this.AcquisitionParDonationOrig != null &&
                    this.AcquisitionParDonationOrig.Equals(input.AcquisitionParDonationOrig))
                ) && 
                (
                    this.IndivisionOrig == input.IndivisionOrig ||
                    (this.IndivisionOrig != null &&
                    this.IndivisionOrig.Equals(input.IndivisionOrig))
                ) && 
                (
                    this.PourcentageIndivisionOrig == input.PourcentageIndivisionOrig ||
                    (this.PourcentageIndivisionOrig != null &&
                    this.PourcentageIndivisionOrig.Equals(input.PourcentageIndivisionOrig))
                ) && 
                (
                    this.DateAcquisitionOrig == input.DateAcquisitionOrig ||
                    this.DateAcquisitionOrig != null &&
                    input.DateAcquisitionOrig != null &&
                    this.DateAcquisitionOrig.SequenceEqual(input.DateAcquisitionOrig)
                ) && 
                (
                    this.DateDebutTravauxOrig == input.DateDebutTravauxOrig ||
                    this.DateDebutTravauxOrig != null &&
                    input.DateDebutTravauxOrig != null &&
                    this.DateDebutTravauxOrig.SequenceEqual(input.DateDebutTravauxOrig)
                ) && 
                (
                    this.DateAcquisitionTerrainOrig == input.DateAcquisitionTerrainOrig ||
                    this.DateAcquisitionTerrainOrig != null &&
                    input.DateAcquisitionTerrainOrig != null &&
                    this.DateAcquisitionTerrainOrig.SequenceEqual(input.DateAcquisitionTerrainOrig)
                ) && 
                (
                    this.Zone10 == input.Zone10 ||
                    this.Zone10 != null &&
                    input.Zone10 != null &&
                    this.Zone10.SequenceEqual(input.Zone10)
                ) && 
                (
                    this.Zone11 == input.Zone11 ||
                    this.Zone11 != null &&
                    input.Zone11 != null &&
                    this.Zone11.SequenceEqual(input.Zone11)
                ) && 
                (
                    this.Zone12 == input.Zone12 ||
                    this.Zone12 != null &&
                    input.Zone12 != null &&
                    this.Zone12.SequenceEqual(input.Zone12)
                ) && 
                (
                    this.Zone13 == input.Zone13 ||
                    this.Zone13 != null &&
                    input.Zone13 != null &&
                    this.Zone13.SequenceEqual(input.Zone13)
                ) && 
                (
                    this.Zone20 == input.Zone20 ||
                    this.Zone20 != null &&
                    input.Zone20 != null &&
                    this.Zone20.SequenceEqual(input.Zone20)
                ) && 
                (
                    this.Zone21 == input.Zone21 ||
                    this.Zone21 != null &&
                    input.Zone21 != null &&
                    this.Zone21.SequenceEqual(input.Zone21)
                ) && 
                (
                    this.Zone22Onereux == input.Zone22Onereux ||
                    this.Zone22Onereux != null &&
                    input.Zone22Onereux != null &&
                    this.Zone22Onereux.SequenceEqual(input.Zone22Onereux)
                ) && 
                (
                    this.Zone22Gratuit == input.Zone22Gratuit ||
                    this.Zone22Gratuit != null &&
                    input.Zone22Gratuit != null &&
                    this.Zone22Gratuit.SequenceEqual(input.Zone22Gratuit)
                ) && 
                (
                    this.Zone23Imm == input.Zone23Imm ||
                    this.Zone23Imm != null &&
                    input.Zone23Imm != null &&
                    this.Zone23Imm.SequenceEqual(input.Zone23Imm)
                ) && 
                (
                    this.Zone23Tab == input.Zone23Tab ||
                    this.Zone23Tab != null &&
                    input.Zone23Tab != null &&
                    this.Zone23Tab.SequenceEqual(input.Zone23Tab)
                ) && 
                (
                    this.Zone24 == input.Zone24 ||
                    this.Zone24 != null &&
                    input.Zone24 != null &&
                    this.Zone24.SequenceEqual(input.Zone24)
                ) && 
                (
                    this.Zone25 == input.Zone25 ||
                    this.Zone25 != null &&
                    input.Zone25 != null &&
                    this.Zone25.SequenceEqual(input.Zone25)
                ) && 
                (
                    this.Zone30 == input.Zone30 ||
                    this.Zone30 != null &&
                    input.Zone30 != null &&
                    this.Zone30.SequenceEqual(input.Zone30)
                ) && 
                (
                    this.Zone41 == input.Zone41 ||
                    this.Zone41 != null &&
                    input.Zone41 != null &&
                    this.Zone41.SequenceEqual(input.Zone41)
                ) && 
                (
                    this.Zone42 == input.Zone42 ||
                    this.Zone42 != null &&
                    input.Zone42 != null &&
                    this.Zone42.SequenceEqual(input.Zone42)
                ) && 
                (
                    this.Zone43 == input.Zone43 ||
                    this.Zone43 != null &&
                    input.Zone43 != null &&
                    this.Zone43.SequenceEqual(input.Zone43)
                ) && 
                (
                    this.Zone44Imm == input.Zone44Imm ||
                    this.Zone44Imm != null &&
                    input.Zone44Imm != null &&
                    this.Zone44Imm.SequenceEqual(input.Zone44Imm)
                ) && 
                (
                    this.Zone44Tab == input.Zone44Tab ||
                    this.Zone44Tab != null &&
                    input.Zone44Tab != null &&
                    this.Zone44Tab.SequenceEqual(input.Zone44Tab)
                ) && 
                (
                    this.ZoneTotal44Imm == input.ZoneTotal44Imm ||
                    (this.ZoneTotal44Imm != null &&
                    this.ZoneTotal44Imm.Equals(input.ZoneTotal44Imm))
                ) && 
                (
                    this.ZoneTotal44Tab == input.ZoneTotal44Tab ||
                    (this.ZoneTotal44Tab != null &&
                    this.ZoneTotal44Tab.Equals(input.ZoneTotal44Tab))
                ) && 
                (
                    this.Zone44Bis == input.Zone44Bis ||
                    (this.Zone44Bis != null &&
                    this.Zone44Bis.Equals(input.Zone44Bis))
                ) && 
                (
                    this.Zone44Ter == input.Zone44Ter ||
                    (this.Zone44Ter != null &&
                    this.Zone44Ter.Equals(input.Zone44Ter))
                ) && 
                (
                    this.ZoneTaux45 == input.ZoneTaux45 ||
                    (this.ZoneTaux45 != null &&
                    this.ZoneTaux45.Equals(input.ZoneTaux45))
                ) && 
                (
                    this.Zone45Imm == input.Zone45Imm ||
                    (this.Zone45Imm != null &&
                    this.Zone45Imm.Equals(input.Zone45Imm))
                ) && 
                (
                    this.Zone45Tab == input.Zone45Tab ||
                    (this.Zone45Tab != null &&
                    this.Zone45Tab.Equals(input.Zone45Tab))
                ) && 
                (
                    this.Check45Tab == input.Check45Tab ||
                    (this.Check45Tab != null &&
                    this.Check45Tab.Equals(input.Check45Tab))
                ) && 
                (
                    this.Zone46Imm == input.Zone46Imm ||
                    (this.Zone46Imm != null &&
                    this.Zone46Imm.Equals(input.Zone46Imm))
                ) && 
                (
                    this.Zone46Tab == input.Zone46Tab ||
                    (this.Zone46Tab != null &&
                    this.Zone46Tab.Equals(input.Zone46Tab))
                ) && 
                (
                    this.ZoneTaux47 == input.ZoneTaux47 ||
                    (this.ZoneTaux47 != null &&
                    this.ZoneTaux47.Equals(input.ZoneTaux47))
                ) && 
                (
                    this.ZoneMontant47 == input.ZoneMontant47 ||
                    (this.ZoneMontant47 != null &&
                    this.ZoneMontant47.Equals(input.ZoneMontant47))
                ) && 
                (
                    this.Zone48 == input.Zone48 ||
                    (this.Zone48 != null &&
                    this.Zone48.Equals(input.Zone48))
                ) && 
                (
                    this.Zone49 == input.Zone49 ||
                    (this.Zone49 != null &&
                    this.Zone49.Equals(input.Zone49))
                ) && 
                (
                    this.Zone50 == input.Zone50 ||
                    (this.Zone50 != null &&
                    this.Zone50.Equals(input.Zone50))
                ) && 
                (
                    this.Zone51 == input.Zone51 ||
                    (this.Zone51 != null &&
                    this.Zone51.Equals(input.Zone51))
                ) && 
                (
                    this.Zone52 == input.Zone52 ||
                    (this.Zone52 != null &&
                    this.Zone52.Equals(input.Zone52))
                ) && 
                (
                    this.Zone55 == input.Zone55 ||
                    (this.Zone55 != null &&
                    this.Zone55.Equals(input.Zone55))
                ) && 
                (
                    this.ZoneChoix61 == input.ZoneChoix61 ||
                    (this.ZoneChoix61 != null &&
                    this.ZoneChoix61.Equals(input.ZoneChoix61))
                ) && 
                (
                    this.Zone61 == input.Zone61 ||
                    (this.Zone61 != null &&
                    this.Zone61.Equals(input.Zone61))
                ) && 
                (
                    this.Zone62ResidentsEEE == input.Zone62ResidentsEEE ||
                    (this.Zone62ResidentsEEE != null &&
                    this.Zone62ResidentsEEE.Equals(input.Zone62ResidentsEEE))
                ) && 
                (
                    this.Zone62AutreEtat == input.Zone62AutreEtat ||
                    (this.Zone62AutreEtat != null &&
                    this.Zone62AutreEtat.Equals(input.Zone62AutreEtat))
                ) && 
                (
                    this.Zone63 == input.Zone63 ||
                    (this.Zone63 != null &&
                    this.Zone63.Equals(input.Zone63))
                ) && 
                (
                    this.Zone64 == input.Zone64 ||
                    (this.Zone64 != null &&
                    this.Zone64.Equals(input.Zone64))
                ) && 
                (
                    this.Zone91 == input.Zone91 ||
                    this.Zone91 != null &&
                    input.Zone91 != null &&
                    this.Zone91.SequenceEqual(input.Zone91)
                ) && 
                (
                    this.Zone92 == input.Zone92 ||
                    this.Zone92 != null &&
                    input.Zone92 != null &&
                    this.Zone92.SequenceEqual(input.Zone92)
                ) && 
                (
                    this.Zone93 == input.Zone93 ||
                    this.Zone93 != null &&
                    input.Zone93 != null &&
                    this.Zone93.SequenceEqual(input.Zone93)
                ) && 
                (
                    this.Zone94 == input.Zone94 ||
                    this.Zone94 != null &&
                    input.Zone94 != null &&
                    this.Zone94.SequenceEqual(input.Zone94)
                ) && 
                (
                    this.ZoneTotal94 == input.ZoneTotal94 ||
                    (this.ZoneTotal94 != null &&
                    this.ZoneTotal94.Equals(input.ZoneTotal94))
                ) && 
                (
                    this.Zone94Bis == input.Zone94Bis ||
                    (this.Zone94Bis != null &&
                    this.Zone94Bis.Equals(input.Zone94Bis))
                ) && 
                (
                    this.Zone94Ter == input.Zone94Ter ||
                    (this.Zone94Ter != null &&
                    this.Zone94Ter.Equals(input.Zone94Ter))
                ) && 
                (
                    this.Zone95Imm == input.Zone95Imm ||
                    (this.Zone95Imm != null &&
                    this.Zone95Imm.Equals(input.Zone95Imm))
                ) && 
                (
                    this.Zone95Tab == input.Zone95Tab ||
                    (this.Zone95Tab != null &&
                    this.Zone95Tab.Equals(input.Zone95Tab))
                ) && 
                (
                    this.Check95Tab == input.Check95Tab ||
                    (this.Check95Tab != null &&
                    this.Check95Tab.Equals(input.Check95Tab))
                ) && 
                (
                    this.Zone96Imm == input.Zone96Imm ||
                    (this.Zone96Imm != null &&
                    this.Zone96Imm.Equals(input.Zone96Imm))
                ) && 
                (
                    this.Zone96Tab == input.Zone96Tab ||
                    (this.Zone96Tab != null &&
                    this.Zone96Tab.Equals(input.Zone96Tab))
                ) && 
                (
                    this.ZoneTaux97 == input.ZoneTaux97 ||
                    (this.ZoneTaux97 != null &&
                    this.ZoneTaux97.Equals(input.ZoneTaux97))
                ) && 
                (
                    this.ZoneMontant97 == input.ZoneMontant97 ||
                    (this.ZoneMontant97 != null &&
                    this.ZoneMontant97.Equals(input.ZoneMontant97))
                ) && 
                (
                    this.Zone98 == input.Zone98 ||
                    (this.Zone98 != null &&
                    this.Zone98.Equals(input.Zone98))
                ) && 
                (
                    this.Zone99 == input.Zone99 ||
                    (this.Zone99 != null &&
                    this.Zone99.Equals(input.Zone99))
                ) && 
                (
                    this.Zone100 == input.Zone100 ||
                    (this.Zone100 != null &&
                    this.Zone100.Equals(input.Zone100))
                ) && 
                (
                    this.Zone101 == input.Zone101 ||
                    (this.Zone101 != null &&
                    this.Zone101.Equals(input.Zone101))
                ) && 
                (
                    this.Zone102 == input.Zone102 ||
                    (this.Zone102 != null &&
                    this.Zone102.Equals(input.Zone102))
                ) && 
                (
                    this.Zone105 == input.Zone105 ||
                    (this.Zone105 != null &&
                    this.Zone105.Equals(input.Zone105))
                ) && 
                (
                    this.Check110 == input.Check110 ||
                    (this.Check110 != null &&
                    this.Check110.Equals(input.Check110))
                ) && 
                (
                    this.ZoneChoix110 == input.ZoneChoix110 ||
                    (this.ZoneChoix110 != null &&
                    this.ZoneChoix110.Equals(input.ZoneChoix110))
                ) && 
                (
                    this.Zone110 == input.Zone110 ||
                    (this.Zone110 != null &&
                    this.Zone110.Equals(input.Zone110))
                ) && 
                (
                    this.Zone111 == input.Zone111 ||
                    (this.Zone111 != null &&
                    this.Zone111.Equals(input.Zone111))
                ) && 
                (
                    this.Zone112 == input.Zone112 ||
                    (this.Zone112 != null &&
                    this.Zone112.Equals(input.Zone112))
                ) && 
                (
                    this.Zone113 == input.Zone113 ||
                    (this.Zone113 != null &&
                    this.Zone113.Equals(input.Zone113))
                ) && 
                (
                    this.Zone114 == input.Zone114 ||
                    (this.Zone114 != null &&
                    this.Zone114.Equals(input.Zone114))
                ) && 
                (
                    this.Zone115 == input.Zone115 ||
                    (this.Zone115 != null &&
                    this.Zone115.Equals(input.Zone115))
                ) && 
                (
                    this.ZoneTaux116 == input.ZoneTaux116 ||
                    (this.ZoneTaux116 != null &&
                    this.ZoneTaux116.Equals(input.ZoneTaux116))
                ) && 
                (
                    this.ZoneTaux117 == input.ZoneTaux117 ||
                    (this.ZoneTaux117 != null &&
                    this.ZoneTaux117.Equals(input.ZoneTaux117))
                ) && 
                (
                    this.ZoneMontant116 == input.ZoneMontant116 ||
                    (this.ZoneMontant116 != null &&
                    this.ZoneMontant116.Equals(input.ZoneMontant116))
                ) && 
                (
                    this.ZoneMontant117 == input.ZoneMontant117 ||
                    (this.ZoneMontant117 != null &&
                    this.ZoneMontant117.Equals(input.ZoneMontant117))
                ) && 
                (
                    this.Zone118 == input.Zone118 ||
                    (this.Zone118 != null &&
                    this.Zone118.Equals(input.Zone118))
                ) && 
                (
                    this.Zone120 == input.Zone120 ||
                    (this.Zone120 != null &&
                    this.Zone120.Equals(input.Zone120))
                ) && 
                (
                    this.ZoneTotalAPayer == input.ZoneTotalAPayer ||
                    (this.ZoneTotalAPayer != null &&
                    this.ZoneTotalAPayer.Equals(input.ZoneTotalAPayer))
                ) && 
                (
                    this.Zone200 == input.Zone200 ||
                    (this.Zone200 != null &&
                    this.Zone200.Equals(input.Zone200))
                ) && 
                (
                    this.Zone210 == input.Zone210 ||
                    (this.Zone210 != null &&
                    this.Zone210.Equals(input.Zone210))
                ) && 
                (
                    this.Zone220 == input.Zone220 ||
                    (this.Zone220 != null &&
                    this.Zone220.Equals(input.Zone220))
                ) && 
                (
                    this.Zone230 == input.Zone230 ||
                    (this.Zone230 != null &&
                    this.Zone230.Equals(input.Zone230))
                ) && 
                (
                    this.Zone300 == input.Zone300 ||
                    (this.Zone300 != null &&
                    this.Zone300.Equals(input.Zone300))
                ) && 
                (
                    this.Zone310 == input.Zone310 ||
                    (this.Zone310 != null &&
                    this.Zone310.Equals(input.Zone310))
                ) && 
                (
                    this.Zone320 == input.Zone320 ||
                    (this.Zone320 != null &&
                    this.Zone320.Equals(input.Zone320))
                ) && 
                (
                    this.Zone330 == input.Zone330 ||
                    (this.Zone330 != null &&
                    this.Zone330.Equals(input.Zone330))
                ) && 
                (
                    this.Zone340 == input.Zone340 ||
                    (this.Zone340 != null &&
                    this.Zone340.Equals(input.Zone340))
                ) && 
                (
                    this.CorrectionApplicablePrixAcquisition == input.CorrectionApplicablePrixAcquisition ||
                    this.CorrectionApplicablePrixAcquisition != null &&
                    input.CorrectionApplicablePrixAcquisition != null &&
                    this.CorrectionApplicablePrixAcquisition.SequenceEqual(input.CorrectionApplicablePrixAcquisition)
                ) && 
                (
                    this.ZoneTotalE == input.ZoneTotalE ||
                    (this.ZoneTotalE != null &&
                    this.ZoneTotalE.Equals(input.ZoneTotalE))
                ) && 
                (
                    this.ZoneTotalF == input.ZoneTotalF ||
                    (this.ZoneTotalF != null &&
                    this.ZoneTotalF.Equals(input.ZoneTotalF))
                ) && 
                (
                    this.ZoneTotalEF == input.ZoneTotalEF ||
                    (this.ZoneTotalEF != null &&
                    this.ZoneTotalEF.Equals(input.ZoneTotalEF))
                ) && 
                (
                    this.Zone400 == input.Zone400 ||
                    (this.Zone400 != null &&
                    this.Zone400.Equals(input.Zone400))
                ) && 
                (
                    this.Check400 == input.Check400 ||
                    (this.Check400 != null &&
                    this.Check400.Equals(input.Check400))
                ) && 
                (
                    this.Zone01 == input.Zone01 ||
                    (this.Zone01 != null &&
                    this.Zone01.Equals(input.Zone01))
                ) && 
                (
                    this.Zone011 == input.Zone011 ||
                    (this.Zone011 != null &&
                    this.Zone011.Equals(input.Zone011))
                ) && 
                (
                    this.Zone012 == input.Zone012 ||
                    (this.Zone012 != null &&
                    this.Zone012.Equals(input.Zone012))
                ) && 
                (
                    this.Zone013 == input.Zone013 ||
                    (this.Zone013 != null &&
                    this.Zone013.Equals(input.Zone013))
                ) && 
                (
                    this.Zone02 == input.Zone02 ||
                    (this.Zone02 != null &&
                    this.Zone02.Equals(input.Zone02))
                ) && 
                (
                    this.Zone022 == input.Zone022 ||
                    (this.Zone022 != null &&
                    this.Zone022.Equals(input.Zone022))
                ) && 
                (
                    this.Zone03 == input.Zone03 ||
                    (this.Zone03 != null &&
                    this.Zone03.Equals(input.Zone03))
                ) && 
                (
                    this.Zone031 == input.Zone031 ||
                    (this.Zone031 != null &&
                    this.Zone031.Equals(input.Zone031))
                ) && 
                (
                    this.Zone032 == input.Zone032 ||
                    (this.Zone032 != null &&
                    this.Zone032.Equals(input.Zone032))
                ) && 
                (
                    this.Zone04 == input.Zone04 ||
                    (this.Zone04 != null &&
                    this.Zone04.Equals(input.Zone04))
                ) && 
                (
                    this.Zone010 == input.Zone010 ||
                    (this.Zone010 != null &&
                    this.Zone010.Equals(input.Zone010))
                ) && 
                (
                    this.Zone0110 == input.Zone0110 ||
                    (this.Zone0110 != null &&
                    this.Zone0110.Equals(input.Zone0110))
                ) && 
                (
                    this.Zone0120 == input.Zone0120 ||
                    (this.Zone0120 != null &&
                    this.Zone0120.Equals(input.Zone0120))
                ) && 
                (
                    this.Zone0130 == input.Zone0130 ||
                    (this.Zone0130 != null &&
                    this.Zone0130.Equals(input.Zone0130))
                ) && 
                (
                    this.Zone020 == input.Zone020 ||
                    (this.Zone020 != null &&
                    this.Zone020.Equals(input.Zone020))
                ) && 
                (
                    this.Zone0220 == input.Zone0220 ||
                    (this.Zone0220 != null &&
                    this.Zone0220.Equals(input.Zone0220))
                ) && 
                (
                    this.Zone030 == input.Zone030 ||
                    (this.Zone030 != null &&
                    this.Zone030.Equals(input.Zone030))
                ) && 
                (
                    this.Zone0301 == input.Zone0301 ||
                    (this.Zone0301 != null &&
                    this.Zone0301.Equals(input.Zone0301))
                ) && 
                (
                    this.Zone0302 == input.Zone0302 ||
                    (this.Zone0302 != null &&
                    this.Zone0302.Equals(input.Zone0302))
                ) && 
                (
                    this.Zone0303 == input.Zone0303 ||
                    (this.Zone0303 != null &&
                    this.Zone0303.Equals(input.Zone0303))
                ) && 
                (
                    this.Zone0304 == input.Zone0304 ||
                    (this.Zone0304 != null &&
                    this.Zone0304.Equals(input.Zone0304))
                ) && 
                (
                    this.Zone040 == input.Zone040 ||
                    (this.Zone040 != null &&
                    this.Zone040.Equals(input.Zone040))
                ) && 
                (
                    this.Zone050 == input.Zone050 ||
                    (this.Zone050 != null &&
                    this.Zone050.Equals(input.Zone050))
                ) && 
                (
                    this.Zone051 == input.Zone051 ||
                    (this.Zone051 != null &&
                    this.Zone051.Equals(input.Zone051))
                ) && 
                (
                    this.Zone052 == input.Zone052 ||
                    (this.Zone052 != null &&
                    this.Zone052.Equals(input.Zone052))
                ) && 
                (
                    this.Zone053 == input.Zone053 ||
                    (this.Zone053 != null &&
                    this.Zone053.Equals(input.Zone053))
                ) && 
                (
                    this.Zone054 == input.Zone054 ||
                    (this.Zone054 != null &&
                    this.Zone054.Equals(input.Zone054))
                ) && 
                (
                    this.Lieu == input.Lieu ||
                    (this.Lieu != null &&
                    this.Lieu.Equals(input.Lieu))
                ) && 
                (
                    this.DatePVI == input.DatePVI ||
                    (this.DatePVI != null &&
                    this.DatePVI.Equals(input.DatePVI))
                ) && 
                (
                    this.AttestationDeSignature == input.AttestationDeSignature ||
                    (this.AttestationDeSignature != null &&
                    this.AttestationDeSignature.Equals(input.AttestationDeSignature))
                ) && 
                (
                    this.Associes == input.Associes ||
                    this.Associes != null &&
                    input.Associes != null &&
                    this.Associes.SequenceEqual(input.Associes)
                ) && 
                (
                    this.TotalA == input.TotalA ||
                    (this.TotalA != null &&
                    this.TotalA.Equals(input.TotalA))
                ) && 
                (
                    this.TotalB == input.TotalB ||
                    (this.TotalB != null &&
                    this.TotalB.Equals(input.TotalB))
                ) && 
                (
                    this.TotalC == input.TotalC ||
                    (this.TotalC != null &&
                    this.TotalC.Equals(input.TotalC))
                ) && 
                (
                    this.TotalD == input.TotalD ||
                    (this.TotalD != null &&
                    this.TotalD.Equals(input.TotalD))
                ) && 
                (
                    this.TotalNonResidents == input.TotalNonResidents ||
                    (this.TotalNonResidents != null &&
                    this.TotalNonResidents.Equals(input.TotalNonResidents))
                ) && 
                (
                    this.ChoixMontantAssociesNonResidents == input.ChoixMontantAssociesNonResidents ||
                    (this.ChoixMontantAssociesNonResidents != null &&
                    this.ChoixMontantAssociesNonResidents.Equals(input.ChoixMontantAssociesNonResidents))
                ) && 
                (
                    this.ModifChoixMontantAssociesNonResidents == input.ModifChoixMontantAssociesNonResidents ||
                    (this.ModifChoixMontantAssociesNonResidents != null &&
                    this.ModifChoixMontantAssociesNonResidents.Equals(input.ModifChoixMontantAssociesNonResidents))
                ) && 
                (
                    this.ArticlesCGI == input.ArticlesCGI ||
                    this.ArticlesCGI != null &&
                    input.ArticlesCGI != null &&
                    this.ArticlesCGI.SequenceEqual(input.ArticlesCGI)
                ) && 
                (
                    this.PviValide == input.PviValide ||
                    (this.PviValide != null &&
                    this.PviValide.Equals(input.PviValide))
                ) && 
                (
                    this.Commentaires == input.Commentaires ||
                    (this.Commentaires != null &&
                    this.Commentaires.Equals(input.Commentaires))
                ) && 
                (
                    this.Exo == input.Exo ||
                    (this.Exo != null &&
                    this.Exo.Equals(input.Exo))
                ) && 
                (
                    this.TailleAssocies == input.TailleAssocies ||
                    (this.TailleAssocies != null &&
                    this.TailleAssocies.Equals(input.TailleAssocies))
                ) && 
                (
                    this.TailleCorrectionApplicablePrixAcquisition == input.TailleCorrectionApplicablePrixAcquisition ||
                    (this.TailleCorrectionApplicablePrixAcquisition != null &&
                    this.TailleCorrectionApplicablePrixAcquisition.Equals(input.TailleCorrectionApplicablePrixAcquisition))
                ) && 
                (
                    this.SirenEtApeCession == input.SirenEtApeCession ||
                    (this.SirenEtApeCession != null &&
                    this.SirenEtApeCession.Equals(input.SirenEtApeCession))
                );
        }
    }
}

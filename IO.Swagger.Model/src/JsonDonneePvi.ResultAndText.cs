/*
 * Holds nine more settable values of the JsonDonneePvi data object and turns the whole object into
 * text or into a comparison. Each property added here carries a DataMember wire name in lower
 * camel case and, apart from the two strings and the list, is nullable, so "not set" stays
 * distinct from false or zero. ToString walks every property of the class in one fixed order and
 * prints it as a labelled line. ToJson hands the same object to Json.NET for indented JSON, and
 * Equals(object) routes any argument into the typed IEquatable overload. The methods only read the
 * current property values, so they can be called in any order and as often as needed.
 */
namespace IO.Swagger.Model
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;
    using System.ComponentModel.DataAnnotations;
    using SwaggerDateConverter = IO.Swagger.Client.SwaggerDateConverter;

    /// <summary>
    /// JsonDonneePvi
    /// </summary>
    public partial class JsonDonneePvi :  IEquatable<JsonDonneePvi>, IValidatableObject
    {
        /// <summary>
        /// Gets or Sets ChoixMontantAssociesNonResidents
        /// </summary>
        [DataMember(Name="choixMontantAssociesNonResidents", EmitDefaultValue=false)]
        public string ChoixMontantAssociesNonResidents { get; set; }

        /// <summary>
        /// Gets or Sets ModifChoixMontantAssociesNonResidents
        /// </summary>
        [DataMember(Name="modifChoixMontantAssociesNonResidents", EmitDefaultValue=false)]
        public bool? ModifChoixMontantAssociesNonResidents { get; set; }

        /// <summary>
        /// Gets or Sets ArticlesCGI
        /// </summary>
        [DataMember(Name="articlesCGI", EmitDefaultValue=false)]
        public List<JsonArticleCgi> ArticlesCGI { get; set; }

        /// <summary>
        /// Gets or Sets PviValide
        /// </summary>
        [DataMember(Name="pviValide", EmitDefaultValue=false)]
        public bool? PviValide { get; set; }

        /// <summary>
        /// Gets or Sets Commentaires
        /// </summary>
        [DataMember(Name="commentaires", EmitDefaultValue=false)]
        public string Commentaires { get; set; }

        /// <summary>
        /// Gets or Sets Exo
        /// </summary>
        [DataMember(Name="exo", EmitDefaultValue=false)]
        public bool? Exo { get; set; }

        /// <summary>
        /// Gets or Sets TailleAssocies
        /// </summary>
        [DataMember(Name="tailleAssocies", EmitDefaultValue=false)]
        public int? TailleAssocies { get; set; }

        /// <summary>
        /// Gets or Sets TailleCorrectionApplicablePrixAcquisition
        /// </summary>
        [DataMember(Name="tailleCorrectionApplicablePrixAcquisition", EmitDefaultValue=false)]
        public int? TailleCorrectionApplicablePrixAcquisition { get; set; }

        /// <summary>
        /// Gets or Sets SirenEtApeCession
        /// </summary>
        [DataMember(Name="sirenEtApeCession", EmitDefaultValue=false)]
        public string SirenEtApeCession { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The builder accumulates one line per property. Each line is two spaces, the C#
            // property name, a colon and the value's text, so the labels match the code names such
            // as "ArticlesCGI", not the wire names such as "articlesCGI" in the DataMember
            // attributes.
            var sb = new StringBuilder();
            // The header and the closing brace on the last appended line frame the dump. Every
            // line ends in a bare "\n" rather than Environment.NewLine, so the output is
            // byte-for-byte the same on every platform.
            sb.Append("class JsonDonneePvi {\n");
            // StringBuilder.Append(object) adds nothing for null, so an unset property prints as
            // its label followed by an empty value, for example "  NOMBREARTICLESCGI: \n". A
            // non-null value is rendered through its own ToString.
            sb.Append("  NOMBREARTICLESCGI: ").Append(NOMBREARTICLESCGI).Append("\n");
            sb.Append("  NOMBREASSOCIESPLUSVALUE: ").Append(NOMBREASSOCIESPLUSVALUE).Append("\n");
            sb.Append("  NOMBRECORRECTIONPRIXACQ: ").Append(NOMBRECORRECTIONPRIXACQ).Append("\n");
            sb.Append("  CODETYPEPERSONNEPHYSIQUE: ").Append(CODETYPEPERSONNEPHYSIQUE).Append("\n");
            sb.Append("  CODETYPEPERSONNEMORALE: ").Append(CODETYPEPERSONNEMORALE).Append("\n");
            // The labels are literal copies of the property names, spelling included. If a
            // property is renamed, its label string here has to be edited by hand or the dump will
            // show the old name.
            sb.Append("  TAUXFRAIXACQUISITION22: ").Append(TAUXFRAIXACQUISITION22).Append("\n");
            sb.Append("  TAUXDEPENSEDECONSTRUCTION23: ").Append(TAUXDEPENSEDECONSTRUCTION23).Append("\n");
            sb.Append("  TAUXIMPOSITIONPERSONNEPHYSIQUE61: ").Append(TAUXIMPOSITIONPERSONNEPHYSIQUE61).Append("\n");
            sb.Append("  TAUXIMPOSITIONPERSONNEMORALEHORSEEE62: ").Append(TAUXIMPOSITIONPERSONNEMORALEHORSEEE62).Append("\n");
            // This name contains underscores and is printed exactly as written. Nothing in this
            // method turns names into another format.
            sb.Append("  NATURE_TYPE_BATI: ").Append(NATURE_TYPE_BATI).Append("\n");
            sb.Append("  TAUXCSG110: ").Append(TAUXCSG110).Append("\n");
            sb.Append("  ValeurSelectionneeTauxCSG: ").Append(ValeurSelectionneeTauxCSG).Append("\n");
            sb.Append("  TAUXCRDS111: ").Append(TAUXCRDS111).Append("\n");
            sb.Append("  TAUXPRELEVEMENTSOCIAL112: ").Append(TAUXPRELEVEMENTSOCIAL112).Append("\n");
            // Separate properties with closely related names, such as this one and
            // TAUXPRELEVEMENTSOCIAL112 just above, each get their own line. Both appear even when
            // only one of them is set.
            sb.Append("  TAUXPRELEVEMENTSOCIAL112V2019: ").Append(TAUXPRELEVEMENTSOCIAL112V2019).Append("\n");
            sb.Append("  TAUXCONTRIBUTIONADDITIONNELLE113: ").Append(TAUXCONTRIBUTIONADDITIONNELLE113).Append("\n");
            sb.Append("  TAUXPRELEVEMENTSOLIDARITE114: ").Append(TAUXPRELEVEMENTSOLIDARITE114).Append("\n");
            sb.Append("  TAUXFRAISACQUISITION22B: ").Append(TAUXFRAISACQUISITION22B).Append("\n");
            sb.Append("  TAUXDEPENSESCENSTRUCTION23: ").Append(TAUXDEPENSESCENSTRUCTION23).Append("\n");
            sb.Append("  TAUXABATTEMENTEX45: ").Append(TAUXABATTEMENTEX45).Append("\n");
            sb.Append("  TAUXMONTANT04: ").Append(TAUXMONTANT04).Append("\n");
            sb.Append("  TAUXREDUCTION0303: ").Append(TAUXREDUCTION0303).Append("\n");
            sb.Append("  TAUXTAXE051: ").Append(TAUXTAXE051).Append("\n");
            sb.Append("  TAUXTAXE053: ").Append(TAUXTAXE053).Append("\n");
            // When a value is a collection, Append(object) calls the collection's ToString, which
            // for the standard generic collections gives the type name and not the elements. Such
            // a line shows what kind of container is held, not what is in it.
            sb.Append("  ListeDesTauxImpositionPersonneMorale62: ").Append(ListeDesTauxImpositionPersonneMorale62).Append("\n");
            sb.Append("  TypesPV: ").Append(TypesPV).Append("\n");
            sb.Append("  Taux: ").Append(Taux).Append("\n");
            sb.Append("  CodeClientCedant: ").Append(CodeClientCedant).Append("\n");
            sb.Append("  CodeClientCedantConjoint: ").Append(CodeClientCedantConjoint).Append("\n");
            sb.Append("  CodeClientCedantPartenaire: ").Append(CodeClientCedantPartenaire).Append("\n");
            sb.Append("  NomCedant: ").Append(NomCedant).Append("\n");
            sb.Append("  AdresseCedant: ").Append(AdresseCedant).Append("\n");
            sb.Append("  NumSirenCedant: ").Append(NumSirenCedant).Append("\n");
            // Values with culture-sensitive ToString output, such as dates and non-integer
            // numbers, are formatted with the current thread culture. The same object can
            // therefore give different text on machines with different regional settings.
            sb.Append("  DateNaissanceCedant: ").Append(DateNaissanceCedant).Append("\n");
            sb.Append("  AdresseCourrielCedant: ").Append(AdresseCourrielCedant).Append("\n");
            sb.Append("  CodeApeCedant: ").Append(CodeApeCedant).Append("\n");
            sb.Append("  PaysCedant: ").Append(PaysCedant).Append("\n");
            sb.Append("  CodePaysCedant: ").Append(CodePaysCedant).Append("\n");
            sb.Append("  LocaliteCedant: ").Append(LocaliteCedant).Append("\n");
            // Nullable booleans box to either null or a bool. A null prints an empty value, and a
            // set value prints "True" or "False" with a capital first letter, unlike JSON's
            // lowercase literals.
            sb.Append("  ResidentEnFranceCedant: ").Append(ResidentEnFranceCedant).Append("\n");
            sb.Append("  CedantPersonnePhysique: ").Append(CedantPersonnePhysique).Append("\n");
            sb.Append("  CedantMrEtMadame: ").Append(CedantMrEtMadame).Append("\n");
            sb.Append("  ExonerationNoniesG: ").Append(ExonerationNoniesG).Append("\n");
            sb.Append("  CodeImmeubleBienCede: ").Append(CodeImmeubleBienCede).Append("\n");
            sb.Append("  NatureBienCede: ").Append(NatureBienCede).Append("\n");
            sb.Append("  SuperficieBienCede: ").Append(SuperficieBienCede).Append("\n");
            sb.Append("  AdresseBienCede: ").Append(AdresseBienCede).Append("\n");
            sb.Append("  DesignationCadastraleBienCede: ").Append(DesignationCadastraleBienCede).Append("\n");
            sb.Append("  DateDocUrbanismeBienCede: ").Append(DateDocUrbanismeBienCede).Append("\n");
            sb.Append("  HectaresCedes: ").Append(HectaresCedes).Append("\n");
            sb.Append("  CodeHypo: ").Append(CodeHypo).Append("\n");
            sb.Append("  CodeSages: ").Append(CodeSages).Append("\n");
            sb.Append("  CodeRepresentant: ").Append(CodeRepresentant).Append("\n");
            sb.Append("  TypeRepresentant: ").Append(TypeRepresentant).Append("\n");
            sb.Append("  NomRepresentant: ").Append(NomRepresentant).Append("\n");
            sb.Append("  AdresseRepresentant: ").Append(AdresseRepresentant).Append("\n");
            sb.Append("  CodeRepresentePar: ").Append(CodeRepresentePar).Append("\n");
            sb.Append("  TypeRepresentePar: ").Append(TypeRepresentePar).Append("\n");
            sb.Append("  RepresentePar: ").Append(RepresentePar).Append("\n");
            sb.Append("  RepresenteParNom: ").Append(RepresenteParNom).Append("\n");
            sb.Append("  RepresenteParPrenom: ").Append(RepresenteParPrenom).Append("\n");
            sb.Append("  QualiteRepresentePar: ").Append(QualiteRepresentePar).Append("\n");
            sb.Append("  AdresseRepresentePar: ").Append(AdresseRepresentePar).Append("\n");
            sb.Append("  LieuDeSignature: ").Append(LieuDeSignature).Append("\n");
            sb.Append("  DateDeSignature: ").Append(DateDeSignature).Append("\n");
            sb.Append("  PaysRepresentant: ").Append(PaysRepresentant).Append("\n");
            sb.Append("  CpRepresentant: ").Append(CpRepresentant).Append("\n");
            sb.Append("  LocaliteRepresentant: ").Append(LocaliteRepresentant).Append("\n");
            sb.Append("  PaysRepresentePar: ").Append(PaysRepresentePar).Append("\n");
            sb.Append("  CpRepresentePar: ").Append(CpRepresentePar).Append("\n");
            sb.Append("  LocaliteRepresentePar: ").Append(LocaliteRepresentePar).Append("\n");
            // This dump is a one-way rendering for people to read. Nothing in the class parses it
            // back, so its layout can change without affecting serialization.
            sb.Append("  CodesClientAcquereur: ").Append(CodesClientAcquereur).Append("\n");
            sb.Append("  NomCession: ").Append(NomCession).Append("\n");
            sb.Append("  AdresseCession: ").Append(AdresseCession).Append("\n");
            sb.Append("  SirenCession: ").Append(SirenCession).Append("\n");
            sb.Append("  ApeCession: ").Append(ApeCession).Append("\n");
            sb.Append("  TransfertDeProprieteCession: ").Append(TransfertDeProprieteCession).Append("\n");
            sb.Append("  LocaliteAcquereur: ").Append(LocaliteAcquereur).Append("\n");
            sb.Append("  PaysAcquereur: ").Append(PaysAcquereur).Append("\n");
            sb.Append("  AcquisitionTitreOnereuxOrig: ").Append(AcquisitionTitreOnereuxOrig).Append("\n");
            sb.Append("  AcquisitionParSuccessionOrig: ").Append(AcquisitionParSuccessionOrig).Append("\n");
            sb.Append("  AcquisitionParDonationOrig: ").Append(AcquisitionParDonationOrig).Append("\n");
            sb.Append("  IndivisionOrig: ").Append(IndivisionOrig).Append("\n");
            sb.Append("  PourcentageIndivisionOrig: ").Append(PourcentageIndivisionOrig).Append("\n");
            sb.Append("  DateAcquisitionOrig: ").Append(DateAcquisitionOrig).Append("\n");
            sb.Append("  DateDebutTravauxOrig: ").Append(DateDebutTravauxOrig).Append("\n");
            sb.Append("  DateAcquisitionTerrainOrig: ").Append(DateAcquisitionTerrainOrig).Append("\n");
            // The long run of Zone lines keeps the order in which the properties are written here,
            // not numeric order. Zone01 through Zone054 appear much later, so tools reading this
            // text should look for the label and not rely on position.
            sb.Append("  Zone10: ").Append(Zone10).Append("\n");
            sb.Append("  Zone11: ").Append(Zone11).Append("\n");
            sb.Append("  Zone12: ").Append(Zone12).Append("\n");
            sb.Append("  Zone13: ").Append(Zone13).Append("\n");
            sb.Append("  Zone20: ").Append(Zone20).Append("\n");
            sb.Append("  Zone21: ").Append(Zone21).Append("\n");
            sb.Append("  Zone22Onereux: ").Append(Zone22Onereux).Append("\n");
            sb.Append("  Zone22Gratuit: ").Append(Zone22Gratuit).Append("\n");
            sb.Append("  Zone23Imm: ").Append(Zone23Imm).Append("\n");
            sb.Append("  Zone23Tab: ").Append(Zone23Tab).Append("\n");
            sb.Append("  Zone24: ").Append(Zone24).Append("\n");
            sb.Append("  Zone25: ").Append(Zone25).Append("\n");
            sb.Append("  Zone30: ").Append(Zone30).Append("\n");
            sb.Append("  Zone41: ").Append(Zone41).Append("\n");
            sb.Append("  Zone42: ").Append(Zone42).Append("\n");
            sb.Append("  Zone43: ").Append(Zone43).Append("\n");
            sb.Append("  Zone44Imm: ").Append(Zone44Imm).Append("\n");
            sb.Append("  Zone44Tab: ").Append(Zone44Tab).Append("\n");
            // Totals such as ZoneTotal44Imm are printed as stored. ToString computes nothing, so a
            // total that disagrees with its parts shows up unchanged.
            sb.Append("  ZoneTotal44Imm: ").Append(ZoneTotal44Imm).Append("\n");
            sb.Append("  ZoneTotal44Tab: ").Append(ZoneTotal44Tab).Append("\n");
            sb.Append("  Zone44Bis: ").Append(Zone44Bis).Append("\n");
            sb.Append("  Zone44Ter: ").Append(Zone44Ter).Append("\n");
            sb.Append("  ZoneTaux45: ").Append(ZoneTaux45).Append("\n");
            sb.Append("  Zone45Imm: ").Append(Zone45Imm).Append("\n");
            sb.Append("  Zone45Tab: ").Append(Zone45Tab).Append("\n");
            sb.Append("  Check45Tab: ").Append(Check45Tab).Append("\n");
            sb.Append("  Zone46Imm: ").Append(Zone46Imm).Append("\n");
            sb.Append("  Zone46Tab: ").Append(Zone46Tab).Append("\n");
            sb.Append("  ZoneTaux47: ").Append(ZoneTaux47).Append("\n");
            sb.Append("  ZoneMontant47: ").Append(ZoneMontant47).Append("\n");
            sb.Append("  Zone48: ").Append(Zone48).Append("\n");
            sb.Append("  Zone49: ").Append(Zone49).Append("\n");
            sb.Append("  Zone50: ").Append(Zone50).Append("\n");
            sb.Append("  Zone51: ").Append(Zone51).Append("\n");
            sb.Append("  Zone52: ").Append(Zone52).Append("\n");
            sb.Append("  Zone55: ").Append(Zone55).Append("\n");
            sb.Append("  ZoneChoix61: ").Append(ZoneChoix61).Append("\n");
            sb.Append("  Zone61: ").Append(Zone61).Append("\n");
            sb.Append("  Zone62ResidentsEEE: ").Append(Zone62ResidentsEEE).Append("\n");
            sb.Append("  Zone62AutreEtat: ").Append(Zone62AutreEtat).Append("\n");
            sb.Append("  Zone63: ").Append(Zone63).Append("\n");
            sb.Append("  Zone64: ").Append(Zone64).Append("\n");
            sb.Append("  Zone91: ").Append(Zone91).Append("\n");
            sb.Append("  Zone92: ").Append(Zone92).Append("\n");
            sb.Append("  Zone93: ").Append(Zone93).Append("\n");
            sb.Append("  Zone94: ").Append(Zone94).Append("\n");
            sb.Append("  ZoneTotal94: ").Append(ZoneTotal94).Append("\n");
            sb.Append("  Zone94Bis: ").Append(Zone94Bis).Append("\n");
            sb.Append("  Zone94Ter: ").Append(Zone94Ter).Append("\n");
            sb.Append("  Zone95Imm: ").Append(Zone95Imm).Append("\n");
            sb.Append("  Zone95Tab: ").Append(Zone95Tab).Append("\n");
            sb.Append("  Check95Tab: ").Append(Check95Tab).Append("\n");
            sb.Append("  Zone96Imm: ").Append(Zone96Imm).Append("\n");
            sb.Append("  Zone96Tab: ").Append(Zone96Tab).Append("\n");
            sb.Append("  ZoneTaux97: ").Append(ZoneTaux97).Append("\n");
            sb.Append("  ZoneMontant97: ").Append(ZoneMontant97).Append("\n");
            sb.Append("  Zone98: ").Append(Zone98).Append("\n");
            sb.Append("  Zone99: ").Append(Zone99).Append("\n");
            sb.Append("  Zone100: ").Append(Zone100).Append("\n");
            sb.Append("  Zone101: ").Append(Zone101).Append("\n");
            sb.Append("  Zone102: ").Append(Zone102).Append("\n");
            sb.Append("  Zone105: ").Append(Zone105).Append("\n");
            sb.Append("  Check110: ").Append(Check110).Append("\n");
            sb.Append("  ZoneChoix110: ").Append(ZoneChoix110).Append("\n");
            sb.Append("  Zone110: ").Append(Zone110).Append("\n");
            sb.Append("  Zone111: ").Append(Zone111).Append("\n");
            sb.Append("  Zone112: ").Append(Zone112).Append("\n");
            sb.Append("  Zone113: ").Append(Zone113).Append("\n");
            sb.Append("  Zone114: ").Append(Zone114).Append("\n");
            sb.Append("  Zone115: ").Append(Zone115).Append("\n");
            sb.Append("  ZoneTaux116: ").Append(ZoneTaux116).Append("\n");
            sb.Append("  ZoneTaux117: ").Append(ZoneTaux117).Append("\n");
            sb.Append("  ZoneMontant116: ").Append(ZoneMontant116).Append("\n");
            sb.Append("  ZoneMontant117: ").Append(ZoneMontant117).Append("\n");
            sb.Append("  Zone118: ").Append(Zone118).Append("\n");
            sb.Append("  Zone120: ").Append(Zone120).Append("\n");
            // ZoneTotalAPayer is printed like any other value. The dump does not recompute it from
            // the amount lines above.
            sb.Append("  ZoneTotalAPayer: ").Append(ZoneTotalAPayer).Append("\n");
            sb.Append("  Zone200: ").Append(Zone200).Append("\n");
            sb.Append("  Zone210: ").Append(Zone210).Append("\n");
            sb.Append("  Zone220: ").Append(Zone220).Append("\n");
            sb.Append("  Zone230: ").Append(Zone230).Append("\n");
            sb.Append("  Zone300: ").Append(Zone300).Append("\n");
            sb.Append("  Zone310: ").Append(Zone310).Append("\n");
            sb.Append("  Zone320: ").Append(Zone320).Append("\n");
            sb.Append("  Zone330: ").Append(Zone330).Append("\n");
            sb.Append("  Zone340: ").Append(Zone340).Append("\n");
            // CorrectionApplicablePrixAcquisition and the
            // TailleCorrectionApplicablePrixAcquisition count near the end are printed on separate
            // lines. Nothing in this method checks that the count matches the contents.
            sb.Append("  CorrectionApplicablePrixAcquisition: ").Append(CorrectionApplicablePrixAcquisition).Append("\n");
            sb.Append("  ZoneTotalE: ").Append(ZoneTotalE).Append("\n");
            sb.Append("  ZoneTotalF: ").Append(ZoneTotalF).Append("\n");
            sb.Append("  ZoneTotalEF: ").Append(ZoneTotalEF).Append("\n");
            sb.Append("  Zone400: ").Append(Zone400).Append("\n");
            sb.Append("  Check400: ").Append(Check400).Append("\n");
            sb.Append("  Zone01: ").Append(Zone01).Append("\n");
            sb.Append("  Zone011: ").Append(Zone011).Append("\n");
            sb.Append("  Zone012: ").Append(Zone012).Append("\n");
            sb.Append("  Zone013: ").Append(Zone013).Append("\n");
            sb.Append("  Zone02: ").Append(Zone02).Append("\n");
            sb.Append("  Zone022: ").Append(Zone022).Append("\n");
            sb.Append("  Zone03: ").Append(Zone03).Append("\n");
            sb.Append("  Zone031: ").Append(Zone031).Append("\n");
            sb.Append("  Zone032: ").Append(Zone032).Append("\n");
            sb.Append("  Zone04: ").Append(Zone04).Append("\n");
            sb.Append("  Zone010: ").Append(Zone010).Append("\n");
            sb.Append("  Zone0110: ").Append(Zone0110).Append("\n");
            sb.Append("  Zone0120: ").Append(Zone0120).Append("\n");
            sb.Append("  Zone0130: ").Append(Zone0130).Append("\n");
            sb.Append("  Zone020: ").Append(Zone020).Append("\n");
            sb.Append("  Zone0220: ").Append(Zone0220).Append("\n");
            sb.Append("  Zone030: ").Append(Zone030).Append("\n");
            sb.Append("  Zone0301: ").Append(Zone0301).Append("\n");
            sb.Append("  Zone0302: ").Append(Zone0302).Append("\n");
            sb.Append("  Zone0303: ").Append(Zone0303).Append("\n");
            sb.Append("  Zone0304: ").Append(Zone0304).Append("\n");
            sb.Append("  Zone040: ").Append(Zone040).Append("\n");
            sb.Append("  Zone050: ").Append(Zone050).Append("\n");
            sb.Append("  Zone051: ").Append(Zone051).Append("\n");
            sb.Append("  Zone052: ").Append(Zone052).Append("\n");
            sb.Append("  Zone053: ").Append(Zone053).Append("\n");
            sb.Append("  Zone054: ").Append(Zone054).Append("\n");
            sb.Append("  Lieu: ").Append(Lieu).Append("\n");
            sb.Append("  DatePVI: ").Append(DatePVI).Append("\n");
            sb.Append("  AttestationDeSignature: ").Append(AttestationDeSignature).Append("\n");
            // Associes is printed with Append(object) like the rest, so whatever its ToString
            // returns is what appears here.
            sb.Append("  Associes: ").Append(Associes).Append("\n");
            sb.Append("  TotalA: ").Append(TotalA).Append("\n");
            sb.Append("  TotalB: ").Append(TotalB).Append("\n");
            sb.Append("  TotalC: ").Append(TotalC).Append("\n");
            sb.Append("  TotalD: ").Append(TotalD).Append("\n");
            sb.Append("  TotalNonResidents: ").Append(TotalNonResidents).Append("\n");
            // The properties declared in this file begin here. They are printed in the order they
            // are declared, just before the closing brace.
            sb.Append("  ChoixMontantAssociesNonResidents: ").Append(ChoixMontantAssociesNonResidents).Append("\n");
            // A null ModifChoixMontantAssociesNonResidents prints an empty value. That tells
            // "never set" apart from an explicit "False".
            sb.Append("  ModifChoixMontantAssociesNonResidents: ").Append(ModifChoixMontantAssociesNonResidents).Append("\n");
            // ArticlesCGI is a List<JsonArticleCgi>. List<T> does not override ToString, so this
            // line prints the list's type name, not the articles, and prints nothing when the list
            // is null.
            sb.Append("  ArticlesCGI: ").Append(ArticlesCGI).Append("\n");
            // PviValide is a stored bool?. ToString only reports it and does not work out from the
            // other fields whether they are valid.
            sb.Append("  PviValide: ").Append(PviValide).Append("\n");
            sb.Append("  Commentaires: ").Append(Commentaires).Append("\n");
            sb.Append("  Exo: ").Append(Exo).Append("\n");
            // TailleAssocies is an int? that is set only through its own setter. The dump prints
            // the stored number, which may differ from the actual number of associates.
            sb.Append("  TailleAssocies: ").Append(TailleAssocies).Append("\n");
            // Like TailleAssocies, this count is printed as stored and is not derived from the
            // related property.
            sb.Append("  TailleCorrectionApplicablePrixAcquisition: ").Append(TailleCorrectionApplicablePrixAcquisition).Append("\n");
            // SirenEtApeCession is an independent string. It sits beside the separate SirenCession
            // and ApeCession lines, and nothing here combines or compares them.
            sb.Append("  SirenEtApeCession: ").Append(SirenEtApeCession).Append("\n");
            // The closing brace ends with a trailing newline, so concatenating several dumps keeps
            // each header at the start of its own line.
            sb.Append("}\n");
            // The string is built fresh on every call and reflects the property values at that
            // moment. It is not cached, so later setter calls are seen by the next call.
            return sb.ToString();
        }

        /// <summary>
        /// Get the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // JsonConvert.SerializeObject(object, Formatting) serializes using the runtime type of
            // this, so a subclass's extra members are included. Formatting.Indented adds line
            // breaks and indentation. With Json.NET's default settings, a reference loop among
            // nested values raises a JsonSerializationException instead of producing output. The
            // method is virtual, so a subclass can replace this rendering entirely.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The "as" cast yields null when input is null or is not a JsonDonneePvi, and keeps
            // the reference when input is this type or a subclass. All the comparison logic
            // therefore lives in the typed Equals(JsonDonneePvi) overload, and its handling of a
            // null argument decides the result in those cases. Objects that compare equal must
            // also return equal GetHashCode values, so any change to which properties count here
            // has to be mirrored there.
            return this.Equals(input as JsonDonneePvi);
        }
    }
}

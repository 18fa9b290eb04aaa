/*
 * Holds one large data record as nullable properties that a serializer reads and writes under the
 * names in their DataMember attributes. The constructor takes every value as an optional argument
 * that defaults to null and copies each one into its matching property. It does no checks,
 * conversion or arithmetic, so an object built with no arguments has every member null. Totals,
 * counts and rates are stored exactly as the caller supplies them and are never derived from the
 * lists beside them. Each shown property sets EmitDefaultValue to false on a nullable type, so
 * only null members are left out of the output, while 0, false, "" and empty collections are still
 * written.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using Formatting = Newtonsoft.Json.Formatting;

namespace IO.Swagger.Model
{
    [DataContract]
    public partial class JsonDonneePvi : IEquatable<JsonDonneePvi>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDonneePvi" /> class.
        /// </summary>
        /// <param name="nOMBREARTICLESCGI">nOMBREARTICLESCGI.</param>
        /// <param name="nOMBREASSOCIESPLUSVALUE">nOMBREASSOCIESPLUSVALUE.</param>
        /// <param name="nOMBRECORRECTIONPRIXACQ">nOMBRECORRECTIONPRIXACQ.</param>
        /// <param name="cODETYPEPERSONNEPHYSIQUE">cODETYPEPERSONNEPHYSIQUE.</param>
        /// <param name="cODETYPEPERSONNEMORALE">cODETYPEPERSONNEMORALE.</param>
        /// <param name="tAUXFRAIXACQUISITION22">tAUXFRAIXACQUISITION22.</param>
        /// <param name="tAUXDEPENSEDECONSTRUCTION23">tAUXDEPENSEDECONSTRUCTION23.</param>
        /// <param name="tAUXIMPOSITIONPERSONNEPHYSIQUE61">tAUXIMPOSITIONPERSONNEPHYSIQUE61.</param>
        /// <param name="tAUXIMPOSITIONPERSONNEMORALEHORSEEE62">tAUXIMPOSITIONPERSONNEMORALEHORSEEE62.</param>
        /// <param name="nATURETYPEBATI">nATURETYPEBATI.</param>
        /// <param name="tAUXCSG110">tAUXCSG110.</param>
        /// <param name="valeurSelectionneeTauxCSG">valeurSelectionneeTauxCSG.</param>
        /// <param name="tAUXCRDS111">tAUXCRDS111.</param>
        /// <param name="tAUXPRELEVEMENTSOCIAL112">tAUXPRELEVEMENTSOCIAL112.</param>
        /// <param name="tAUXPRELEVEMENTSOCIAL112V2019">tAUXPRELEVEMENTSOCIAL112V2019.</param>
        /// <param name="tAUXCONTRIBUTIONADDITIONNELLE113">tAUXCONTRIBUTIONADDITIONNELLE113.</param>
        /// <param name="tAUXPRELEVEMENTSOLIDARITE114">tAUXPRELEVEMENTSOLIDARITE114.</param>
        /// <param name="tAUXFRAISACQUISITION22B">tAUXFRAISACQUISITION22B.</param>
        /// <param name="tAUXDEPENSESCENSTRUCTION23">tAUXDEPENSESCENSTRUCTION23.</param>
        /// <param name="tAUXABATTEMENTEX45">tAUXABATTEMENTEX45.</param>
        /// <param name="tAUXMONTANT04">tAUXMONTANT04.</param>
        /// <param name="tAUXREDUCTION0303">tAUXREDUCTION0303.</param>
        /// <param name="tAUXTAXE051">tAUXTAXE051.</param>
        /// <param name="tAUXTAXE053">tAUXTAXE053.</param>
        /// <param name="listeDesTauxImpositionPersonneMorale62">listeDesTauxImpositionPersonneMorale62.</param>
        /// <param name="typesPV">typesPV.</param>
        /// <param name="taux">taux.</param>
        /// <param name="codeClientCedant">codeClientCedant.</param>
        /// <param name="codeClientCedantConjoint">codeClientCedantConjoint.</param>
        /// <param name="codeClientCedantPartenaire">codeClientCedantPartenaire.</param>
        /// <param name="nomCedant">nomCedant.</param>
        /// <param name="adresseCedant">adresseCedant.</param>
        /// <param name="numSirenCedant">numSirenCedant.</param>
        /// <param name="dateNaissanceCedant">dateNaissanceCedant.</param>
        /// <param name="adresseCourrielCedant">adresseCourrielCedant.</param>
        /// <param name="codeApeCedant">codeApeCedant.</param>
        /// <param name="paysCedant">paysCedant.</param>
        /// <param name="codePaysCedant">codePaysCedant.</param>
        /// <param name="localiteCedant">localiteCedant.</param>
        /// <param name="residentEnFranceCedant">residentEnFranceCedant.</param>
        /// <param name="cedantPersonnePhysique">cedantPersonnePhysique.</param>
        /// <param name="cedantMrEtMadame">cedantMrEtMadame.</param>
        /// <param name="exonerationNoniesG">exonerationNoniesG.</param>
        /// <param name="codeImmeubleBienCede">codeImmeubleBienCede.</param>
        public JsonDonneePvi(int? nOMBREARTICLESCGI = default, int? nOMBREASSOCIESPLUSVALUE = default, int? nOMBRECORRECTIONPRIXACQ = default, int? cODETYPEPERSONNEPHYSIQUE = default, int? cODETYPEPERSONNEMORALE = default, decimal? tAUXFRAIXACQUISITION22 = default, decimal? tAUXDEPENSEDECONSTRUCTION23 = default, decimal? tAUXIMPOSITIONPERSONNEPHYSIQUE61 = default, decimal? tAUXIMPOSITIONPERSONNEMORALEHORSEEE62 = default, string nATURETYPEBATI = default, decimal? tAUXCSG110 = default, decimal? valeurSelectionneeTauxCSG = default, decimal? tAUXCRDS111 = default, decimal? tAUXPRELEVEMENTSOCIAL112 = default, decimal? tAUXPRELEVEMENTSOCIAL112V2019 = default, decimal? tAUXCONTRIBUTIONADDITIONNELLE113 = default, decimal? tAUXPRELEVEMENTSOLIDARITE114 = default, decimal? tAUXFRAISACQUISITION22B = default, decimal? tAUXDEPENSESCENSTRUCTION23 = default, decimal? tAUXABATTEMENTEX45 = default, decimal? tAUXMONTANT04 = default, decimal? tAUXREDUCTION0303 = default, decimal? tAUXTAXE051 = default, decimal? tAUXTAXE053 = default, Dictionary<string, string> listeDesTauxImpositionPersonneMorale62 = default, Dictionary<string, string> typesPV = default, Dictionary<string, decimal?> taux = default, JsonDonneePaireOfStringAndInteger codeClientCedant = default, JsonDonneePaireOfStringAndInteger codeClientCedantConjoint = default, JsonDonneePaireOfStringAndInteger codeClientCedantPartenaire = default, string nomCedant = default, string adresseCedant = default, string numSirenCedant = default, string dateNaissanceCedant = default, string adresseCourrielCedant = default, string codeApeCedant = default, string paysCedant = default, string codePaysCedant = default, string localiteCedant = default, string residentEnFranceCedant = default, bool? cedantPersonnePhysique = default, bool? cedantMrEtMadame = default, bool? exonerationNoniesG = default, JsonDonneePaireOfStringAndInteger codeImmeubleBienCede = default, string natureBienCede = default, string superficieBienCede = default, string adresseBienCede = default, string designationCadastraleBienCede = default, string dateDocUrbanismeBienCede = default, int? hectaresCedes = default, int? codeHypo = default, string codeSages = default, int? codeRepresentant = default, int? typeRepresentant = default, string nomRepresentant = default, string adresseRepresentant = default, int? codeRepresentePar = default, int? typeRepresentePar = default, string representePar = default, string representeParNom = default, string representeParPrenom = default, string qualiteRepresentePar = default, string adresseRepresentePar = default, string lieuDeSignature = default, string dateDeSignature = default, string paysRepresentant = default, string cpRepresentant = default, string localiteRepresentant = default, string paysRepresentePar = default, string cpRepresentePar = default, string localiteRepresentePar = default, Dictionary<string, string> codesClientAcquereur = default, string nomCession = default, string adresseCession = default, string sirenCession = default, string apeCession = default, string transfertDeProprieteCession = default, string localiteAcquereur = default, string paysAcquereur = default, bool? acquisitionTitreOnereuxOrig = default, bool? acquisitionParSuccessionOrig = default, bool? acquisitionParDonationOrig = default, bool? indivisionOrig = default, double? pourcentageIndivisionOrig = default, List<JsonDonneeValueHolderOfString> dateAcquisitionOrig = default, List<JsonDonneeValueHolderOfString> dateDebutTravauxOrig = default, List<JsonDonneeValueHolderOfString> dateAcquisitionTerrainOrig = default, List<JsonDonneeValueHolderOfInteger> zone10 = default, List<JsonDonneeValueHolderOfInteger> zone11 = default, List<JsonDonneeValueHolderOfInteger> zone12 = default, List<JsonDonneeValueHolderOfInteger> zone13 = default, List<JsonDonneeValueHolderOfInteger> zone20 = default, List<JsonDonneeValueHolderOfInteger> zone21 = default, List<JsonDonneePaireOfDonneeValueHolderAndDonneeValueHolder> zone22Onereux = default, List<JsonDonneeValueHolderOfInteger> zone22Gratuit = default, List<JsonDonneePaireOfDonneeValueHolderAndDonneeValueHolder> zone23Imm = default, List<JsonDonneeValueHolderOfInteger> zone23Tab = default, List<JsonDonneeValueHolderOfInteger> zone24 = default, List<JsonDonneeValueHolderOfInteger> zone25 = default, List<JsonDonneeValueHolderOfInteger> zone30 = default, List<JsonDonneeValueHolderOfInteger> zone41 = default, List<JsonDonneeValueHolderOfDouble> zone42 = default, List<JsonDonneeValueHolderOfInteger> zone43 = default, List<JsonDonneeValueHolderOfInteger> zone44Imm = default, List<JsonDonneeValueHolderOfInteger> zone44Tab = default, decimal? zoneTotal44Imm = default, decimal? zoneTotal44Tab = default, decimal? zone44Bis = default, decimal? zone44Ter = default, string zoneTaux45 = default, decimal? zone45Imm = default, decimal? zone45Tab = default, bool? check45Tab = default, decimal? zone46Imm = default, decimal? zone46Tab = default, string zoneTaux47 = default, decimal? zoneMontant47 = default, decimal? zone48 = default, decimal? zone49 = default, decimal? zone50 = default, decimal? zone51 = default, decimal? zone52 = default, decimal? zone55 = default, string zoneChoix61 = default, decimal? zone61 = default, decimal? zone62ResidentsEEE = default, decimal? zone62AutreEtat = default, decimal? zone63 = default, decimal? zone64 = default, List<JsonDonneeValueHolderOfInteger> zone91 = default, List<JsonDonneeValueHolderOfDouble> zone92 = default, List<JsonDonneeValueHolderOfInteger> zone93 = default, List<JsonDonneeValueHolderOfInteger> zone94 = default, decimal? zoneTotal94 = default, decimal? zone94Bis = default, decimal? zone94Ter = default, decimal? zone95Imm = default, decimal? zone95Tab = default, bool? check95Tab = default, decimal? zone96Imm = default, decimal? zone96Tab = default, string zoneTaux97 = default, decimal? zoneMontant97 = default, decimal? zone98 = default, decimal? zone99 = default, decimal? zone100 = default, decimal? zone101 = default, decimal? zone102 = default, decimal? zone105 = default, bool? check110 = default, string zoneChoix110 = default, decimal? zone110 = default, decimal? zone111 = default, decimal? zone112 = default, decimal? zone113 = default, decimal? zone114 = default, decimal? zone115 = default, decimal? zoneTaux116 = default, decimal? zoneTaux117 = default, decimal? zoneMontant116 = default, decimal? zoneMontant117 = default, decimal? zone118 = default, decimal? zone120 = default, decimal? zoneTotalAPayer = default, decimal? zone200 = default, decimal? zone210 = default, decimal? zone220 = default, decimal? zone230 = default, decimal? zone300 = default, decimal? zone310 = default, decimal? zone320 = default, decimal? zone330 = default, decimal? zone340 = default, List<JsonCorrectionPrixAcquisition> correctionApplicablePrixAcquisition = default, decimal? zoneTotalE = default, decimal? zoneTotalF = default, decimal? zoneTotalEF = default, decimal? zone400 = default, bool? check400 = default, decimal? zone01 = default, decimal? zone011 = default, decimal? zone012 = default, decimal? zone013 = default, decimal? zone02 = default, decimal? zone022 = default, decimal? zone03 = default, decimal? zone031 = default, decimal? zone032 = default, decimal? zone04 = default, decimal? zone010 = default, decimal? zone0110 = default, decimal? zone0120 = default, decimal? zone0130 = default, decimal? zone020 = default, decimal? zone0220 = default, decimal? zone030 = default, decimal? zone0301 = default, decimal? zone0302 = default, decimal? zone0303 = default, decimal? zone0304 = default, decimal? zone040 = default, decimal? zone050 = default, decimal? zone051 = default, decimal? zone052 = default, decimal? zone053 = default, decimal? zone054 = default, string lieu = default, string datePVI = default, string attestationDeSignature = default, List<JsonAssociePvi> associes = default, decimal? totalA = default, decimal? totalB = default, decimal? totalC = default, decimal? totalD = default, decimal? totalNonResidents = default, string choixMontantAssociesNonResidents = default, bool? modifChoixMontantAssociesNonResidents = default, List<JsonArticleCgi> articlesCGI = default, bool? pviValide = default, string commentaires = default, bool? exo = default, int? tailleAssocies = default, int? tailleCorrectionApplicablePrixAcquisition = default, string sirenEtApeCession = default)
        {
            // These three counts are kept as given. Nothing here derives NOMBREARTICLESCGI from
            // ArticlesCGI, NOMBREASSOCIESPLUSVALUE from Associes, or NOMBRECORRECTIONPRIXACQ from
            // CorrectionApplicablePrixAcquisition, so a count of 3 can sit beside a list of 5.
            this.NOMBREARTICLESCGI = nOMBREARTICLESCGI;
            this.NOMBREASSOCIESPLUSVALUE = nOMBREASSOCIESPLUSVALUE;
            this.NOMBRECORRECTIONPRIXACQ = nOMBRECORRECTIONPRIXACQ;
            // The two type codes are independent int? values. Both may be set, both may be null,
            // and nothing compares either of them with CedantPersonnePhysique.
            this.CODETYPEPERSONNEPHYSIQUE = cODETYPEPERSONNEPHYSIQUE;
            this.CODETYPEPERSONNEMORALE = cODETYPEPERSONNEMORALE;
            // Rate values are stored unchecked: negative numbers, 0 and either 0.5m or 50m are all
            // accepted. How a rate is scaled is left to whatever code reads it.
            this.TAUXFRAIXACQUISITION22 = tAUXFRAIXACQUISITION22;
            this.TAUXDEPENSEDECONSTRUCTION23 = tAUXDEPENSEDECONSTRUCTION23;
            this.TAUXIMPOSITIONPERSONNEPHYSIQUE61 = tAUXIMPOSITIONPERSONNEPHYSIQUE61;
            this.TAUXIMPOSITIONPERSONNEMORALEHORSEEE62 = tAUXIMPOSITIONPERSONNEMORALEHORSEEE62;
            // The parameter nATURETYPEBATI fills NATURE_TYPE_BATI. Its JSON key "NATURE_TYPE_BATI"
            // comes from the DataMember Name, so renaming the C# property would not change the key
            // on the wire.
            this.NATURE_TYPE_BATI = nATURETYPEBATI;
            this.TAUXCSG110 = tAUXCSG110;
            // Unlike its upper-case neighbours, this property serializes under the key
            // "valeurSelectionneeTauxCSG". It is a separate value from TAUXCSG110, and the
            // constructor copies neither one into the other.
            this.ValeurSelectionneeTauxCSG = valeurSelectionneeTauxCSG;
            this.TAUXCRDS111 = tAUXCRDS111;
            this.TAUXPRELEVEMENTSOCIAL112 = tAUXPRELEVEMENTSOCIAL112;
            // The JSON key for this property is "TAUXPRELEVEMENTSOCIAL112_v2019", which is not the
            // property name. Incoming JSON has to use that key for the value to land here.
            this.TAUXPRELEVEMENTSOCIAL112V2019 = tAUXPRELEVEMENTSOCIAL112V2019;
            this.TAUXCONTRIBUTIONADDITIONNELLE113 = tAUXCONTRIBUTIONADDITIONNELLE113;
            this.TAUXPRELEVEMENTSOLIDARITE114 = tAUXPRELEVEMENTSOLIDARITE114;
            // These two properties live beside TAUXFRAIXACQUISITION22 and
            // TAUXDEPENSEDECONSTRUCTION23 as separate members with separate keys. The keys differ
            // in letters and not only in case, so a misspelled key in the JSON fills a different
            // property or none at all.
            this.TAUXFRAISACQUISITION22B = tAUXFRAISACQUISITION22B;
            this.TAUXDEPENSESCENSTRUCTION23 = tAUXDEPENSESCENSTRUCTION23;
            this.TAUXABATTEMENTEX45 = tAUXABATTEMENTEX45;
            this.TAUXMONTANT04 = tAUXMONTANT04;
            this.TAUXREDUCTION0303 = tAUXREDUCTION0303;
            this.TAUXTAXE051 = tAUXTAXE051;
            this.TAUXTAXE053 = tAUXTAXE053;
            // The three dictionaries are stored by reference and are not copied. Changes the
            // caller later makes through its own reference therefore show up here.
            // ListeDesTauxImpositionPersonneMorale62 keeps its values as strings, while Taux keeps
            // decimal? values that may individually be null.
            this.ListeDesTauxImpositionPersonneMorale62 = listeDesTauxImpositionPersonneMorale62;
            this.TypesPV = typesPV;
            this.Taux = taux;
            // Each client code is a JsonDonneePaireOfStringAndInteger reference. If the same
            // instance is passed for two of these arguments, both properties share it, and a
            // change made through one is seen through the other.
            this.CodeClientCedant = codeClientCedant;
            this.CodeClientCedantConjoint = codeClientCedantConjoint;
            this.CodeClientCedantPartenaire = codeClientCedantPartenaire;
            // The identity fields are plain strings with no format check. Keeping NumSirenCedant
            // as text preserves any leading zeros that an integer would drop.
            this.NomCedant = nomCedant;
            this.AdresseCedant = adresseCedant;
            this.NumSirenCedant = numSirenCedant;
            // DateNaissanceCedant is a string, not a DateTime, so nothing parses it or depends on
            // culture. Any comparison or sort on it would be textual, in which "9" comes after
            // "10".
            this.DateNaissanceCedant = dateNaissanceCedant;
            this.AdresseCourrielCedant = adresseCourrielCedant;
            this.CodeApeCedant = codeApeCedant;
            this.PaysCedant = paysCedant;
            this.CodePaysCedant = codePaysCedant;
            this.LocaliteCedant = localiteCedant;
            // ResidentEnFranceCedant is text, while the next three flags are bool?. A bool? has
            // three states, and since its default is null, a value of false is still written out;
            // only null is dropped.
            this.ResidentEnFranceCedant = residentEnFranceCedant;
            this.CedantPersonnePhysique = cedantPersonnePhysique;
            this.CedantMrEtMadame = cedantMrEtMadame;
            this.ExonerationNoniesG = exonerationNoniesG;
            // CodeImmeubleBienCede is a pair reference stored as is, like the client codes above.
            this.CodeImmeubleBienCede = codeImmeubleBienCede;
            // SuperficieBienCede is a string, so no unit or number is enforced. HectaresCedes, set
            // a few lines below, is an int?, so a fractional area such as 2.5 cannot be held
            // there.
            this.NatureBienCede = natureBienCede;
            this.SuperficieBienCede = superficieBienCede;
            this.AdresseBienCede = adresseBienCede;
            this.DesignationCadastraleBienCede = designationCadastraleBienCede;
            this.DateDocUrbanismeBienCede = dateDocUrbanismeBienCede;
            this.HectaresCedes = hectaresCedes;
            // CodeHypo is numeric while CodeSages is text. The two are unrelated as far as this
            // constructor goes.
            this.CodeHypo = codeHypo;
            this.CodeSages = codeSages;
            // For the representative, the code and type are int? and the name and address are
            // strings. Each is copied separately, and none is looked up or cross-checked.
            this.CodeRepresentant = codeRepresentant;
            this.TypeRepresentant = typeRepresentant;
            this.NomRepresentant = nomRepresentant;
            this.AdresseRepresentant = adresseRepresentant;
            // RepresentePar, RepresenteParNom and RepresenteParPrenom are independent strings. The
            // constructor does not build the combined value from the name parts, so all three can
            // disagree.
            this.CodeRepresentePar = codeRepresentePar;
            this.TypeRepresentePar = typeRepresentePar;
            this.RepresentePar = representePar;
            this.RepresenteParNom = representeParNom;
            this.RepresenteParPrenom = representeParPrenom;
            this.QualiteRepresentePar = qualiteRepresentePar;
            this.AdresseRepresentePar = adresseRepresentePar;
            // The signature place and date are free text. They are kept apart from Lieu and
            // DatePVI, which are set near the end, and none of these is copied to another.
            this.LieuDeSignature = lieuDeSignature;
            this.DateDeSignature = dateDeSignature;
            // Postal codes are stored as strings, which keeps leading zeros, for example "01000"
            // stays five characters.
            this.PaysRepresentant = paysRepresentant;
            this.CpRepresentant = cpRepresentant;
            this.LocaliteRepresentant = localiteRepresentant;
            this.PaysRepresentePar = paysRepresentePar;
            this.CpRepresentePar = cpRepresentePar;
            this.LocaliteRepresentePar = localiteRepresentePar;
            // CodesClientAcquereur is held by reference, as the other dictionaries are. A null
            // argument leaves it null rather than creating an empty dictionary.
            this.CodesClientAcquereur = codesClientAcquereur;
            this.NomCession = nomCession;
            this.AdresseCession = adresseCession;
            // SirenCession and ApeCession are stored here, and SirenEtApeCession is assigned
            // separately in the last line. None of the three is built from the others.
            this.SirenCession = sirenCession;
            this.ApeCession = apeCession;
            this.TransfertDeProprieteCession = transfertDeProprieteCession;
            this.LocaliteAcquereur = localiteAcquereur;
            this.PaysAcquereur = paysAcquereur;
            // The acquisition-origin flags are independent bool? values. Several can be true at
            // once, and the constructor enforces no choice among them.
            this.AcquisitionTitreOnereuxOrig = acquisitionTitreOnereuxOrig;
            this.AcquisitionParSuccessionOrig = acquisitionParSuccessionOrig;
            this.AcquisitionParDonationOrig = acquisitionParDonationOrig;
            this.IndivisionOrig = indivisionOrig;
            // PourcentageIndivisionOrig is a double?, unlike the decimal? amounts. Mixing it with
            // a decimal needs an explicit cast, and a value such as 0.1 is not exact in binary
            // floating point.
            this.PourcentageIndivisionOrig = pourcentageIndivisionOrig;
            // These date lists hold JsonDonneeValueHolderOfString items and are stored by
            // reference. A null list is left out of the output, while an empty list is still
            // written as [].
            this.DateAcquisitionOrig = dateAcquisitionOrig;
            this.DateDebutTravauxOrig = dateDebutTravauxOrig;
            this.DateAcquisitionTerrainOrig = dateAcquisitionTerrainOrig;
            // Zone10 to Zone13 are lists of integer value holders. They are stored by reference
            // with no check on their length or content.
            this.Zone10 = zone10;
            this.Zone11 = zone11;
            this.Zone12 = zone12;
            this.Zone13 = zone13;
            this.Zone20 = zone20;
            this.Zone21 = zone21;
            // Zone22Onereux holds pair holders while Zone22Gratuit holds integer holders, so the
            // two parts of the same numbered zone use different element types. Zone23Imm and
            // Zone23Tab further down follow the same pattern.
            this.Zone22Onereux = zone22Onereux;
            this.Zone22Gratuit = zone22Gratuit;
            this.Zone23Imm = zone23Imm;
            this.Zone23Tab = zone23Tab;
            this.Zone24 = zone24;
            this.Zone25 = zone25;
            this.Zone30 = zone30;
            this.Zone41 = zone41;
            // Zone42 is the only double holder list in this run of integer holder lists. It is
            // mirrored later by Zone92.
            this.Zone42 = zone42;
            this.Zone43 = zone43;
            this.Zone44Imm = zone44Imm;
            this.Zone44Tab = zone44Tab;
            // The totals are stored, not summed. If Zone44Imm carries holders for 100 and 50 but
            // zoneTotal44Imm is omitted, ZoneTotal44Imm stays null rather than 150.
            this.ZoneTotal44Imm = zoneTotal44Imm;
            this.ZoneTotal44Tab = zoneTotal44Tab;
            this.Zone44Bis = zone44Bis;
            this.Zone44Ter = zone44Ter;
            // ZoneTaux45 is a string while Zone45Imm and Zone45Tab are decimal?, so this rate
            // arrives as text. ZoneTaux47 and ZoneTaux97 are also strings.
            this.ZoneTaux45 = zoneTaux45;
            this.Zone45Imm = zone45Imm;
            this.Zone45Tab = zone45Tab;
            // Check45Tab is a bool? stored beside Zone45Tab. Neither one is set from the other, so
            // a true flag can sit next to a null amount.
            this.Check45Tab = check45Tab;
            this.Zone46Imm = zone46Imm;
            this.Zone46Tab = zone46Tab;
            this.ZoneTaux47 = zoneTaux47;
            this.ZoneMontant47 = zoneMontant47;
            this.Zone48 = zone48;
            this.Zone49 = zone49;
            this.Zone50 = zone50;
            this.Zone51 = zone51;
            this.Zone52 = zone52;
            this.Zone55 = zone55;
            // ZoneChoix61 keeps a textual choice and Zone61 keeps an amount. The choice is not
            // applied to select or compute the amount.
            this.ZoneChoix61 = zoneChoix61;
            this.Zone61 = zone61;
            // The two Zone62 amounts are separate properties. Both may be set, and nothing
            // combines them into one figure.
            this.Zone62ResidentsEEE = zone62ResidentsEEE;
            this.Zone62AutreEtat = zone62AutreEtat;
            this.Zone63 = zone63;
            this.Zone64 = zone64;
            // Zone91 to Zone94 repeat the element types of Zone41 to Zone44: integer, then double,
            // then integer and integer. Each is stored by reference.
            this.Zone91 = zone91;
            this.Zone92 = zone92;
            this.Zone93 = zone93;
            this.Zone94 = zone94;
            // ZoneTotal94 is stored as given and is not the sum of Zone94.
            this.ZoneTotal94 = zoneTotal94;
            this.Zone94Bis = zone94Bis;
            this.Zone94Ter = zone94Ter;
            this.Zone95Imm = zone95Imm;
            this.Zone95Tab = zone95Tab;
            this.Check95Tab = check95Tab;
            this.Zone96Imm = zone96Imm;
            this.Zone96Tab = zone96Tab;
            this.ZoneTaux97 = zoneTaux97;
            this.ZoneMontant97 = zoneMontant97;
            this.Zone98 = zone98;
            this.Zone99 = zone99;
            this.Zone100 = zone100;
            this.Zone101 = zone101;
            this.Zone102 = zone102;
            this.Zone105 = zone105;
            // Check110, ZoneChoix110 and Zone110 are three independent values. Setting the flag
            // neither fills nor clears the amount.
            this.Check110 = check110;
            this.ZoneChoix110 = zoneChoix110;
            this.Zone110 = zone110;
            this.Zone111 = zone111;
            this.Zone112 = zone112;
            this.Zone113 = zone113;
            this.Zone114 = zone114;
            this.Zone115 = zone115;
            // ZoneTaux116 and ZoneTaux117 are decimal?, unlike the string rates ZoneTaux45,
            // ZoneTaux47 and ZoneTaux97. Code that reads rates has to handle both types.
            this.ZoneTaux116 = zoneTaux116;
            this.ZoneTaux117 = zoneTaux117;
            this.ZoneMontant116 = zoneMontant116;
            this.ZoneMontant117 = zoneMontant117;
            this.Zone118 = zone118;
            this.Zone120 = zone120;
            // ZoneTotalAPayer is kept exactly as passed. No part of it is computed from the zones
            // above.
            this.ZoneTotalAPayer = zoneTotalAPayer;
            this.Zone200 = zone200;
            this.Zone210 = zone210;
            this.Zone220 = zone220;
            this.Zone230 = zone230;
            this.Zone300 = zone300;
            this.Zone310 = zone310;
            this.Zone320 = zone320;
            this.Zone330 = zone330;
            this.Zone340 = zone340;
            // CorrectionApplicablePrixAcquisition is stored by reference.
            // TailleCorrectionApplicablePrixAcquisition and NOMBRECORRECTIONPRIXACQ are set
            // separately and are not taken from its Count.
            this.CorrectionApplicablePrixAcquisition = correctionApplicablePrixAcquisition;
            // ZoneTotalEF is not derived from ZoneTotalE and ZoneTotalF. With E = 10 and F = 5
            // passed but zoneTotalEF omitted, ZoneTotalEF stays null.
            this.ZoneTotalE = zoneTotalE;
            this.ZoneTotalF = zoneTotalF;
            this.ZoneTotalEF = zoneTotalEF;
            // Zone400 and Check400 are stored independently, like the other flag and amount pairs.
            this.Zone400 = zone400;
            this.Check400 = check400;
            // Zone01, Zone010 and Zone0110 are distinct properties that are easy to confuse. Each
            // argument must go to the matching parameter name, because every one is an optional
            // decimal? and a mix-up still compiles.
            this.Zone01 = zone01;
            this.Zone011 = zone011;
            this.Zone012 = zone012;
            this.Zone013 = zone013;
            this.Zone02 = zone02;
            this.Zone022 = zone022;
            this.Zone03 = zone03;
            this.Zone031 = zone031;
            this.Zone032 = zone032;
            this.Zone04 = zone04;
            this.Zone010 = zone010;
            this.Zone0110 = zone0110;
            this.Zone0120 = zone0120;
            this.Zone0130 = zone0130;
            this.Zone020 = zone020;
            this.Zone0220 = zone0220;
            this.Zone030 = zone030;
            // Zone0301 to Zone0304 are stored as passed. TAUXREDUCTION0303 is never applied to
            // Zone0303 here.
            this.Zone0301 = zone0301;
            this.Zone0302 = zone0302;
            this.Zone0303 = zone0303;
            this.Zone0304 = zone0304;
            this.Zone040 = zone040;
            // Zone050 to Zone054 are stored unchanged. TAUXTAXE051 and TAUXTAXE053 are not
            // multiplied into Zone051 or Zone053.
            this.Zone050 = zone050;
            this.Zone051 = zone051;
            this.Zone052 = zone052;
            this.Zone053 = zone053;
            this.Zone054 = zone054;
            // Lieu and DatePVI are free-text strings with no parsing or format check.
            this.Lieu = lieu;
            this.DatePVI = datePVI;
            this.AttestationDeSignature = attestationDeSignature;
            // Associes is stored by reference. TotalA to TotalD are kept as given and are not
            // summed over the associates.
            this.Associes = associes;
            this.TotalA = totalA;
            this.TotalB = totalB;
            this.TotalC = totalC;
            this.TotalD = totalD;
            // TotalNonResidents, ChoixMontantAssociesNonResidents and
            // ModifChoixMontantAssociesNonResidents are independent values. Changing the choice
            // string does not change the total.
            this.TotalNonResidents = totalNonResidents;
            this.ChoixMontantAssociesNonResidents = choixMontantAssociesNonResidents;
            this.ModifChoixMontantAssociesNonResidents = modifChoixMontantAssociesNonResidents;
            // ArticlesCGI is held by reference, and NOMBREARTICLESCGI is not updated from it.
            this.ArticlesCGI = articlesCGI;
            // PviValide is copied as supplied. The constructor runs no validation, so a value of
            // true says nothing about whether the other members are consistent.
            this.PviValide = pviValide;
            this.Commentaires = commentaires;
            // Exo is separate from ExonerationNoniesG. Each is its own bool? with no link to the
            // other.
            this.Exo = exo;
            // TailleAssocies is not taken from Associes.Count, so the two can differ, for example
            // 2 beside a list of 4.
            this.TailleAssocies = tailleAssocies;
            this.TailleCorrectionApplicablePrixAcquisition = tailleCorrectionApplicablePrixAcquisition;
            // SirenEtApeCession is assigned last, but the order does not matter. Every assignment
            // writes its own property and reads no other.
            this.SirenEtApeCession = sirenEtApeCession;
        }

        /// <summary>
        /// Gets or Sets NOMBREARTICLESCGI
        /// </summary>
        [DataMember(Name = "NOMBREARTICLESCGI", EmitDefaultValue = false)]
        public int? NOMBREARTICLESCGI { get; set; }

        /// <summary>
        /// Gets or Sets NOMBREASSOCIESPLUSVALUE
        /// </summary>
        [DataMember(Name = "NOMBREASSOCIESPLUSVALUE", EmitDefaultValue = false)]
        public int? NOMBREASSOCIESPLUSVALUE { get; set; }

        /// <summary>
        /// Gets or Sets NOMBRECORRECTIONPRIXACQ
        /// </summary>
        [DataMember(Name = "NOMBRECORRECTIONPRIXACQ", EmitDefaultValue = false)]
        public int? NOMBRECORRECTIONPRIXACQ { get; set; }

        /// <summary>
        /// Gets or Sets CODETYPEPERSONNEPHYSIQUE
        /// </summary>
        [DataMember(Name = "CODETYPEPERSONNEPHYSIQUE", EmitDefaultValue = false)]
        public int? CODETYPEPERSONNEPHYSIQUE { get; set; }

        /// <summary>
        /// Gets or Sets CODETYPEPERSONNEMORALE
        /// </summary>
        [DataMember(Name = "CODETYPEPERSONNEMORALE", EmitDefaultValue = false)]
        public int? CODETYPEPERSONNEMORALE { get; set; }

        /// <summary>
        /// Gets or Sets TAUXFRAIXACQUISITION22
        /// </summary>
        [DataMember(Name = "TAUXFRAIXACQUISITION22", EmitDefaultValue = false)]
        public decimal? TAUXFRAIXACQUISITION22 { get; set; }

        /// <summary>
        /// Gets or Sets TAUXDEPENSEDECONSTRUCTION23
        /// </summary>
        [DataMember(Name = "TAUXDEPENSEDECONSTRUCTION23", EmitDefaultValue = false)]
        public decimal? TAUXDEPENSEDECONSTRUCTION23 { get; set; }

        /// <summary>
        /// Gets or Sets TAUXIMPOSITIONPERSONNEPHYSIQUE61
        /// </summary>
        [DataMember(Name = "TAUXIMPOSITIONPERSONNEPHYSIQUE61", EmitDefaultValue = false)]
        public decimal? TAUXIMPOSITIONPERSONNEPHYSIQUE61 { get; set; }

        /// <summary>
        /// Gets or Sets TAUXIMPOSITIONPERSONNEMORALEHORSEEE62
        /// </summary>
        [DataMember(Name = "TAUXIMPOSITIONPERSONNEMORALEHORSEEE62", EmitDefaultValue = false)]
        public decimal? TAUXIMPOSITIONPERSONNEMORALEHORSEEE62 { get; set; }

        /// <summary>
        /// Gets or Sets NATURE_TYPE_BATI
        /// </summary>
        [DataMember(Name = "NATURE_TYPE_BATI", EmitDefaultValue = false)]
        public string NATURE_TYPE_BATI { get; set; }

        /// <summary>
        /// Gets or Sets TAUXCSG110
        /// </summary>
        [DataMember(Name = "TAUXCSG110", EmitDefaultValue = false)]
        public decimal? TAUXCSG110 { get; set; }

        /// <summary>
        /// Gets or Sets ValeurSelectionneeTauxCSG
        /// </summary>
        [DataMember(Name = "valeurSelectionneeTauxCSG", EmitDefaultValue = false)]
        public decimal? ValeurSelectionneeTauxCSG { get; set; }

        /// <summary>
        /// Gets or Sets TAUXCRDS111
        /// </summary>
        [DataMember(Name = "TAUXCRDS111", EmitDefaultValue = false)]
        public decimal? TAUXCRDS111 { get; set; }

        /// <summary>
        /// Gets or Sets TAUXPRELEVEMENTSOCIAL112
        /// </summary>
        [DataMember(Name = "TAUXPRELEVEMENTSOCIAL112", EmitDefaultValue = false)]
        public decimal? TAUXPRELEVEMENTSOCIAL112 { get; set; }

        /// <summary>
        /// Gets or Sets TAUXPRELEVEMENTSOCIAL112V2019
        /// </summary>
        [DataMember(Name = "TAUXPRELEVEMENTSOCIAL112_v2019", EmitDefaultValue = false)]
        public decimal? TAUXPRELEVEMENTSOCIAL112V2019 { get; set; }

        /// <summary>
        /// Gets or Sets TAUXCONTRIBUTIONADDITIONNELLE113
        /// </summary>
        [DataMember(Name = "TAUXCONTRIBUTIONADDITIONNELLE113", EmitDefaultValue = false)]
        public decimal? TAUXCONTRIBUTIONADDITIONNELLE113 { get; set; }

        /// <summary>
        /// Gets or Sets TAUXPRELEVEMENTSOLIDARITE114
        /// </summary>
        [DataMember(Name = "TAUXPRELEVEMENTSOLIDARITE114", EmitDefaultValue = false)]
        public decimal? TAUXPRELEVEMENTSOLIDARITE114 { get; set; }

        /// <summary>
        /// Gets or Sets TAUXFRAISACQUISITION22B
        /// </summary>
        [DataMember(Name = "TAUXFRAISACQUISITION22B", EmitDefaultValue = false)]
        public decimal? TAUXFRAISACQUISITION22B { get; set; }

        /// <summary>
        /// Gets or Sets TAUXDEPENSESCENSTRUCTION23
        /// </summary>
        [DataMember(Name = "TAUXDEPENSESCENSTRUCTION23", EmitDefaultValue = false)]
        public decimal? TAUXDEPENSESCENSTRUCTION23 { get; set; }

        /// <summary>
        /// Gets or Sets TAUXABATTEMENTEX45
        /// </summary>
        [DataMember(Name = "TAUXABATTEMENTEX45", EmitDefaultValue = false)]
        public decimal? TAUXABATTEMENTEX45 { get; set; }

        /// <summary>
        /// Gets or Sets TAUXMONTANT04
        /// </summary>
        [DataMember(Name = "TAUXMONTANT04", EmitDefaultValue = false)]
        public decimal? TAUXMONTANT04 { get; set; }

        /// <summary>
        /// Gets or Sets TAUXREDUCTION0303
        /// </summary>
        [DataMember(Name = "TAUXREDUCTION0303", EmitDefaultValue = false)]
        public decimal? TAUXREDUCTION0303 { get; set; }

        /// <summary>
        /// Gets or Sets TAUXTAXE051
        /// </summary>
        [DataMember(Name = "TAUXTAXE051", EmitDefaultValue = false)]
        public decimal? TAUXTAXE051 { get; set; }

        /// <summary>
        /// Gets or Sets TAUXTAXE053
        /// </summary>
        [DataMember(Name = "TAUXTAXE053", EmitDefaultValue = false)]
        public decimal? TAUXTAXE053 { get; set; }

        /// <summary>
        /// Gets or Sets ListeDesTauxImpositionPersonneMorale62
        /// </summary>
        [DataMember(Name = "listeDesTauxImpositionPersonneMorale62", EmitDefaultValue = false)]
        public Dictionary<string, string> ListeDesTauxImpositionPersonneMorale62 { get; set; }

        /// <summary>
        /// Gets or Sets TypesPV
        /// </summary>
        [DataMember(Name = "typesPV", EmitDefaultValue = false)]
        public Dictionary<string, string> TypesPV { get; set; }

        /// <summary>
        /// Gets or Sets Taux
        /// </summary>
        [DataMember(Name = "taux", EmitDefaultValue = false)]
        public Dictionary<string, decimal?> Taux { get; set; }

        /// <summary>
        /// Gets or Sets CodeClientCedant
        /// </summary>
        [DataMember(Name = "codeClientCedant", EmitDefaultValue = false)]
        public JsonDonneePaireOfStringAndInteger CodeClientCedant { get; set; }

        /// <summary>
        /// Gets or Sets CodeClientCedantConjoint
        /// </summary>
        [DataMember(Name = "codeClientCedantConjoint", EmitDefaultValue = false)]
        public JsonDonneePaireOfStringAndInteger CodeClientCedantConjoint { get; set; }

        /// <summary>
        /// Gets or Sets CodeClientCedantPartenaire
        /// </summary>
        [DataMember(Name = "codeClientCedantPartenaire", EmitDefaultValue = false)]
        public JsonDonneePaireOfStringAndInteger CodeClientCedantPartenaire { get; set; }

        /// <summary>
        /// Gets or Sets NomCedant
        /// </summary>
        [DataMember(Name = "nomCedant", EmitDefaultValue = false)]
        public string NomCedant { get; set; }

        /// <summary>
        /// Gets or Sets AdresseCedant
        /// </summary>
        [DataMember(Name = "adresseCedant", EmitDefaultValue = false)]
        public string AdresseCedant { get; set; }

        /// <summary>
        /// Gets or Sets NumSirenCedant
        /// </summary>
        [DataMember(Name = "numSirenCedant", EmitDefaultValue = false)]
        public string NumSirenCedant { get; set; }

        /// <summary>
        /// Gets or Sets DateNaissanceCedant
        /// </summary>
        [DataMember(Name = "dateNaissanceCedant", EmitDefaultValue = false)]
        public string DateNaissanceCedant { get; set; }

        /// <summary>
        /// Gets or Sets AdresseCourrielCedant
        /// </summary>
        [DataMember(Name = "adresseCourrielCedant", EmitDefaultValue = false)]
        public string AdresseCourrielCedant { get; set; }

        /// <summary>
        /// Gets or Sets CodeApeCedant
        /// </summary>
        [DataMember(Name = "codeApeCedant", EmitDefaultValue = false)]
        public string CodeApeCedant { get; set; }

        /// <summary>
        /// Gets or Sets PaysCedant
        /// </summary>
        [DataMember(Name = "paysCedant", EmitDefaultValue = false)]
        public string PaysCedant { get; set; }

        /// <summary>
        /// Gets or Sets CodePaysCedant
        /// </summary>
        [DataMember(Name = "codePaysCedant", EmitDefaultValue = false)]
        public string CodePaysCedant { get; set; }

        /// <summary>
        /// Gets or Sets LocaliteCedant
        /// </summary>
        [DataMember(Name = "localiteCedant", EmitDefaultValue = false)]
        public string LocaliteCedant { get; set; }

        /// <summary>
        /// Gets or Sets ResidentEnFranceCedant
        /// </summary>
        [DataMember(Name = "residentEnFranceCedant", EmitDefaultValue = false)]
        public string ResidentEnFranceCedant { get; set; }

        /// <summary>
        /// Gets or Sets CedantPersonnePhysique
        /// </summary>
        [DataMember(Name = "cedantPersonnePhysique", EmitDefaultValue = false)]
        public bool? CedantPersonnePhysique { get; set; }

        /// <summary>
        /// Gets or Sets CedantMrEtMadame
        /// </summary>
        [DataMember(Name = "cedantMrEtMadame", EmitDefaultValue = false)]
        public bool? CedantMrEtMadame { get; set; }

        /// <summary>
        /// Gets or Sets ExonerationNoniesG
        /// </summary>
        [DataMember(Name = "exonerationNoniesG", EmitDefaultValue = false)]
        public bool? ExonerationNoniesG { get; set; }

        /// <summary>
        /// Gets or Sets CodeImmeubleBienCede
        /// </summary>
        [DataMember(Name = "codeImmeubleBienCede", EmitDefaultValue = false)]
        public JsonDonneePaireOfStringAndInteger CodeImmeubleBienCede { get; set; }
    }
}

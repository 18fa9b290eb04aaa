/*
 * Holds a flat record of text fields and typed sub-values (by their names: identity, birth,
 * address, marriage, civil-union, death and contact data) and moves it between objects and text.
 * Values come in through the all-optional constructor or the public setters. They go out through
 * ToString for a readable dump, and through ToJson, where the DataMember attributes give each
 * property its camelCase JSON name and drop unset members. Equals and GetHashCode read the same
 * properties in the same order, so instances with equal values compare equal and hash alike.
 * Validate reports nothing, so dates, postcodes, counts and codes stay unchecked plain text.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Because the class carries DataContract, Json.NET and DataContractSerializer serialize only
    /// members marked DataMember, under the Name given there. A property added without that
    /// attribute is silently absent from ToJson output and from deserialized input. IEquatable lets
    /// generic collections call the typed Equals without a cast, and IValidatableObject plugs the
    /// class into System.ComponentModel.DataAnnotations validation. All setters are public, so an
    /// instance used as a dictionary key or set member must not be changed while stored, or its
    /// hash bucket goes stale.
    /// </summary>
    [DataContract]
    public class JsonSousDossierIntervenantPhysiqueDetail : IEquatable<JsonSousDossierIntervenantPhysiqueDetail>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonSousDossierIntervenantPhysiqueDetail" /> class.
        /// </summary>
        /// <param name="titre">titre.</param>
        /// <param name="libelleTitre">libelleTitre.</param>
        /// <param name="nomPatronymique">nomPatronymique.</param>
        /// <param name="premierPrenom">premierPrenom.</param>
        /// <param name="autresPrenoms">autresPrenoms.</param>
        /// <param name="nomPrenoms">nomPrenoms.</param>
        /// <param name="dateNaissance">dateNaissance.</param>
        /// <param name="cpNaissance">cpNaissance.</param>
        /// <param name="codeInseeNaissance">codeInseeNaissance.</param>
        /// <param name="villeNaissance">villeNaissance.</param>
        /// <param name="paysNaissance">paysNaissance.</param>
        /// <param name="nationaliteFrancaise">nationaliteFrancaise.</param>
        /// <param name="nationalite">nationalite.</param>
        /// <param name="capacite">capacite.</param>
        /// <param name="etatCivil">etatCivil.</param>
        /// <param name="decede">decede.</param>
        /// <param name="dateDeces">dateDeces.</param>
        /// <param name="cpDeces">cpDeces.</param>
        /// <param name="villeDeces">villeDeces.</param>
        /// <param name="mandatProtection">mandatProtection.</param>
        /// <param name="residentEnFrance">residentEnFrance.</param>
        /// <param name="adresse1">adresse1.</param>
        /// <param name="adresse2">adresse2.</param>
        /// <param name="numeroVoie">numeroVoie.</param>
        /// <param name="extensionNumVoie">extensionNumVoie.</param>
        /// <param name="typeVoie">typeVoie.</param>
        /// <param name="nomVoie">nomVoie.</param>
        /// <param name="complementAdresse">complementAdresse.</param>
        /// <param name="cpAdresse">cpAdresse.</param>
        /// <param name="codeInseeAdresse">codeInseeAdresse.</param>
        /// <param name="villeAdresse">villeAdresse.</param>
        /// <param name="codeDepartementAdresse">codeDepartementAdresse.</param>
        /// <param name="departementAdresse">departementAdresse.</param>
        /// <param name="paysAdresse">paysAdresse.</param>
        /// <param name="adresseCourrier1">adresseCourrier1.</param>
        /// <param name="adresseCourrier2">adresseCourrier2.</param>
        /// <param name="adresseCourrier3">adresseCourrier3.</param>
        /// <param name="adresseCourrier4">adresseCourrier4.</param>
        /// <param name="adresseCourrier5">adresseCourrier5.</param>
        /// <param name="adresseCourrier6">adresseCourrier6.</param>
        /// <param name="adresseCompactee">adresseCompactee.</param>
        /// <param name="profession">profession.</param>
        /// <param name="nombreEnfants">nombreEnfants.</param>
        /// <param name="centreImpotsLibelleId">centreImpotsLibelleId.</param>
        /// <param name="dateMariage">dateMariage.</param>
        /// <param name="cpMariage">cpMariage.</param>
        /// <param name="villeMariage">villeMariage.</param>
        /// <param name="paysMariage">paysMariage.</param>
        /// <param name="contratDeMariage">contratDeMariage.</param>
        /// <param name="notaireContratMariage">notaireContratMariage.</param>
        /// <param name="cpNotaireContratMariage">cpNotaireContratMariage.</param>
        /// <param name="villeNotaireContratMariage">villeNotaireContratMariage.</param>
        /// <param name="dateContratMariage">dateContratMariage.</param>
        /// <param name="regimeMatrimonialPrecedent">regimeMatrimonialPrecedent.</param>
        /// <param name="regimeMatrimonialActuel">regimeMatrimonialActuel.</param>
        /// <param name="separeDeCorps">separeDeCorps.</param>
        /// <param name="dateJugementDivorce">dateJugementDivorce.</param>
        /// <param name="tribunalDivorce">tribunalDivorce.</param>
        /// <param name="situationComplementaire">situationComplementaire.</param>
        /// <param name="informationDivorce">informationDivorce.</param>
        /// <param name="codeSituationMatrimonialeFIDJI">codeSituationMatrimonialeFIDJI.</param>
        /// <param name="datePacs">datePacs.</param>
        /// <param name="greffeTribunalPacs">greffeTribunalPacs.</param>
        /// <param name="adresseGreffePacs">adresseGreffePacs.</param>
        /// <param name="lieuDitBPGreffePacs">lieuDitBPGreffePacs.</param>
        /// <param name="cpGreffePacs">cpGreffePacs.</param>
        /// <param name="villeGreffePacs">villeGreffePacs.</param>
        /// <param name="dateNaissanceDS">dateNaissanceDS.</param>
        /// <param name="dateMariageDS">dateMariageDS.</param>
        /// <param name="dateContratMariageDS">dateContratMariageDS.</param>
        /// <param name="datePacsDS">datePacsDS.</param>
        /// <param name="dateDecesDS">dateDecesDS.</param>
        /// <param name="codeLienParente">codeLienParente.</param>
        /// <param name="numeroTelFixe">numeroTelFixe.</param>
        /// <param name="numeroPortable">numeroPortable.</param>
        /// <param name="numeroFax">numeroFax.</param>
        /// <param name="mail">mail.</param>
        /// <param name="numeroComptable">numeroComptable.</param>
        /// <param name="divorcePrononcePar">divorcePrononcePar.</param>
        /// <param name="avecHistoriqueMatrimoniale">avecHistoriqueMatrimoniale.</param>
        /// <param name="historiqueMatrimoniale">historiqueMatrimoniale.</param>
        /// <param name="codeInterventionActe">codeInterventionActe.</param>
        /// <param name="denominationUsageBible">denominationUsageBible.</param>
        /// <param name="situationMatrimoniale">situationMatrimoniale.</param>
        /// <param name="nomNotairePacs">nomNotairePacs.</param>
        /// <param name="villeNotairePacs">villeNotairePacs.</param>
        /// <param name="variablePacs">variablePacs.</param>
        /// <param name="contratRegimeLaHaye">contratRegimeLaHaye.</param>
        /// <param name="paysDeces">paysDeces.</param>
        /// <param name="uniqueNoce">uniqueNoce.</param>
        /// <param name="centreImpot">centreImpot.</param>
        /// <param name="typeDeNoces">typeDeNoces.</param>
        /// <param name="compositionGlobale">compositionGlobale.</param>
        public JsonSousDossierIntervenantPhysiqueDetail(JsonTitre titre = default(JsonTitre), string libelleTitre = default(string), string nomPatronymique = default(string), string premierPrenom = default(string), string autresPrenoms = default(string), string nomPrenoms = default(string), string dateNaissance = default(string), string cpNaissance = default(string), string codeInseeNaissance = default(string), string villeNaissance = default(string), string paysNaissance = default(string), JsonOuiNon nationaliteFrancaise = default(JsonOuiNon), string nationalite = default(string), JsonCapacite capacite = default(JsonCapacite), JsonEtatCivil etatCivil = default(JsonEtatCivil), JsonOuiNon decede = default(JsonOuiNon), string dateDeces = default(string), string cpDeces = default(string), string villeDeces = default(string), JsonMandatProtection mandatProtection = default(JsonMandatProtection), JsonOuiNon residentEnFrance = default(JsonOuiNon), string adresse1 = default(string), string adresse2 = default(string), string numeroVoie = default(string), string extensionNumVoie = default(string), string typeVoie = default(string), string nomVoie = default(string), string complementAdresse = default(string), string cpAdresse = default(string), string codeInseeAdresse = default(string), string villeAdresse = default(string), string codeDepartementAdresse = default(string), string departementAdresse = default(string), string paysAdresse = default(string), string adresseCourrier1 = default(string), string adresseCourrier2 = default(string), string adresseCourrier3 = default(string), string adresseCourrier4 = default(string), string adresseCourrier5 = default(string), string adresseCourrier6 = default(string), string adresseCompactee = default(string), string profession = default(string), string nombreEnfants = default(string), string centreImpotsLibelleId = default(string), string dateMariage = default(string), string cpMariage = default(string), string villeMariage = default(string), string paysMariage = default(string), JsonOuiNon contratDeMariage = default(JsonOuiNon), string notaireContratMariage = default(string), string cpNotaireContratMariage = default(string), string villeNotaireContratMariage = default(string), string dateContratMariage = default(string), JsonRegimeType regimeMatrimonialPrecedent = default(JsonRegimeType), JsonRegimeType regimeMatrimonialActuel = default(JsonRegimeType), JsonOuiNon01 separeDeCorps = default(JsonOuiNon01), string dateJugementDivorce = default(string), string tribunalDivorce = default(string), JsonSituationComplementaire situationComplementaire = default(JsonSituationComplementaire), JsonInfosDivorce informationDivorce = default(JsonInfosDivorce), string codeSituationMatrimonialeFIDJI = default(string), string datePacs = default(string), string greffeTribunalPacs = default(string), string adresseGreffePacs = default(string), string lieuDitBPGreffePacs = default(string), string cpGreffePacs = default(string), string villeGreffePacs = default(string), string dateNaissanceDS = default(string), string dateMariageDS = default(string), string dateContratMariageDS = default(string), string datePacsDS = default(string), string dateDecesDS = default(string), string codeLienParente = default(string), string numeroTelFixe = default(string), string numeroPortable = default(string), string numeroFax = default(string), string mail = default(string), string numeroComptable = default(string), JsonDivorcePrononcePar divorcePrononcePar = default(JsonDivorcePrononcePar), JsonOuiNon avecHistoriqueMatrimoniale = default(JsonOuiNon), string historiqueMatrimoniale = default(string), JsonCodeInterventionActe codeInterventionActe = default(JsonCodeInterventionActe), string denominationUsageBible = default(string), string situationMatrimoniale = default(string), string nomNotairePacs = default(string), string villeNotairePacs = default(string), string variablePacs = default(string), JsonOuiNon contratRegimeLaHaye = default(JsonOuiNon), string paysDeces = default(string), JsonOuiNon uniqueNoce = default(JsonOuiNon), string centreImpot = default(string), JsonCodeTypeDeNoces typeDeNoces = default(JsonCodeTypeDeNoces), string compositionGlobale = default(string))
        {
            // Arguments are copied straight into the auto-properties, with no trimming, null test
            // or format test. An omitted argument therefore leaves its property at null, or at the
            // default of its type, and EmitDefaultValue=false then keeps it out of the JSON. Since
            // every parameter is optional, callers usually pass named arguments. Inserting a new
            // parameter anywhere but at the end would shift positional calls onto the wrong
            // property whenever the neighbouring types match.
            Titre = titre;
            // LibelleTitre is kept apart from Titre, and neither is filled from the other here. A
            // caller that wants both in the output must pass both.
            LibelleTitre = libelleTitre;
            // NomPatronymique, PremierPrenom and AutresPrenoms are three free-text values with no
            // length or character rule applied by this class.
            NomPatronymique = nomPatronymique;
            PremierPrenom = premierPrenom;
            AutresPrenoms = autresPrenoms;
            // NomPrenoms is stored as given and is not assembled from the separate name parts.
            // Changing PremierPrenom later leaves NomPrenoms untouched, so code that edits one
            // must update the other itself.
            NomPrenoms = nomPrenoms;
            // Dates are plain strings, never parsed. "1980-05-12" and "12/05/1980" are both
            // accepted, print differently and compare unequal in Equals, so callers must agree on
            // one format.
            DateNaissance = dateNaissance;
            // Postcodes stay strings, so a leading zero survives. "01000" is stored and serialized
            // as written, where an integer field would have turned it into 1000.
            CpNaissance = cpNaissance;
            // The INSEE code is held next to the birth postcode and town, with no check that the
            // three agree.
            CodeInseeNaissance = codeInseeNaissance;
            VilleNaissance = villeNaissance;
            // PaysNaissance is free text; nothing here maps it to a code list.
            PaysNaissance = paysNaissance;
            // NationaliteFrancaise is a typed value while Nationalite is free text. The class does
            // not reconcile them, so a combination that contradicts itself is stored and
            // serialized unchanged.
            NationaliteFrancaise = nationaliteFrancaise;
            Nationalite = nationalite;
            // Capacite, EtatCivil and MandatProtection use their own types. ToString prints them
            // through those types' ToString, and Equals and GetHashCode defer to those types'
            // Equals and GetHashCode.
            Capacite = capacite;
            EtatCivil = etatCivil;
            // Decede is not tied to the death fields that follow. A death date, postcode, town or
            // country is stored whatever Decede holds, and the reverse is true as well.
            Decede = decede;
            // DateDeces is a string like the other dates, so an empty string "" is a set value: it
            // is serialized and compared as text, unlike null, which is omitted.
            DateDeces = dateDeces;
            CpDeces = cpDeces;
            VilleDeces = villeDeces;
            MandatProtection = mandatProtection;
            // ResidentEnFrance is independent of PaysAdresse; the class never derives one from the
            // other.
            ResidentEnFrance = residentEnFrance;
            // The free address lines Adresse1 and Adresse2 sit beside the split street fields
            // (number, extension, type, name). Nothing here builds either form from the other, so
            // both must be kept in step by callers.
            Adresse1 = adresse1;
            Adresse2 = adresse2;
            // NumeroVoie is text, so "12" and "012" are different values for Equals and
            // GetHashCode, and "12 bis" can be stored whole even though ExtensionNumVoie exists.
            NumeroVoie = numeroVoie;
            ExtensionNumVoie = extensionNumVoie;
            TypeVoie = typeVoie;
            NomVoie = nomVoie;
            ComplementAdresse = complementAdresse;
            // CpAdresse and CodeInseeAdresse are separate codes stored as given, with no lookup or
            // cross-check against VilleAdresse.
            CpAdresse = cpAdresse;
            CodeInseeAdresse = codeInseeAdresse;
            VilleAdresse = villeAdresse;
            // CodeDepartementAdresse and DepartementAdresse are both kept as given, and neither is
            // computed from CpAdresse.
            CodeDepartementAdresse = codeDepartementAdresse;
            DepartementAdresse = departementAdresse;
            PaysAdresse = paysAdresse;
            // AdresseCourrier1 to AdresseCourrier6 are fixed slots rather than a list. Unused
            // slots stay null: they are dropped from JSON, and ToString shows them with an empty
            // value, so a four-line address simply leaves slots 5 and 6 unset.
            AdresseCourrier1 = adresseCourrier1;
            AdresseCourrier2 = adresseCourrier2;
            AdresseCourrier3 = adresseCourrier3;
            AdresseCourrier4 = adresseCourrier4;
            AdresseCourrier5 = adresseCourrier5;
            AdresseCourrier6 = adresseCourrier6;
            // AdresseCompactee is stored independently of the courrier lines and street fields.
            // Editing those does not refresh it.
            AdresseCompactee = adresseCompactee;
            Profession = profession;
            // NombreEnfants is a string with no numeric or range test. "2", "02" and "deux" are
            // all accepted and compare unequal to one another.
            NombreEnfants = nombreEnfants;
            // CentreImpotsLibelleId and CentreImpot, further down, are two separate properties
            // that this class never links.
            CentreImpotsLibelleId = centreImpotsLibelleId;
            // The marriage date, place and country are independent strings, so partial data such
            // as a date without a town is accepted.
            DateMariage = dateMariage;
            CpMariage = cpMariage;
            VilleMariage = villeMariage;
            PaysMariage = paysMariage;
            // ContratDeMariage does not gate the notary fields that follow. Notary name, postcode,
            // town and contract date are stored whatever the flag holds.
            ContratDeMariage = contratDeMariage;
            NotaireContratMariage = notaireContratMariage;
            CpNotaireContratMariage = cpNotaireContratMariage;
            VilleNotaireContratMariage = villeNotaireContratMariage;
            // DateContratMariage, like DateMariage, is unparsed text, so no order between the two
            // dates is enforced.
            DateContratMariage = dateContratMariage;
            // RegimeMatrimonialPrecedent and RegimeMatrimonialActuel share the type
            // JsonRegimeType. Swapping the two positional arguments still compiles, which is one
            // reason named arguments are the safer way to call this constructor.
            RegimeMatrimonialPrecedent = regimeMatrimonialPrecedent;
            RegimeMatrimonialActuel = regimeMatrimonialActuel;
            // SepareDeCorps is typed JsonOuiNon01, not JsonOuiNon like Decede, ContratDeMariage
            // and the other flags. Values cannot be copied between these properties as if they
            // were one type.
            SepareDeCorps = separeDeCorps;
            // The divorce judgment date and court are free text, stored even when
            // InformationDivorce or DivorcePrononcePar is unset.
            DateJugementDivorce = dateJugementDivorce;
            TribunalDivorce = tribunalDivorce;
            // SituationComplementaire and InformationDivorce are values of their own types,
            // compared and hashed through those types' own Equals and GetHashCode.
            SituationComplementaire = situationComplementaire;
            InformationDivorce = informationDivorce;
            // CodeSituationMatrimonialeFIDJI is held apart from SituationMatrimoniale, set below.
            // The class keeps no mapping between the code and the text.
            CodeSituationMatrimonialeFIDJI = codeSituationMatrimonialeFIDJI;
            // The PACS group (date, registry, its address parts, notary name and town,
            // VariablePacs) is a set of independent strings, none of which is required or
            // validated here.
            DatePacs = datePacs;
            GreffeTribunalPacs = greffeTribunalPacs;
            AdresseGreffePacs = adresseGreffePacs;
            // LieuDitBPGreffePacs is a separate slot from AdresseGreffePacs; neither is merged
            // into the other.
            LieuDitBPGreffePacs = lieuDitBPGreffePacs;
            CpGreffePacs = cpGreffePacs;
            VilleGreffePacs = villeGreffePacs;
            // The DS-suffixed dates are stored next to the plain dates, and neither form is
            // derived from the other. Setting DateNaissance leaves DateNaissanceDS as it was, so
            // callers must fill both when both are expected in the output.
            DateNaissanceDS = dateNaissanceDS;
            DateMariageDS = dateMariageDS;
            DateContratMariageDS = dateContratMariageDS;
            DatePacsDS = datePacsDS;
            // DateDecesDS, like DateDeces, is kept whatever Decede holds.
            DateDecesDS = dateDecesDS;
            // CodeLienParente is a plain string code, kept as given.
            CodeLienParente = codeLienParente;
            CodeLienParente = codeLienParente;
            // Phone and fax numbers are strings, so spaces, dots or a leading "+" are kept and
            // count in Equals: "0102030405" and "01 02 03 04 05" compare unequal.
            NumeroTelFixe = numeroTelFixe;
            NumeroPortable = numeroPortable;
            NumeroFax = numeroFax;
            // Mail is stored without any address-format test.
            Mail = mail;
            // NumeroComptable is text, so any leading zeros are preserved.
            NumeroComptable = numeroComptable;
            // DivorcePrononcePar is a typed value independent of the divorce date and court above.
            DivorcePrononcePar = divorcePrononcePar;
            // AvecHistoriqueMatrimoniale does not control HistoriqueMatrimoniale. The text is
            // stored and serialized whatever the flag holds.
            AvecHistoriqueMatrimoniale = avecHistoriqueMatrimoniale;
            HistoriqueMatrimoniale = historiqueMatrimoniale;
            // CodeInterventionActe is typed and, like the other typed members, compared and hashed
            // through its own type's methods.
            CodeInterventionActe = codeInterventionActe;
            // DenominationUsageBible is one more free-text value, kept separate from the name
            // fields above.
            DenominationUsageBible = denominationUsageBible;
            SituationMatrimoniale = situationMatrimoniale;
            NomNotairePacs = nomNotairePacs;
            VilleNotairePacs = villeNotairePacs;
            VariablePacs = variablePacs;
            // ContratRegimeLaHaye is a flag independent of the two regime properties.
            ContratRegimeLaHaye = contratRegimeLaHaye;
            // PaysDeces sits apart from the other death fields in the parameter order, but the
            // assignments behave alike.
            PaysDeces = paysDeces;
            // UniqueNoce and TypeDeNoces are set independently, and no consistency between them is
            // checked.
            UniqueNoce = uniqueNoce;
            CentreImpot = centreImpot;
            TypeDeNoces = typeDeNoces;
            // CompositionGlobale is the last parameter. New optional parameters appended after it
            // leave existing positional calls unchanged.
            CompositionGlobale = compositionGlobale;
        }
        
        /// <summary>
        /// Gets or Sets Titre
        /// </summary>
        [DataMember(Name="titre", EmitDefaultValue=false)]
        public JsonTitre Titre { get; set; }

        /// <summary>
        /// Gets or Sets LibelleTitre
        /// </summary>
        [DataMember(Name="libelleTitre", EmitDefaultValue=false)]
        public string LibelleTitre { get; set; }

        /// <summary>
        /// Gets or Sets NomPatronymique
        /// </summary>
        [DataMember(Name="nomPatronymique", EmitDefaultValue=false)]
        public string NomPatronymique { get; set; }

        /// <summary>
        /// Gets or Sets PremierPrenom
        /// </summary>
        [DataMember(Name="premierPrenom", EmitDefaultValue=false)]
        public string PremierPrenom { get; set; }

        /// <summary>
        /// Gets or Sets AutresPrenoms
        /// </summary>
        [DataMember(Name="autresPrenoms", EmitDefaultValue=false)]
        public string AutresPrenoms { get; set; }

        /// <summary>
        /// Gets or Sets NomPrenoms
        /// </summary>
        [DataMember(Name="nomPrenoms", EmitDefaultValue=false)]
        public string NomPrenoms { get; set; }

        /// <summary>
        /// Gets or Sets DateNaissance
        /// </summary>
        [DataMember(Name="dateNaissance", EmitDefaultValue=false)]
        public string DateNaissance { get; set; }

        /// <summary>
        /// Gets or Sets CpNaissance
        /// </summary>
        [DataMember(Name="cpNaissance", EmitDefaultValue=false)]
        public string CpNaissance { get; set; }

        /// <summary>
        /// Gets or Sets CodeInseeNaissance
        /// </summary>
        [DataMember(Name="codeInseeNaissance", EmitDefaultValue=false)]
        public string CodeInseeNaissance { get; set; }

        /// <summary>
        /// Gets or Sets VilleNaissance
        /// </summary>
        [DataMember(Name="villeNaissance", EmitDefaultValue=false)]
        public string VilleNaissance { get; set; }

        /// <summary>
        /// Gets or Sets PaysNaissance
        /// </summary>
        [DataMember(Name="paysNaissance", EmitDefaultValue=false)]
        public string PaysNaissance { get; set; }

        /// <summary>
        /// Gets or Sets NationaliteFrancaise
        /// </summary>
        [DataMember(Name="nationaliteFrancaise", EmitDefaultValue=false)]
        public JsonOuiNon NationaliteFrancaise { get; set; }

        /// <summary>
        /// Gets or Sets Nationalite
        /// </summary>
        [DataMember(Name="nationalite", EmitDefaultValue=false)]
        public string Nationalite { get; set; }

        /// <summary>
        /// Gets or Sets Capacite
        /// </summary>
        [DataMember(Name="capacite", EmitDefaultValue=false)]
        public JsonCapacite Capacite { get; set; }

        /// <summary>
        /// Gets or Sets EtatCivil
        /// </summary>
        [DataMember(Name="etatCivil", EmitDefaultValue=false)]
        public JsonEtatCivil EtatCivil { get; set; }

        /// <summary>
        /// Gets or Sets Decede
        /// </summary>
        [DataMember(Name="decede", EmitDefaultValue=false)]
        public JsonOuiNon Decede { get; set; }

        /// <summary>
        /// Gets or Sets DateDeces
        /// </summary>
        [DataMember(Name="dateDeces", EmitDefaultValue=false)]
        public string DateDeces { get; set; }

        /// <summary>
        /// Gets or Sets CpDeces
        /// </summary>
        [DataMember(Name="cpDeces", EmitDefaultValue=false)]
        public string CpDeces { get; set; }

        /// <summary>
        /// Gets or Sets VilleDeces
        /// </summary>
        [DataMember(Name="villeDeces", EmitDefaultValue=false)]
        public string VilleDeces { get; set; }

        /// <summary>
        /// Gets or Sets MandatProtection
        /// </summary>
        [DataMember(Name="mandatProtection", EmitDefaultValue=false)]
        public JsonMandatProtection MandatProtection { get; set; }

        /// <summary>
        /// Gets or Sets ResidentEnFrance
        /// </summary>
        [DataMember(Name="residentEnFrance", EmitDefaultValue=false)]
        public JsonOuiNon ResidentEnFrance { get; set; }

        /// <summary>
        /// Gets or Sets Adresse1
        /// </summary>
        [DataMember(Name="adresse1", EmitDefaultValue=false)]
        public string Adresse1 { get; set; }

        /// <summary>
        /// Gets or Sets Adresse2
        /// </summary>
        [DataMember(Name="adresse2", EmitDefaultValue=false)]
        public string Adresse2 { get; set; }

        /// <summary>
        /// Gets or Sets NumeroVoie
        /// </summary>
        [DataMember(Name="numeroVoie", EmitDefaultValue=false)]
        public string NumeroVoie { get; set; }

        /// <summary>
        /// Gets or Sets ExtensionNumVoie
        /// </summary>
        [DataMember(Name="extensionNumVoie", EmitDefaultValue=false)]
        public string ExtensionNumVoie { get; set; }

        /// <summary>
        /// Gets or Sets TypeVoie
        /// </summary>
        [DataMember(Name="typeVoie", EmitDefaultValue=false)]
        public string TypeVoie { get; set; }

        /// <summary>
        /// Gets or Sets NomVoie
        /// </summary>
        [DataMember(Name="nomVoie", EmitDefaultValue=false)]
        public string NomVoie { get; set; }

        /// <summary>
        /// Gets or Sets ComplementAdresse
        /// </summary>
        [DataMember(Name="complementAdresse", EmitDefaultValue=false)]
        public string ComplementAdresse { get; set; }

        /// <summary>
        /// Gets or Sets CpAdresse
        /// </summary>
        [DataMember(Name="cpAdresse", EmitDefaultValue=false)]
        public string CpAdresse { get; set; }

        /// <summary>
        /// Gets or Sets CodeInseeAdresse
        /// </summary>
        [DataMember(Name="codeInseeAdresse", EmitDefaultValue=false)]
        public string CodeInseeAdresse { get; set; }

        /// <summary>
        /// Gets or Sets VilleAdresse
        /// </summary>
        [DataMember(Name="villeAdresse", EmitDefaultValue=false)]
        public string VilleAdresse { get; set; }

        /// <summary>
        /// Gets or Sets CodeDepartementAdresse
        /// </summary>
        [DataMember(Name="codeDepartementAdresse", EmitDefaultValue=false)]
        public string CodeDepartementAdresse { get; set; }

        /// <summary>
        /// Gets or Sets DepartementAdresse
        /// </summary>
        [DataMember(Name="departementAdresse", EmitDefaultValue=false)]
        public string DepartementAdresse { get; set; }

        /// <summary>
        /// Gets or Sets PaysAdresse
        /// </summary>
        [DataMember(Name="paysAdresse", EmitDefaultValue=false)]
        public string PaysAdresse { get; set; }

        /// <summary>
        /// Gets or Sets AdresseCourrier1
        /// </summary>
        [DataMember(Name="adresseCourrier1", EmitDefaultValue=false)]
        public string AdresseCourrier1 { get; set; }

        /// <summary>
        /// Gets or Sets AdresseCourrier2
        /// </summary>
        [DataMember(Name="adresseCourrier2", EmitDefaultValue=false)]
        public string AdresseCourrier2 { get; set; }

        /// <summary>
        /// Gets or Sets AdresseCourrier3
        /// </summary>
        [DataMember(Name="adresseCourrier3", EmitDefaultValue=false)]
        public string AdresseCourrier3 { get; set; }

        /// <summary>
        /// Gets or Sets AdresseCourrier4
        /// </summary>
        [DataMember(Name="adresseCourrier4", EmitDefaultValue=false)]
        public string AdresseCourrier4 { get; set; }

        /// <summary>
        /// Gets or Sets AdresseCourrier5
        /// </summary>
        [DataMember(Name="adresseCourrier5", EmitDefaultValue=false)]
        public string AdresseCourrier5 { get; set; }

        /// <summary>
        /// Gets or Sets AdresseCourrier6
        /// </summary>
        [DataMember(Name="adresseCourrier6", EmitDefaultValue=false)]
        public string AdresseCourrier6 { get; set; }

        /// <summary>
        /// Gets or Sets AdresseCompactee
        /// </summary>
        [DataMember(Name="adresseCompactee", EmitDefaultValue=false)]
        public string AdresseCompactee { get; set; }

        /// <summary>
        /// Gets or Sets Profession
        /// </summary>
        [DataMember(Name="profession", EmitDefaultValue=false)]
        public string Profession { get; set; }

        /// <summary>
        /// Gets or Sets NombreEnfants
        /// </summary>
        [DataMember(Name="nombreEnfants", EmitDefaultValue=false)]
        public string NombreEnfants { get; set; }

        /// <summary>
        /// Gets or Sets CentreImpotsLibelleId
        /// </summary>
        [DataMember(Name="centreImpotsLibelleId", EmitDefaultValue=false)]
        public string CentreImpotsLibelleId { get; set; }

        /// <summary>
        /// Gets or Sets DateMariage
        /// </summary>
        [DataMember(Name="dateMariage", EmitDefaultValue=false)]
        public string DateMariage { get; set; }

        /// <summary>
        /// Gets or Sets CpMariage
        /// </summary>
        [DataMember(Name="cpMariage", EmitDefaultValue=false)]
        public string CpMariage { get; set; }

        /// <summary>
        /// Gets or Sets VilleMariage
        /// </summary>
        [DataMember(Name="villeMariage", EmitDefaultValue=false)]
        public string VilleMariage { get; set; }

        /// <summary>
        /// Gets or Sets PaysMariage
        /// </summary>
        [DataMember(Name="paysMariage", EmitDefaultValue=false)]
        public string PaysMariage { get; set; }

        /// <summary>
        /// Gets or Sets ContratDeMariage
        /// </summary>
        [DataMember(Name="contratDeMariage", EmitDefaultValue=false)]
        public JsonOuiNon ContratDeMariage { get; set; }

        /// <summary>
        /// Gets or Sets NotaireContratMariage
        /// </summary>
        [DataMember(Name="notaireContratMariage", EmitDefaultValue=false)]
        public string NotaireContratMariage { get; set; }

        /// <summary>
        /// Gets or Sets CpNotaireContratMariage
        /// </summary>
        [DataMember(Name="cpNotaireContratMariage", EmitDefaultValue=false)]
        public string CpNotaireContratMariage { get; set; }

        /// <summary>
        /// Gets or Sets VilleNotaireContratMariage
        /// </summary>
        [DataMember(Name="villeNotaireContratMariage", EmitDefaultValue=false)]
        public string VilleNotaireContratMariage { get; set; }

        /// <summary>
        /// Gets or Sets DateContratMariage
        /// </summary>
        [DataMember(Name="dateContratMariage", EmitDefaultValue=false)]
        public string DateContratMariage { get; set; }

        /// <summary>
        /// Gets or Sets RegimeMatrimonialPrecedent
        /// </summary>
        [DataMember(Name="regimeMatrimonialPrecedent", EmitDefaultValue=false)]
        public JsonRegimeType RegimeMatrimonialPrecedent { get; set; }

        /// <summary>
        /// Gets or Sets RegimeMatrimonialActuel
        /// </summary>
        [DataMember(Name="regimeMatrimonialActuel", EmitDefaultValue=false)]
        public JsonRegimeType RegimeMatrimonialActuel { get; set; }

        /// <summary>
        /// Gets or Sets SepareDeCorps
        /// </summary>
        [DataMember(Name="separeDeCorps", EmitDefaultValue=false)]
        public JsonOuiNon01 SepareDeCorps { get; set; }

        /// <summary>
        /// Gets or Sets DateJugementDivorce
        /// </summary>
        [DataMember(Name="dateJugementDivorce", EmitDefaultValue=false)]
        public string DateJugementDivorce { get; set; }

        /// <summary>
        /// Gets or Sets TribunalDivorce
        /// </summary>
        [DataMember(Name="tribunalDivorce", EmitDefaultValue=false)]
        public string TribunalDivorce { get; set; }

        /// <summary>
        /// Gets or Sets SituationComplementaire
        /// </summary>
        [DataMember(Name="situationComplementaire", EmitDefaultValue=false)]
        public JsonSituationComplementaire SituationComplementaire { get; set; }

        /// <summary>
        /// Gets or Sets InformationDivorce
        /// </summary>
        [DataMember(Name="informationDivorce", EmitDefaultValue=false)]
        public JsonInfosDivorce InformationDivorce { get; set; }

        /// <summary>
        /// Gets or Sets CodeSituationMatrimonialeFIDJI
        /// </summary>
        [DataMember(Name="codeSituationMatrimonialeFIDJI", EmitDefaultValue=false)]
        public string CodeSituationMatrimonialeFIDJI { get; set; }

        /// <summary>
        /// Gets or Sets DatePacs
        /// </summary>
        [DataMember(Name="datePacs", EmitDefaultValue=false)]
        public string DatePacs { get; set; }

        /// <summary>
        /// Gets or Sets GreffeTribunalPacs
        /// </summary>
        [DataMember(Name="greffeTribunalPacs", EmitDefaultValue=false)]
        public string GreffeTribunalPacs { get; set; }

        /// <summary>
        /// Gets or Sets AdresseGreffePacs
        /// </summary>
        [DataMember(Name="adresseGreffePacs", EmitDefaultValue=false)]
        public string AdresseGreffePacs { get; set; }

        /// <summary>
        /// Gets or Sets LieuDitBPGreffePacs
        /// </summary>
        [DataMember(Name="lieuDitBPGreffePacs", EmitDefaultValue=false)]
        public string LieuDitBPGreffePacs { get; set; }

        /// <summary>
        /// Gets or Sets CpGreffePacs
        /// </summary>
        [DataMember(Name="cpGreffePacs", EmitDefaultValue=false)]
        public string CpGreffePacs { get; set; }

        /// <summary>
        /// Gets or Sets VilleGreffePacs
        /// </summary>
        [DataMember(Name="villeGreffePacs", EmitDefaultValue=false)]
        public string VilleGreffePacs { get; set; }

        /// <summary>
        /// Gets or Sets DateNaissanceDS
        /// </summary>
        [DataMember(Name="dateNaissanceDS", EmitDefaultValue=false)]
        public string DateNaissanceDS { get; set; }

        /// <summary>
        /// Gets or Sets DateMariageDS
        /// </summary>
        [DataMember(Name="dateMariageDS", EmitDefaultValue=false)]
        public string DateMariageDS { get; set; }

        /// <summary>
        /// Gets or Sets DateContratMariageDS
        /// </summary>
        [DataMember(Name="dateContratMariageDS", EmitDefaultValue=false)]
        public string DateContratMariageDS { get; set; }

        /// <summary>
        /// Gets or Sets DatePacsDS
        /// </summary>
        [DataMember(Name="datePacsDS", EmitDefaultValue=false)]
        public string DatePacsDS { get; set; }

        /// <summary>
        /// Gets or Sets DateDecesDS
        /// </summary>
        [DataMember(Name="dateDecesDS", EmitDefaultValue=false)]
        public string DateDecesDS { get; set; }

        /// <summary>
        /// Gets or Sets CodeLienParente
        /// </summary>
        [DataMember(Name="codeLienParente", EmitDefaultValue=false)]
        public string CodeLienParente { get; set; }

        /// <summary>
        /// Gets or Sets NumeroTelFixe
        /// </summary>
        [DataMember(Name="numeroTelFixe", EmitDefaultValue=false)]
        public string NumeroTelFixe { get; set; }

        /// <summary>
        /// Gets or Sets NumeroPortable
        /// </summary>
        [DataMember(Name="numeroPortable", EmitDefaultValue=false)]
        public string NumeroPortable { get; set; }

        /// <summary>
        /// Gets or Sets NumeroFax
        /// </summary>
        [DataMember(Name="numeroFax", EmitDefaultValue=false)]
        public string NumeroFax { get; set; }

        /// <summary>
        /// Gets or Sets Mail
        /// </summary>
        [DataMember(Name="mail", EmitDefaultValue=false)]
        public string Mail { get; set; }

        /// <summary>
        /// Gets or Sets NumeroComptable
        /// </summary>
        [DataMember(Name="numeroComptable", EmitDefaultValue=false)]
        public string NumeroComptable { get; set; }

        /// <summary>
        /// Gets or Sets DivorcePrononcePar
        /// </summary>
        [DataMember(Name="divorcePrononcePar", EmitDefaultValue=false)]
        public JsonDivorcePrononcePar DivorcePrononcePar { get; set; }

        /// <summary>
        /// Gets or Sets AvecHistoriqueMatrimoniale
        /// </summary>
        [DataMember(Name="avecHistoriqueMatrimoniale", EmitDefaultValue=false)]
        public JsonOuiNon AvecHistoriqueMatrimoniale { get; set; }

        /// <summary>
        /// Gets or Sets HistoriqueMatrimoniale
        /// </summary>
        [DataMember(Name="historiqueMatrimoniale", EmitDefaultValue=false)]
        public string HistoriqueMatrimoniale { get; set; }

        /// <summary>
        /// Gets or Sets CodeInterventionActe
        /// </summary>
        [DataMember(Name="codeInterventionActe", EmitDefaultValue=false)]
        public JsonCodeInterventionActe CodeInterventionActe { get; set; }

        /// <summary>
        /// Gets or Sets DenominationUsageBible
        /// </summary>
        [DataMember(Name="denominationUsageBible", EmitDefaultValue=false)]
        public string DenominationUsageBible { get; set; }

        /// <summary>
        /// Gets or Sets SituationMatrimoniale
        /// </summary>
        [DataMember(Name="situationMatrimoniale", EmitDefaultValue=false)]
        public string SituationMatrimoniale { get; set; }

        /// <summary>
        /// Gets or Sets NomNotairePacs
        /// </summary>
        [DataMember(Name="nomNotairePacs", EmitDefaultValue=false)]
        public string NomNotairePacs { get; set; }

        /// <summary>
        /// Gets or Sets VilleNotairePacs
        /// </summary>
        [DataMember(Name="villeNotairePacs", EmitDefaultValue=false)]
        public string VilleNotairePacs { get; set; }

        /// <summary>
        /// Gets or Sets VariablePacs
        /// </summary>
        [DataMember(Name="variablePacs", EmitDefaultValue=false)]
        public string VariablePacs { get; set; }

        /// <summary>
        /// Gets or Sets ContratRegimeLaHaye
        /// </summary>
        [DataMember(Name="contratRegimeLaHaye", EmitDefaultValue=false)]
        public JsonOuiNon ContratRegimeLaHaye { get; set; }

        /// <summary>
        /// Gets or Sets PaysDeces
        /// </summary>
        [DataMember(Name="paysDeces", EmitDefaultValue=false)]
        public string PaysDeces { get; set; }

        /// <summary>
        /// Gets or Sets UniqueNoce
        /// </summary>
        [DataMember(Name="uniqueNoce", EmitDefaultValue=false)]
        public JsonOuiNon UniqueNoce { get; set; }

        /// <summary>
        /// Gets or Sets CentreImpot
        /// </summary>
        [DataMember(Name="centreImpot", EmitDefaultValue=false)]
        public string CentreImpot { get; set; }

        /// <summary>
        /// Gets or Sets TypeDeNoces
        /// </summary>
        [DataMember(Name="typeDeNoces", EmitDefaultValue=false)]
        public JsonCodeTypeDeNoces TypeDeNoces { get; set; }

        /// <summary>
        /// Gets or Sets CompositionGlobale
        /// </summary>
        [DataMember(Name="compositionGlobale", EmitDefaultValue=false)]
        public string CompositionGlobale { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line dump: a header line, then one "  Name: value" line per property
            // in declaration order, then a closing brace. StringBuilder.Append(object) appends
            // nothing for null, so an unset property shows as "  Titre: " with an empty value,
            // indistinguishable from an empty string.
            var sb = new StringBuilder();
            // The header uses the class name as a literal string, so renaming the class leaves
            // this text unchanged.
            sb.Append("class JsonSousDossierIntervenantPhysiqueDetail {\n");
            // Typed values are printed through their own ToString. A type that does not override
            // it prints its type name instead of its content.
            sb.Append("  Titre: ").Append(Titre).Append("\n");
            sb.Append("  LibelleTitre: ").Append(LibelleTitre).Append("\n");
            sb.Append("  NomPatronymique: ").Append(NomPatronymique).Append("\n");
            sb.Append("  PremierPrenom: ").Append(PremierPrenom).Append("\n");
            sb.Append("  AutresPrenoms: ").Append(AutresPrenoms).Append("\n");
            sb.Append("  NomPrenoms: ").Append(NomPrenoms).Append("\n");
            sb.Append("  DateNaissance: ").Append(DateNaissance).Append("\n");
            sb.Append("  CpNaissance: ").Append(CpNaissance).Append("\n");
            sb.Append("  CodeInseeNaissance: ").Append(CodeInseeNaissance).Append("\n");
            sb.Append("  VilleNaissance: ").Append(VilleNaissance).Append("\n");
            sb.Append("  PaysNaissance: ").Append(PaysNaissance).Append("\n");
            // The flag-typed properties print whatever their type's ToString yields, not the JSON
            // form used by ToJson.
            sb.Append("  NationaliteFrancaise: ").Append(NationaliteFrancaise).Append("\n");
            sb.Append("  Nationalite: ").Append(Nationalite).Append("\n");
            sb.Append("  Capacite: ").Append(Capacite).Append("\n");
            sb.Append("  EtatCivil: ").Append(EtatCivil).Append("\n");
            sb.Append("  Decede: ").Append(Decede).Append("\n");
            sb.Append("  DateDeces: ").Append(DateDeces).Append("\n");
            sb.Append("  CpDeces: ").Append(CpDeces).Append("\n");
            sb.Append("  VilleDeces: ").Append(VilleDeces).Append("\n");
            sb.Append("  MandatProtection: ").Append(MandatProtection).Append("\n");
            sb.Append("  ResidentEnFrance: ").Append(ResidentEnFrance).Append("\n");
            // The address lines print as raw text. An embedded newline in a value breaks the
            // one-line-per-property layout of the dump.
            sb.Append("  Adresse1: ").Append(Adresse1).Append("\n");
            sb.Append("  Adresse2: ").Append(Adresse2).Append("\n");
            sb.Append("  NumeroVoie: ").Append(NumeroVoie).Append("\n");
            sb.Append("  ExtensionNumVoie: ").Append(ExtensionNumVoie).Append("\n");
            sb.Append("  TypeVoie: ").Append(TypeVoie).Append("\n");
            sb.Append("  NomVoie: ").Append(NomVoie).Append("\n");
            sb.Append("  ComplementAdresse: ").Append(ComplementAdresse).Append("\n");
            sb.Append("  CpAdresse: ").Append(CpAdresse).Append("\n");
            sb.Append("  CodeInseeAdresse: ").Append(CodeInseeAdresse).Append("\n");
            sb.Append("  VilleAdresse: ").Append(VilleAdresse).Append("\n");
            sb.Append("  CodeDepartementAdresse: ").Append(CodeDepartementAdresse).Append("\n");
            sb.Append("  DepartementAdresse: ").Append(DepartementAdresse).Append("\n");
            sb.Append("  PaysAdresse: ").Append(PaysAdresse).Append("\n");
            // The six courrier slots print in slot order, including empty ones, so the dump always
            // shows all six lines.
            sb.Append("  AdresseCourrier1: ").Append(AdresseCourrier1).Append("\n");
            sb.Append("  AdresseCourrier2: ").Append(AdresseCourrier2).Append("\n");
            sb.Append("  AdresseCourrier3: ").Append(AdresseCourrier3).Append("\n");
            sb.Append("  AdresseCourrier4: ").Append(AdresseCourrier4).Append("\n");
            sb.Append("  AdresseCourrier5: ").Append(AdresseCourrier5).Append("\n");
            sb.Append("  AdresseCourrier6: ").Append(AdresseCourrier6).Append("\n");
            sb.Append("  AdresseCompactee: ").Append(AdresseCompactee).Append("\n");
            sb.Append("  Profession: ").Append(Profession).Append("\n");
            sb.Append("  NombreEnfants: ").Append(NombreEnfants).Append("\n");
            sb.Append("  CentreImpotsLibelleId: ").Append(CentreImpotsLibelleId).Append("\n");
            // The marriage strings print exactly as stored, so a date shows in whatever format the
            // caller supplied.
            sb.Append("  DateMariage: ").Append(DateMariage).Append("\n");
            sb.Append("  CpMariage: ").Append(CpMariage).Append("\n");
            sb.Append("  VilleMariage: ").Append(VilleMariage).Append("\n");
            sb.Append("  PaysMariage: ").Append(PaysMariage).Append("\n");
            sb.Append("  ContratDeMariage: ").Append(ContratDeMariage).Append("\n");
            sb.Append("  NotaireContratMariage: ").Append(NotaireContratMariage).Append("\n");
            sb.Append("  CpNotaireContratMariage: ").Append(CpNotaireContratMariage).Append("\n");
            sb.Append("  VilleNotaireContratMariage: ").Append(VilleNotaireContratMariage).Append("\n");
            sb.Append("  DateContratMariage: ").Append(DateContratMariage).Append("\n");
            sb.Append("  RegimeMatrimonialPrecedent: ").Append(RegimeMatrimonialPrecedent).Append("\n");
            sb.Append("  RegimeMatrimonialActuel: ").Append(RegimeMatrimonialActuel).Append("\n");
            sb.Append("  SepareDeCorps: ").Append(SepareDeCorps).Append("\n");
            sb.Append("  DateJugementDivorce: ").Append(DateJugementDivorce).Append("\n");
            sb.Append("  TribunalDivorce: ").Append(TribunalDivorce).Append("\n");
            sb.Append("  SituationComplementaire: ").Append(SituationComplementaire).Append("\n");
            sb.Append("  InformationDivorce: ").Append(InformationDivorce).Append("\n");
            sb.Append("  CodeSituationMatrimonialeFIDJI: ").Append(CodeSituationMatrimonialeFIDJI).Append("\n");
            sb.Append("  DatePacs: ").Append(DatePacs).Append("\n");
            sb.Append("  GreffeTribunalPacs: ").Append(GreffeTribunalPacs).Append("\n");
            sb.Append("  AdresseGreffePacs: ").Append(AdresseGreffePacs).Append("\n");
            sb.Append("  LieuDitBPGreffePacs: ").Append(LieuDitBPGreffePacs).Append("\n");
            sb.Append("  CpGreffePacs: ").Append(CpGreffePacs).Append("\n");
            sb.Append("  VilleGreffePacs: ").Append(VilleGreffePacs).Append("\n");
            // The DS dates print right after the PACS fields, in declaration order rather than
            // beside their plain counterparts.
            sb.Append("  DateNaissanceDS: ").Append(DateNaissanceDS).Append("\n");
            sb.Append("  DateMariageDS: ").Append(DateMariageDS).Append("\n");
            sb.Append("  DateContratMariageDS: ").Append(DateContratMariageDS).Append("\n");
            sb.Append("  DatePacsDS: ").Append(DatePacsDS).Append("\n");
            sb.Append("  DateDecesDS: ").Append(DateDecesDS).Append("\n");
            sb.Append("  CodeLienParente: ").Append(CodeLienParente).Append("\n");
            sb.Append("  CodeLienParente: ").Append(CodeLienParente).Append("\n");
            // Contact numbers and the mail address appear unmasked, so anything that logs ToString
            // output writes them out in full.
            sb.Append("  NumeroTelFixe: ").Append(NumeroTelFixe).Append("\n");
            sb.Append("  NumeroPortable: ").Append(NumeroPortable).Append("\n");
            sb.Append("  NumeroFax: ").Append(NumeroFax).Append("\n");
            sb.Append("  Mail: ").Append(Mail).Append("\n");
            sb.Append("  NumeroComptable: ").Append(NumeroComptable).Append("\n");
            sb.Append("  DivorcePrononcePar: ").Append(DivorcePrononcePar).Append("\n");
            sb.Append("  AvecHistoriqueMatrimoniale: ").Append(AvecHistoriqueMatrimoniale).Append("\n");
            sb.Append("  HistoriqueMatrimoniale: ").Append(HistoriqueMatrimoniale).Append("\n");
            sb.Append("  CodeInterventionActe: ").Append(CodeInterventionActe).Append("\n");
            sb.Append("  DenominationUsageBible: ").Append(DenominationUsageBible).Append("\n");
            sb.Append("  SituationMatrimoniale: ").Append(SituationMatrimoniale).Append("\n");
            sb.Append("  NomNotairePacs: ").Append(NomNotairePacs).Append("\n");
            sb.Append("  VilleNotairePacs: ").Append(VilleNotairePacs).Append("\n");
            sb.Append("  VariablePacs: ").Append(VariablePacs).Append("\n");
            sb.Append("  ContratRegimeLaHaye: ").Append(ContratRegimeLaHaye).Append("\n");
            // PaysDeces prints here, away from the other death fields, following the property
            // order of the class.
            sb.Append("  PaysDeces: ").Append(PaysDeces).Append("\n");
            sb.Append("  UniqueNoce: ").Append(UniqueNoce).Append("\n");
            sb.Append("  CentreImpot: ").Append(CentreImpot).Append("\n");
            sb.Append("  TypeDeNoces: ").Append(TypeDeNoces).Append("\n");
            sb.Append("  CompositionGlobale: ").Append(CompositionGlobale).Append("\n");
            // The dump ends with "}" and a newline, so joined dumps stay on separate lines.
            sb.Append("}\n");
            // A fresh string is built on every call; nothing is cached, so later setter calls show
            // up in the next dump.
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serialization goes through Json.NET with indentation. Names come from the DataMember
            // attributes, and EmitDefaultValue=false drops members left at null or at their type's
            // default. For example, an instance where only NomPatronymique is "X" yields an
            // indented object holding just "nomPatronymique": "X". The method is virtual, so a
            // subclass can change the output format.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for null input or for an object of an unrelated type, and
            // the typed overload then returns false. An instance of a subclass still passes the
            // cast and is compared on these properties only.
            return this.Equals(input as JsonSousDossierIntervenantPhysiqueDetail);
        }

        /// <summary>
        /// Returns true if JsonSousDossierIntervenantPhysiqueDetail instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonSousDossierIntervenantPhysiqueDetail to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonSousDossierIntervenantPhysiqueDetail input)
        {
            // Only a null argument is rejected up front. Comparing an instance with itself still
            // walks the whole comparison chain, because there is no reference shortcut.
            if (input == null)
                return false;

            // Properties are compared in declaration order, joined by &&, so evaluation stops at
            // the first mismatch. For each property, == first settles the case where both sides
            // are null or the operator already reports them equal; otherwise the left value's
            // Equals decides, and the != null guard turns a null-versus-set pair into false rather
            // than an exception. Strings compare ordinally and case-sensitively, so "Paris" and
            // "PARIS" differ. For the typed properties, == is whatever those types define, which
            // is reference identity for a class without an operator overload.
            return 
                (
                    this.Titre == input.Titre ||
                    (this.Titre != null &&
                    this.Titre.Equals(input.Titre))
                ) && 
                (
                    this.LibelleTitre == input.LibelleTitre ||
                    (this.LibelleTitre != null &&
                    this.LibelleTitre.Equals(input.LibelleTitre))
                ) && 
                (
                    this.NomPatronymique == input.NomPatronymique ||
                    (this.NomPatronymique != null &&
                    this.NomPatronymique.Equals(input.NomPatronymique))
                ) && 
                (
                    this.PremierPrenom == input.PremierPrenom ||
                    (this.PremierPrenom != null &&
                    this.PremierPrenom.Equals(input.PremierPrenom))
                ) && 
                (
                    this.AutresPrenoms == input.AutresPrenoms ||
                    (this.AutresPrenoms != null &&
                    this.AutresPrenoms.Equals(input.AutresPrenoms))
                ) && 
                (
                    this.NomPrenoms == input.NomPrenoms ||
                    (this.NomPrenoms != null &&
                    this.NomPrenoms.Equals(input.NomPrenoms))
                ) && 
                (
                    this.DateNaissance == input.DateNaissance ||
                    (this.DateNaissance != null &&
                    this.DateNaissance.Equals(input.DateNaissance))
                ) && 
                (
                    this.CpNaissance == input.CpNaissance ||
                    (this.CpNaissance != null &&
                    this.CpNaissance.Equals(input.CpNaissance))
                ) && 
                (
                    this.CodeInseeNaissance == input.CodeInseeNaissance ||
                    (this.CodeInseeNaissance != null &&
                    this.CodeInseeNaissance.Equals(input.CodeInseeNaissance))
                ) && 
                (
                    this.VilleNaissance == input.VilleNaissance ||
                    (this.VilleNaissance != null &&
                    this.VilleNaissance.Equals(input.VilleNaissance))
                ) && 
                (
                    this.PaysNaissance == input.PaysNaissance ||
                    (this.PaysNaissance != null &&
                    this.PaysNaissance.Equals(input.PaysNaissance))
                ) && 
                (
                    this.NationaliteFrancaise == input.NationaliteFrancaise ||
                    (this.NationaliteFrancaise != null &&
                    this.NationaliteFrancaise.Equals(input.NationaliteFrancaise))
                ) && 
                (
                    this.Nationalite == input.Nationalite ||
                    (this.Nationalite != null &&
                    this.Nationalite.Equals(input.Nationalite))
                ) && 
                (
                    this.Capacite == input.Capacite ||
                    (this.Capacite != null &&
                    this.Capacite.Equals(input.Capacite))
                ) && 
                (
                    this.EtatCivil == input.EtatCivil ||
                    (this.EtatCivil != null &&
                    this.EtatCivil.Equals(input.EtatCivil))
                ) && 
                (
                    this.Decede == input.Decede ||
                    (this.Decede != null &&
                    this.Decede.Equals(input.Decede))
                ) && 
                (
                    this.DateDeces == input.DateDeces ||
                    (this.DateDeces != null &&
                    this.DateDeces.Equals(input.DateDeces))
                ) && 
                (
                    this.CpDeces == input.CpDeces ||
                    (this.CpDeces != null &&
                    this.CpDeces.Equals(input.CpDeces))
                ) && 
                (
                    this.VilleDeces == input.VilleDeces ||
                    (this.VilleDeces != null &&
                    this.VilleDeces.Equals(input.VilleDeces))
                ) && 
                (
                    this.MandatProtection == input.MandatProtection ||
                    (this.MandatProtection != null &&
                    this.MandatProtection.Equals(input.MandatProtection))
                ) && 
                (
                    this.ResidentEnFrance == input.ResidentEnFrance ||
                    (this.ResidentEnFrance != null &&
                    this.ResidentEnFrance.Equals(input.ResidentEnFrance))
                ) && 
                (
                    this.Adresse1 == input.Adresse1 ||
                    (this.Adresse1 != null &&
                    this.Adresse1.Equals(input.Adresse1))
                ) && 
                (
                    this.Adresse2 == input.Adresse2 ||
                    (this.Adresse2 != null &&
                    this.Adresse2.Equals(input.Adresse2))
                ) && 
                (
                    this.NumeroVoie == input.NumeroVoie ||
                    (this.NumeroVoie != null &&
                    this.NumeroVoie.Equals(input.NumeroVoie))
                ) && 
                (
                    this.ExtensionNumVoie == input.ExtensionNumVoie ||
                    (this.ExtensionNumVoie != null &&
                    this.ExtensionNumVoie.Equals(input.ExtensionNumVoie))
                ) && 
                (
                    this.TypeVoie == input.TypeVoie ||
                    (this.TypeVoie != null &&
                    this.TypeVoie.Equals(input.TypeVoie))
                ) && 
                (
                    this.NomVoie == input.NomVoie ||
                    (this.NomVoie != null &&
                    this.NomVoie.Equals(input.NomVoie))
                ) && 
                (
                    this.ComplementAdresse == input.ComplementAdresse ||
                    (this.ComplementAdresse != null &&
                    this.ComplementAdresse.Equals(input.ComplementAdresse))
                ) && 
                (
                    this.CpAdresse == input.CpAdresse ||
                    (this.CpAdresse != null &&
                    this.CpAdresse.Equals(input.CpAdresse))
                ) && 
                (
                    this.CodeInseeAdresse == input.CodeInseeAdresse ||
                    (this.CodeInseeAdresse != null &&
                    this.CodeInseeAdresse.Equals(input.CodeInseeAdresse))
                ) && 
                (
                    this.VilleAdresse == input.VilleAdresse ||
                    (this.VilleAdresse != null &&
                    this.VilleAdresse.Equals(input.VilleAdresse))
                ) && 
                (
                    this.CodeDepartementAdresse == input.CodeDepartementAdresse ||
                    (this.CodeDepartementAdresse != null &&
                    this.CodeDepartementAdresse.Equals(input.CodeDepartementAdresse))
                ) && 
                (
                    this.DepartementAdresse == input.DepartementAdresse ||
                    (this.DepartementAdresse != null &&
                    this.DepartementAdresse.Equals(input.DepartementAdresse))
                ) && 
                (
                    this.PaysAdresse == input.PaysAdresse ||
                    (this.PaysAdresse != null &&
                    this.PaysAdresse.Equals(input.PaysAdresse))
                ) && 
                (
                    this.AdresseCourrier1 == input.AdresseCourrier1 ||
                    (this.AdresseCourrier1 != null &&
                    this.AdresseCourrier1.Equals(input.AdresseCourrier1))
                ) && 
                (
                    this.AdresseCourrier2 == input.AdresseCourrier2 ||
                    (this.AdresseCourrier2 != null &&
                    this.AdresseCourrier2.Equals(input.AdresseCourrier2))
                ) && 
                (
                    this.AdresseCourrier3 == input.AdresseCourrier3 ||
                    (this.AdresseCourrier3 != null &&
                    this.AdresseCourrier3.Equals(input.AdresseCourrier3))
                ) && 
                (
                    this.AdresseCourrier4 == input.AdresseCourrier4 ||
                    (this.AdresseCourrier4 != null &&
                    this.AdresseCourrier4.Equals(input.AdresseCourrier4))
                ) && 
                (
                    this.AdresseCourrier5 == input.AdresseCourrier5 ||
                    (this.AdresseCourrier5 != null &&
                    this.AdresseCourrier5.Equals(input.AdresseCourrier5))
                ) && 
                (
                    this.AdresseCourrier6 == input.AdresseCourrier6 ||
                    (this.AdresseCourrier6 != null &&
                    this.AdresseCourrier6.Equals(input.AdresseCourrier6))
                ) && 
                (
                    this.AdresseCompactee == input.AdresseCompactee ||
                    (this.AdresseCompactee != null &&
                    this.AdresseCompactee.Equals(input.AdresseCompactee))
                ) && 
                (
                    this.Profession == input.Profession ||
                    (this.Profession != null &&
                    this.Profession.Equals(input.Profession))
                ) && 
                (
                    this.NombreEnfants == input.NombreEnfants ||
                    (this.NombreEnfants != null &&
                    this.NombreEnfants.Equals(input.NombreEnfants))
                ) && 
                (
                    this.CentreImpotsLibelleId == input.CentreImpotsLibelleId ||
                    (this.CentreImpotsLibelleId != null &&
                    this.CentreImpotsLibelleId.Equals(input.CentreImpotsLibelleId))
                ) && 
                (
                    this.DateMariage == input.DateMariage ||
                    (this.DateMariage != null &&
                    this.DateMariage.Equals(input.DateMariage))
                ) && 
                (
                    this.CpMariage == input.CpMariage ||
                    (this.CpMariage != null &&
                    this.CpMariage.Equals(input.CpMariage))
                ) && 
                (
                    this.VilleMariage == input.VilleMariage ||
                    (this.VilleMariage != null &&
                    this.VilleMariage.Equals(input.VilleMariage))
                ) && 
                (
                    this.PaysMariage == input.PaysMariage ||
                    (this.PaysMariage != null &&
                    this.PaysMariage.Equals(input.PaysMariage))
                ) && 
                (
                    this.ContratDeMariage == input.ContratDeMariage ||
                    (this.ContratDeMariage != null &&
                    this.ContratDeMariage.Equals(input.ContratDeMariage))
                ) && 
                (
                    this.NotaireContratMariage == input.NotaireContratMariage ||
                    (this.NotaireContratMariage != null &&
                    this.NotaireContratMariage.Equals(input.NotaireContratMariage))
                ) && 
                (
                    this.CpNotaireContratMariage == input.CpNotaireContratMariage ||
                    (this.CpNotaireContratMariage != null &&
                    this.CpNotaireContratMariage.Equals(input.CpNotaireContratMariage))
                ) && 
                (
                    this.VilleNotaireContratMariage == input.VilleNotaireContratMariage ||
                    (this.VilleNotaireContratMariage != null &&
                    this.VilleNotaireContratMariage.Equals(input.VilleNotaireContratMariage))
                ) && 
                (
                    this.DateContratMariage == input.DateContratMariage ||
                    (this.DateContratMariage != null &&
                    this.DateContratMariage.Equals(input.DateContratMariage))
                ) && 
                (
                    this.RegimeMatrimonialPrecedent == input.RegimeMatrimonialPrecedent ||
                    (this.RegimeMatrimonialPrecedent != null &&
                    this.RegimeMatrimonialPrecedent.Equals(input.RegimeMatrimonialPrecedent))
                ) && 
                (
                    this.RegimeMatrimonialActuel == input.RegimeMatrimonialActuel ||
                    (this.RegimeMatrimonialActuel != null &&
                    this.RegimeMatrimonialActuel.Equals(input.RegimeMatrimonialActuel))
                ) && 
                (
                    this.SepareDeCorps == input.SepareDeCorps ||
                    (this.SepareDeCorps != null &&
                    this.SepareDeCorps.Equals(input.SepareDeCorps))
                ) && 
                (
                    this.DateJugementDivorce == input.DateJugementDivorce ||
                    (this.DateJugementDivorce != null &&
                    this.DateJugementDivorce.Equals(input.DateJugementDivorce))
                ) && 
                (
                    this.TribunalDivorce == input.TribunalDivorce ||
                    (this.TribunalDivorce != null &&
                    this.TribunalDivorce.Equals(input.TribunalDivorce))
                ) && 
                (
                    this.SituationComplementaire == input.SituationComplementaire ||
                    (this.SituationComplementaire != null &&
                    this.SituationComplementaire.Equals(input.SituationComplementaire))
                ) && 
                (
                    this.InformationDivorce == input.InformationDivorce ||
                    (this.InformationDivorce != null &&
                    this.InformationDivorce.Equals(input.InformationDivorce))
                ) && 
                (
                    this.CodeSituationMatrimonialeFIDJI == input.CodeSituationMatrimonialeFIDJI ||
                    (this.CodeSituationMatrimonialeFIDJI != null &&
                    this.CodeSituationMatrimonialeFIDJI.Equals(input.CodeSituationMatrimonialeFIDJI))
                ) && 
                (
                    this.DatePacs == input.DatePacs ||
                    (this.DatePacs != null &&
                    this.DatePacs.Equals(input.DatePacs))
                ) && 
                (
                    this.GreffeTribunalPacs == input.GreffeTribunalPacs ||
                    (this.GreffeTribunalPacs != null &&
                    this.GreffeTribunalPacs.Equals(input.GreffeTribunalPacs))
                ) && 
                (
                    this.AdresseGreffePacs == input.AdresseGreffePacs ||
                    (this.AdresseGreffePacs != null &&
                    this.AdresseGreffePacs.Equals(input.AdresseGreffePacs))
                ) && 
                (
                    this.LieuDitBPGreffePacs == input.LieuDitBPGreffePacs ||
                    (this.LieuDitBPGreffePacs != null &&
                    this.LieuDitBPGreffePacs.Equals(input.LieuDitBPGreffePacs))
                ) && 
                (
                    this.CpGreffePacs == input.CpGreffePacs ||
                    (this.CpGreffePacs != null &&
                    this.CpGreffePacs.Equals(input.CpGreffePacs))
                ) && 
                (
                    this.VilleGreffePacs == input.VilleGreffePacs ||
                    (this.VilleGreffePacs != null &&
                    this.VilleGreffePacs.Equals(input.VilleGreffePacs))
                ) && 
                (
                    this.DateNaissanceDS == input.DateNaissanceDS ||
                    (this.DateNaissanceDS != null &&
                    this.DateNaissanceDS.Equals(input.DateNaissanceDS))
                ) && 
                (
                    this.DateMariageDS == input.DateMariageDS ||
                    (this.DateMariageDS != null &&
                    this.DateMariageDS.Equals(input.DateMariageDS))
                ) && 
                (
                    this.DateContratMariageDS == input.DateContratMariageDS ||
                    (this.DateContratMariageDS != null &&
                    this.DateContratMariageDS.Equals(input.DateContratMariageDS))
                ) && 
                (
                    this.DatePacsDS == input.DatePacsDS ||
                    (this.DatePacsDS != null &&
                    this.DatePacsDS.Equals(input.DatePacsDS))
                ) && 
                (
                    this.DateDecesDS == input.DateDecesDS ||
                    (this.DateDecesDS != null &&
                    this.DateDecesDS.Equals(input.DateDecesDS))
                ) && 
                (
                    this.CodeLienParente == input.CodeLienParente ||
                    (this.CodeLienParente != null &&
                    this.CodeLienParente.Equals(input.CodeLienParente))
                ) && 
                (
                    this.CodeLienParente == input.CodeLienParente ||
                    (this.CodeLienParente != null &&
                    this.CodeLienParente.Equals(input.CodeLienParente))
                ) && 
                (
                    this.NumeroTelFixe == input.NumeroTelFixe ||
                    (this.NumeroTelFixe != null &&
                    this.NumeroTelFixe.Equals(input.NumeroTelFixe))
                ) && 
                (
                    this.NumeroPortable == input.NumeroPortable ||
                    (this.NumeroPortable != null &&
                    this.NumeroPortable.Equals(input.NumeroPortable))
                ) && 
                (
                    this.NumeroFax == input.NumeroFax ||
                    (this.NumeroFax != null &&
                    this.NumeroFax.Equals(input.NumeroFax))
                ) && 
                (
                    this.Mail == input.Mail ||
                    (this.Mail != null &&
                    this.Mail.Equals(input.Mail))
                ) && 
                (
                    this.NumeroComptable == input.NumeroComptable ||
                    (this.NumeroComptable != null &&
                    this.NumeroComptable.Equals(input.NumeroComptable))
                ) && 
                (
                    this.DivorcePrononcePar == input.DivorcePrononcePar ||
                    (this.DivorcePrononcePar != null &&
                    this.DivorcePrononcePar.Equals(input.DivorcePrononcePar))
                ) && 
                (
                    this.AvecHistoriqueMatrimoniale == input.AvecHistoriqueMatrimoniale ||
                    (this.AvecHistoriqueMatrimoniale != null &&
                    this.AvecHistoriqueMatrimoniale.Equals(input.AvecHistoriqueMatrimoniale))
                ) && 
                (
                    this.HistoriqueMatrimoniale == input.HistoriqueMatrimoniale ||
                    (this.HistoriqueMatrimoniale != null &&
                    this.HistoriqueMatrimoniale.Equals(input.HistoriqueMatrimoniale))
                ) && 
                (
                    this.CodeInterventionActe == input.CodeInterventionActe ||
                    (this.CodeInterventionActe != null &&
                    this.CodeInterventionActe.Equals(input.CodeInterventionActe))
                ) && 
                (
                    this.DenominationUsageBible == input.DenominationUsageBible ||
                    (this.DenominationUsageBible != null &&
                    this.DenominationUsageBible.Equals(input.DenominationUsageBible))
                ) && 
                (
                    this.SituationMatrimoniale == input.SituationMatrimoniale ||
                    (this.SituationMatrimoniale != null &&
                    this.SituationMatrimoniale.Equals(input.SituationMatrimoniale))
                ) && 
                (
                    this.NomNotairePacs == input.NomNotairePacs ||
                    (this.NomNotairePacs != null &&
                    this.NomNotairePacs.Equals(input.NomNotairePacs))
                ) && 
                (
                    this.VilleNotairePacs == input.VilleNotairePacs ||
                    (this.VilleNotairePacs != null &&
                    this.VilleNotairePacs.Equals(input.VilleNotairePacs))
                ) && 
                (
                    this.VariablePacs == input.VariablePacs ||
                    (this.VariablePacs != null &&
                    this.VariablePacs.Equals(input.VariablePacs))
                ) && 
                (
                    this.ContratRegimeLaHaye == input.ContratRegimeLaHaye ||
                    (this.ContratRegimeLaHaye != null &&
                    this.ContratRegimeLaHaye.Equals(input.ContratRegimeLaHaye))
                ) && 
                (
                    this.PaysDeces == input.PaysDeces ||
                    (this.PaysDeces != null &&
                    this.PaysDeces.Equals(input.PaysDeces))
                ) && 
                (
                    this.UniqueNoce == input.UniqueNoce ||
                    (this.UniqueNoce != null &&
                    this.UniqueNoce.Equals(input.UniqueNoce))
                ) && 
                (
                    this.CentreImpot == input.CentreImpot ||
                    (this.CentreImpot != null &&
                    this.CentreImpot.Equals(input.CentreImpot))
                ) && 
                (
                    this.TypeDeNoces == input.TypeDeNoces ||
                    (this.TypeDeNoces != null &&
                    this.TypeDeNoces.Equals(input.TypeDeNoces))
                ) && 
                (
                    this.CompositionGlobale == input.CompositionGlobale ||
                    (this.CompositionGlobale != null &&
                    this.CompositionGlobale.Equals(input.CompositionGlobale))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the repeated multiply-and-add wrap around on overflow instead of
            // throwing an OverflowException in a build that enables checked arithmetic.
            unchecked // Overflow is fine, just wrap
            {
                // The hash starts at 41, and each non-null property updates it as hash * 59 +
                // propertyHash. An instance with every property null hashes to 41. One whose only
                // set property is Titre, with a hash of 7, gives 41 * 59 + 7 = 2426.
                int hashCode = 41;
                // Suitable nullity checks etc, of course :)
                
                    if (this.Titre != null)
                    hashCode = hashCode * 59 + this.Titre.GetHashCode();
                    // A null property is skipped rather than mixed in as zero. An instance with
                    // only LibelleTitre set and one with only NomPatronymique set therefore
                    // collide whenever the two strings hash alike, and Equals then tells them
                    // apart.
                    if (this.LibelleTitre != null)
                    hashCode = hashCode * 59 + this.LibelleTitre.GetHashCode();
                    // Order matters. With two string fields A and B, the values ("a", "b") give
                    // (2419 + h("a")) * 59 + h("b"), while ("b", "a") give (2419 + h("b")) * 59 +
                    // h("a"). These differ unless the two string hashes are equal.
                    if (this.NomPatronymique != null)
                    hashCode = hashCode * 59 + this.NomPatronymique.GetHashCode();
                    if (this.PremierPrenom != null)
                    hashCode = hashCode * 59 + this.PremierPrenom.GetHashCode();
                    if (this.AutresPrenoms != null)
                    hashCode = hashCode * 59 + this.AutresPrenoms.GetHashCode();
                    if (this.NomPrenoms != null)
                    hashCode = hashCode * 59 + this.NomPrenoms.GetHashCode();
                    // String hash codes come from the runtime. On runtimes that randomize string
                    // hashing they change between processes, so these hash values must never be
                    // stored or sent elsewhere.
                    if (this.DateNaissance != null)
                    hashCode = hashCode * 59 + this.DateNaissance.GetHashCode();
                    if (this.CpNaissance != null)
                    hashCode = hashCode * 59 + this.CpNaissance.GetHashCode();
                    if (this.CodeInseeNaissance != null)
                    hashCode = hashCode * 59 + this.CodeInseeNaissance.GetHashCode();
                    if (this.VilleNaissance != null)
                    hashCode = hashCode * 59 + this.VilleNaissance.GetHashCode();
                    if (this.PaysNaissance != null)
                    hashCode = hashCode * 59 + this.PaysNaissance.GetHashCode();
                    // Typed properties contribute their own GetHashCode. For equal instances to
                    // hash alike, those types' GetHashCode must agree with their Equals, as the
                    // comparison chain above relies on it.
                    if (this.NationaliteFrancaise != null)
                    hashCode = hashCode * 59 + this.NationaliteFrancaise.GetHashCode();
                    if (this.Nationalite != null)
                    hashCode = hashCode * 59 + this.Nationalite.GetHashCode();
                    if (this.Capacite != null)
                    hashCode = hashCode * 59 + this.Capacite.GetHashCode();
                    if (this.EtatCivil != null)
                    hashCode = hashCode * 59 + this.EtatCivil.GetHashCode();
                    if (this.Decede != null)
                    hashCode = hashCode * 59 + this.Decede.GetHashCode();
                    // The string dates hash as text, so one date written in two formats gives two
                    // different hashes, matching Equals, which also treats them as different.
                    if (this.DateDeces != null)
                    hashCode = hashCode * 59 + this.DateDeces.GetHashCode();
                    if (this.CpDeces != null)
                    hashCode = hashCode * 59 + this.CpDeces.GetHashCode();
                    if (this.VilleDeces != null)
                    hashCode = hashCode * 59 + this.VilleDeces.GetHashCode();
                    if (this.MandatProtection != null)
                    hashCode = hashCode * 59 + this.MandatProtection.GetHashCode();
                    if (this.ResidentEnFrance != null)
                    hashCode = hashCode * 59 + this.ResidentEnFrance.GetHashCode();
                    // Every update reads the live property values. Changing Adresse1 after the
                    // instance has been added to a HashSet or used as a Dictionary key moves it to
                    // a different bucket, and lookups then miss it.
                    if (this.Adresse1 != null)
                    hashCode = hashCode * 59 + this.Adresse1.GetHashCode();
                    if (this.Adresse2 != null)
                    hashCode = hashCode * 59 + this.Adresse2.GetHashCode();
                    if (this.NumeroVoie != null)
                    hashCode = hashCode * 59 + this.NumeroVoie.GetHashCode();
                    if (this.ExtensionNumVoie != null)
                    hashCode = hashCode * 59 + this.ExtensionNumVoie.GetHashCode();
                    if (this.TypeVoie != null)
                    hashCode = hashCode * 59 + this.TypeVoie.GetHashCode();
                    if (this.NomVoie != null)
                    hashCode = hashCode * 59 + this.NomVoie.GetHashCode();
                    if (this.ComplementAdresse != null)
                    hashCode = hashCode * 59 + this.ComplementAdresse.GetHashCode();
                    if (this.CpAdresse != null)
                    hashCode = hashCode * 59 + this.CpAdresse.GetHashCode();
                    if (this.CodeInseeAdresse != null)
                    hashCode = hashCode * 59 + this.CodeInseeAdresse.GetHashCode();
                    if (this.VilleAdresse != null)
                    hashCode = hashCode * 59 + this.VilleAdresse.GetHashCode();
                    if (this.CodeDepartementAdresse != null)
                    hashCode = hashCode * 59 + this.CodeDepartementAdresse.GetHashCode();
                    if (this.DepartementAdresse != null)
                    hashCode = hashCode * 59 + this.DepartementAdresse.GetHashCode();
                    if (this.PaysAdresse != null)
                    hashCode = hashCode * 59 + this.PaysAdresse.GetHashCode();
                    // The courrier slots hash in slot order. Moving a line from slot 1 to slot 2
                    // changes the result even though the overall text is the same.
                    if (this.AdresseCourrier1 != null)
                    hashCode = hashCode * 59 + this.AdresseCourrier1.GetHashCode();
                    if (this.AdresseCourrier2 != null)
                    hashCode = hashCode * 59 + this.AdresseCourrier2.GetHashCode();
                    if (this.AdresseCourrier3 != null)
                    hashCode = hashCode * 59 + this.AdresseCourrier3.GetHashCode();
                    if (this.AdresseCourrier4 != null)
                    hashCode = hashCode * 59 + this.AdresseCourrier4.GetHashCode();
                    if (this.AdresseCourrier5 != null)
                    hashCode = hashCode * 59 + this.AdresseCourrier5.GetHashCode();
                    if (this.AdresseCourrier6 != null)
                    hashCode = hashCode * 59 + this.AdresseCourrier6.GetHashCode();
                    if (this.AdresseCompactee != null)
                    hashCode = hashCode * 59 + this.AdresseCompactee.GetHashCode();
                    if (this.Profession != null)
                    hashCode = hashCode * 59 + this.Profession.GetHashCode();
                    if (this.NombreEnfants != null)
                    hashCode = hashCode * 59 + this.NombreEnfants.GetHashCode();
                    if (this.CentreImpotsLibelleId != null)
                    hashCode = hashCode * 59 + this.CentreImpotsLibelleId.GetHashCode();
                    if (this.DateMariage != null)
                    hashCode = hashCode * 59 + this.DateMariage.GetHashCode();
                    if (this.CpMariage != null)
                    hashCode = hashCode * 59 + this.CpMariage.GetHashCode();
                    if (this.VilleMariage != null)
                    hashCode = hashCode * 59 + this.VilleMariage.GetHashCode();
                    if (this.PaysMariage != null)
                    hashCode = hashCode * 59 + this.PaysMariage.GetHashCode();
                    if (this.ContratDeMariage != null)
                    hashCode = hashCode * 59 + this.ContratDeMariage.GetHashCode();
                    if (this.NotaireContratMariage != null)
                    hashCode = hashCode * 59 + this.NotaireContratMariage.GetHashCode();
                    if (this.CpNotaireContratMariage != null)
                    hashCode = hashCode * 59 + this.CpNotaireContratMariage.GetHashCode();
                    if (this.VilleNotaireContratMariage != null)
                    hashCode = hashCode * 59 + this.VilleNotaireContratMariage.GetHashCode();
                    if (this.DateContratMariage != null)
                    hashCode = hashCode * 59 + this.DateContratMariage.GetHashCode();
                    // The two regime values are hashed in a fixed order, so swapping them gives a
                    // different hash, just as Equals treats a swap as a mismatch.
                    if (this.RegimeMatrimonialPrecedent != null)
                    hashCode = hashCode * 59 + this.RegimeMatrimonialPrecedent.GetHashCode();
                    if (this.RegimeMatrimonialActuel != null)
                    hashCode = hashCode * 59 + this.RegimeMatrimonialActuel.GetHashCode();
                    if (this.SepareDeCorps != null)
                    hashCode = hashCode * 59 + this.SepareDeCorps.GetHashCode();
                    if (this.DateJugementDivorce != null)
                    hashCode = hashCode * 59 + this.DateJugementDivorce.GetHashCode();
                    if (this.TribunalDivorce != null)
                    hashCode = hashCode * 59 + this.TribunalDivorce.GetHashCode();
                    if (this.SituationComplementaire != null)
                    hashCode = hashCode * 59 + this.SituationComplementaire.GetHashCode();
                    if (this.InformationDivorce != null)
                    hashCode = hashCode * 59 + this.InformationDivorce.GetHashCode();
                    if (this.CodeSituationMatrimonialeFIDJI != null)
                    hashCode = hashCode * 59 + this.CodeSituationMatrimonialeFIDJI.GetHashCode();
                    if (this.DatePacs != null)
                    hashCode = hashCode * 59 + this.DatePacs.GetHashCode();
                    if (this.GreffeTribunalPacs != null)
                    hashCode = hashCode * 59 + this.GreffeTribunalPacs.GetHashCode();
                    if (this.AdresseGreffePacs != null)
                    hashCode = hashCode * 59 + this.AdresseGreffePacs.GetHashCode();
                    if (this.LieuDitBPGreffePacs != null)
                    hashCode = hashCode * 59 + this.LieuDitBPGreffePacs.GetHashCode();
                    if (this.CpGreffePacs != null)
                    hashCode = hashCode * 59 + this.CpGreffePacs.GetHashCode();
                    if (this.VilleGreffePacs != null)
                    hashCode = hashCode * 59 + this.VilleGreffePacs.GetHashCode();
                    // The DS dates are mixed in separately from the plain dates, so setting only
                    // one of a pair still changes the hash.
                    if (this.DateNaissanceDS != null)
                    hashCode = hashCode * 59 + this.DateNaissanceDS.GetHashCode();
                    if (this.DateMariageDS != null)
                    hashCode = hashCode * 59 + this.DateMariageDS.GetHashCode();
                    if (this.DateContratMariageDS != null)
                    hashCode = hashCode * 59 + this.DateContratMariageDS.GetHashCode();
                    if (this.DatePacsDS != null)
                    hashCode = hashCode * 59 + this.DatePacsDS.GetHashCode();
                    if (this.DateDecesDS != null)
                    hashCode = hashCode * 59 + this.DateDecesDS.GetHashCode();
                    if (this.CodeLienParente != null)
                    hashCode = hashCode * 59 + this.CodeLienParente.GetHashCode();
                    if (this.CodeLienParente != null)
                    hashCode = hashCode * 59 + this.CodeLienParente.GetHashCode();
                    // The contact fields hash exactly as stored, spaces and punctuation included,
                    // in step with the ordinal string comparison in Equals.
                    if (this.NumeroTelFixe != null)
                    hashCode = hashCode * 59 + this.NumeroTelFixe.GetHashCode();
                    if (this.NumeroPortable != null)
                    hashCode = hashCode * 59 + this.NumeroPortable.GetHashCode();
                    if (this.NumeroFax != null)
                    hashCode = hashCode * 59 + this.NumeroFax.GetHashCode();
                    if (this.Mail != null)
                    hashCode = hashCode * 59 + this.Mail.GetHashCode();
                    if (this.NumeroComptable != null)
                    hashCode = hashCode * 59 + this.NumeroComptable.GetHashCode();
                    if (this.DivorcePrononcePar != null)
                    hashCode = hashCode * 59 + this.DivorcePrononcePar.GetHashCode();
                    if (this.AvecHistoriqueMatrimoniale != null)
                    hashCode = hashCode * 59 + this.AvecHistoriqueMatrimoniale.GetHashCode();
                    if (this.HistoriqueMatrimoniale != null)
                    hashCode = hashCode * 59 + this.HistoriqueMatrimoniale.GetHashCode();
                    if (this.CodeInterventionActe != null)
                    hashCode = hashCode * 59 + this.CodeInterventionActe.GetHashCode();
                    if (this.DenominationUsageBible != null)
                    hashCode = hashCode * 59 + this.DenominationUsageBible.GetHashCode();
                    if (this.SituationMatrimoniale != null)
                    hashCode = hashCode * 59 + this.SituationMatrimoniale.GetHashCode();
                    if (this.NomNotairePacs != null)
                    hashCode = hashCode * 59 + this.NomNotairePacs.GetHashCode();
                    if (this.VilleNotairePacs != null)
                    hashCode = hashCode * 59 + this.VilleNotairePacs.GetHashCode();
                    if (this.VariablePacs != null)
                    hashCode = hashCode * 59 + this.VariablePacs.GetHashCode();
                    // The typed flags near the end go through their own GetHashCode like the
                    // earlier typed members, so a null flag and a set flag hash differently.
                    if (this.ContratRegimeLaHaye != null)
                    hashCode = hashCode * 59 + this.ContratRegimeLaHaye.GetHashCode();
                    if (this.PaysDeces != null)
                    hashCode = hashCode * 59 + this.PaysDeces.GetHashCode();
                    if (this.UniqueNoce != null)
                    hashCode = hashCode * 59 + this.UniqueNoce.GetHashCode();
                    if (this.CentreImpot != null)
                    hashCode = hashCode * 59 + this.CentreImpot.GetHashCode();
                    if (this.TypeDeNoces != null)
                    hashCode = hashCode * 59 + this.TypeDeNoces.GetHashCode();
                    // CompositionGlobale is the last value mixed in. A property added to Equals
                    // must also be added here, or instances that differ only in it would still
                    // compare unequal while hashing alike, which is allowed but weakens bucketing.
                    if (this.CompositionGlobale != null)
                    hashCode = hashCode * 59 + this.CompositionGlobale.GetHashCode();
                // The returned value may be negative after wrapping. Callers needing an index must
                // map it themselves, for example with a modulo and then taking the absolute value.
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // The method yields an empty sequence, so Validator.TryValidateObject gets no errors
            // from it, and the properties carry no DataAnnotations attributes to add any. Because
            // the interface is implemented explicitly, it can be called only through an
            // IValidatableObject reference.
            yield break;
        }
    }
}

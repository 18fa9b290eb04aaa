/*
 * Models one lot as a flat set of optional, settable values that Newtonsoft.Json writes and reads
 * under the lowercase-first names given in each DataMember attribute. Data comes in through the
 * constructor, which copies every argument into the property of the same name, or through the
 * setters. It goes out as indented JSON from ToJson, or as a one-line-per-property text dump from
 * ToString. Equals and GetHashCode walk the same properties in the same order, so lots that Equals
 * matches also hash alike, as long as each member type's own Equals and GetHashCode agree. Nothing
 * is derived, checked or cached, no call order is required, and validation reports no errors.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// [DataContract] together with [DataMember] on each property makes serialization opt-in.
    /// Json.NET, like DataContractSerializer, writes only the members that carry DataMember, under
    /// the Name that attribute gives, so a property added later without the attribute stays out of
    /// ToJson without any warning. EmitDefaultValue=false on every member tells Json.NET to leave
    /// out any member equal to its type's default, which is null for the strings and the `?` types.
    /// The class also implements IEquatable&lt;JsonLot&gt; and IValidatableObject, through the
    /// Equals overloads and the explicit Validate near the end.
    /// </summary>
    [DataContract]
    public class JsonLot : IEquatable<JsonLot>, IValidatableObject
    { 
        /// <summary>
        /// Every parameter is optional, so `new JsonLot()` builds a lot with nothing set. This is
        /// the only constructor, so Json.NET builds instances through it, matching JSON names to
        /// parameter names. What an omitted argument becomes depends on the parameter's declared
        /// type. Strings, decimals, bools and the `?` enums start null; the enum parameters declared
        /// without `?` start at their type's zero value.
        /// </summary>
        public JsonLot(decimal? lotId = default(decimal?), decimal? immeubleId = default(decimal?), string numero = default(string), string ancienNumero = default(string), JsonTypeLot type = default(JsonTypeLot), string batiment = default(string), string etage = default(string), string entree = default(string), decimal? tantiemesNombre = default(decimal?), decimal? surface = default(decimal?), decimal? surfaceCarrez = default(decimal?), decimal? constructionAnnee = default(decimal?), JsonImmeubleConstructionEpoque? constructionEpoque = default(JsonImmeubleConstructionEpoque?), bool? isSurfaceMetree = default(bool?), string secondEtage = default(string), string description = default(string), string partieCommuneSpeDescription = default(string), bool? isPartieCommuneSpeActif = default(bool?), string repriseSoft = default(string), string repriseCrpcen = default(string), string repriseId = default(string), string acquisitionDate = default(string), decimal? acquisitionPrix = default(decimal?), string designation = default(string), decimal? valeurLocative = default(decimal?), string caveNumero = default(string), string autreType = default(string), string garageNumero = default(string), string garageNombrePlaces = default(string), decimal? localUsage = default(decimal?), decimal? localSurfaceLocalPrincipal = default(decimal?), JsonPseudoBoolean localAnnexes = default(JsonPseudoBoolean), decimal? localAnnexesSurface = default(decimal?), JsonPseudoBoolean localAscenseur = default(JsonPseudoBoolean), string localParkingNombrePlaces = default(string), JsonPseudoBoolean localReserve = default(JsonPseudoBoolean), JsonPseudoBoolean localCave = default(JsonPseudoBoolean), JsonPseudoBoolean localCellier = default(JsonPseudoBoolean), JsonPseudoBoolean localVitrine = default(JsonPseudoBoolean), JsonPseudoBoolean localAireStationnement = default(JsonPseudoBoolean), JsonImmeublePerformanceEnergetique localPerformanceEnergetique = default(JsonImmeublePerformanceEnergetique), JsonImmeubleEmissionGazEffetSerre localEmissionGazEffetSerre = default(JsonImmeubleEmissionGazEffetSerre), decimal? appartementType = default(decimal?), decimal? appartementUsage = default(decimal?), JsonImmeubleDestination appartementDestination = default(JsonImmeubleDestination), string appartementNumero = default(string), string appartementPiecesPrincipalesNombre = default(string), string appartementSallesDeBainNombre = default(string), string appartementWcNombre = default(string), string appartementChambresServiceNombre = default(string), JsonImmeubleChauffageType? appartementChauffage = default(JsonImmeubleChauffageType?), JsonPseudoBoolean? appartementAscenseur = default(JsonPseudoBoolean?), JsonImmeubleEtat? appartementEtat = default(JsonImmeubleEtat?), JsonImmeubleVue? appartementVue = default(JsonImmeubleVue?), JsonImmeubleOrientation? appartementOrientation = default(JsonImmeubleOrientation?), JsonPseudoBoolean? appartementLoggia = default(JsonPseudoBoolean?), JsonPseudoBoolean? appartementCave = default(JsonPseudoBoolean?), JsonPseudoBoolean? appartementTerrasse = default(JsonPseudoBoolean?), JsonPseudoBoolean? appartementBalcon = default(JsonPseudoBoolean?), JsonPseudoBoolean? appartementCellier = default(JsonPseudoBoolean?), JsonPseudoBoolean? appartementGrenier = default(JsonPseudoBoolean?), JsonPseudoBoolean? appartementComble = default(JsonPseudoBoolean?), JsonPseudoBoolean? appartementJardin = default(JsonPseudoBoolean?), JsonPseudoBoolean? appartementPiscine = default(JsonPseudoBoolean?), JsonPseudoBoolean? appartementTennis = default(JsonPseudoBoolean?), JsonImmeublePerformanceEnergetique? appartementPerformanceEnergetique = default(JsonImmeublePerformanceEnergetique?), JsonImmeubleEmissionGazEffetSerre? appartementEmissionGazEffetSerre = default(JsonImmeubleEmissionGazEffetSerre?), bool? appartementHasChauffeEauSolaire = default(bool?), bool? appartementHasPanneauxSolaires = default(bool?), bool? appartementHasEnergieBoisBiomasse = default(bool?), bool? appartementHasPompeChaleur = default(bool?), bool? appartementHasEnergieHydraulique = default(bool?), bool? appartementHasEoliennes = default(bool?), bool? appartementHasEnergieAutre = default(bool?), string appartementParkingNombrePlaces = default(string), JsonPseudoBoolean? appartementLabelConstructionBbc2005 = default(JsonPseudoBoolean?), JsonImmeubleEnergieType? appartementEnergiePrincipale = default(JsonImmeubleEnergieType?), string appartementEquipeEnergieRenouvelable = default(string), JsonImmeubleVitrageType? appartementVitrageType = default(JsonImmeubleVitrageType?), JsonImmeubleMateriauxType? appartementMateriauxGrosOeuvreType = default(JsonImmeubleMateriauxType?), string appartementPerformanceEnergetiqueLabel = default(string))
        {
            // The constructor copies each argument straight into its property, with no conversion,
            // trimming or checks, so whatever the caller or Json.NET passes is stored as it is.
            // LotId and ImmeubleId are decimal? rather than integers. A missing id stays null and
            // is left out of the JSON. An id of 0 is not null, so it is written as "lotId": 0.
            LotId = lotId;
            ImmeubleId = immeubleId;
            // Numero and AncienNumero keep strings exactly as given. An empty string is not null,
            // so "" is still written to JSON, and in Equals it differs from a null Numero. String
            // comparison is ordinal and case-sensitive, so "A12" and "a12" make two lots unequal.
            Numero = numero;
            AncienNumero = ancienNumero;
            // Type is declared without `?`, so when the argument is omitted it holds
            // default(JsonTypeLot) rather than null. Because EmitDefaultValue is false, Json.NET
            // drops "type" from the output whenever Type equals that default, whether it was left
            // out or set to it on purpose. Reading such JSON back gives the same default, so the
            // round trip keeps the value even though the text does not show it.
            Type = type;
            // Batiment, Etage and Entree are plain text, so floors such as "RDC" or "-1" are
            // stored alike. Nothing orders or parses them, and Equals compares them character for
            // character.
            Batiment = batiment;
            Etage = etage;
            Entree = entree;
            // TantiemesNombre, Surface and SurfaceCarrez are decimal? with no range check, so zero
            // and negative values are accepted. Their default is null, not 0, so a surface of 0 is
            // still written to JSON; only null is dropped. Decimal equality ignores trailing
            // zeros, so 45.5 and 45.50 compare equal in Equals.
            TantiemesNombre = tantiemesNombre;
            Surface = surface;
            SurfaceCarrez = surfaceCarrez;
            // ConstructionAnnee is also a decimal?, so a year travels as a JSON number. A
            // fractional or out-of-range value such as 0 or 1975.5 passes through unchanged, and
            // nothing cross-checks it against ConstructionEpoque.
            ConstructionAnnee = constructionAnnee;
            // The parameter is nullable with a null default, so omitting it leaves
            // ConstructionEpoque unset and out of the JSON.
            ConstructionEpoque = constructionEpoque;
            // IsSurfaceMetree is a bool? with three states. Null is left out of the JSON, while
            // false is written as false, because false is not the default of bool?. Equals and
            // GetHashCode also keep the three states apart.
            IsSurfaceMetree = isSurfaceMetree;
            // SecondEtage, Description and PartieCommuneSpeDescription are free text with no
            // length limit or trimming. A whitespace-only value is not null, so it is still
            // written to JSON and counts as a real value in Equals.
            SecondEtage = secondEtage;
            Description = description;
            PartieCommuneSpeDescription = partieCommuneSpeDescription;
            // IsPartieCommuneSpeActif is stored independently of PartieCommuneSpeDescription.
            // Either can be set without the other, and the flag being true does not require a
            // description to be present.
            IsPartieCommuneSpeActif = isPartieCommuneSpeActif;
            // RepriseSoft, RepriseCrpcen and RepriseId are all strings, RepriseId included. An id
            // such as "0042" therefore keeps its leading zeros and is compared as text, not as a
            // number.
            RepriseSoft = repriseSoft;
            RepriseCrpcen = repriseCrpcen;
            RepriseId = repriseId;
            // AcquisitionDate is a string, not a DateTime. No parsing, format or culture is
            // applied, and Json.NET writes it back verbatim. Equals compares the text, so two
            // different spellings of the same day count as different values.
            AcquisitionDate = acquisitionDate;
            // AcquisitionPrix is a decimal?, which keeps its scale. 1500 and 1500.00 compare equal
            // and hash alike, but ToString prints each as written, using the current culture's
            // decimal separator.
            AcquisitionPrix = acquisitionPrix;
            // Designation is free text and ValeurLocative is a decimal?. Both follow the same rule
            // as the fields above: null means absent and is dropped from the JSON, and any other
            // value is kept.
            Designation = designation;
            ValeurLocative = valeurLocative;
            // CaveNumero, AutreType, GarageNumero and GarageNombrePlaces are strings.
            // GarageNombrePlaces holds a count as text, so "2", "02" and "deux" are all accepted.
            // None of them is converted to a number, and Equals treats each as a different value.
            CaveNumero = caveNumero;
            AutreType = autreType;
            GarageNumero = garageNumero;
            GarageNombrePlaces = garageNombrePlaces;
            // LocalUsage is a decimal?, so its value arrives as a number rather than as a named
            // value. LocalSurfaceLocalPrincipal is likewise a decimal? with no range check.
            LocalUsage = localUsage;
            LocalSurfaceLocalPrincipal = localSurfaceLocalPrincipal;
            // The Local* flags from LocalAnnexes to LocalAireStationnement are typed
            // JsonPseudoBoolean, while the Appartement* flags further down use JsonPseudoBoolean?.
            // An omitted argument therefore leaves a Local* flag at default(JsonPseudoBoolean) and
            // an Appartement* flag at null. In both cases the value equals its property's default,
            // so it is left out of the JSON.
            LocalAnnexes = localAnnexes;
            // LocalAnnexesSurface is not tied to LocalAnnexes. A surface may be set whatever the
            // flag holds, or the flag set with no surface. The two are stored, compared and
            // serialized separately.
            LocalAnnexesSurface = localAnnexesSurface;
            LocalAscenseur = localAscenseur;
            // LocalParkingNombrePlaces is a count kept as a string, like GarageNombrePlaces and
            // AppartementParkingNombrePlaces. None of them gets a numeric check.
            LocalParkingNombrePlaces = localParkingNombrePlaces;
            // LocalReserve, LocalCave, LocalCellier, LocalVitrine and LocalAireStationnement are
            // assigned in the same order in which they appear in ToString, Equals and GetHashCode,
            // which keeps those four listings easy to check against each other. In GetHashCode the
            // order changes the result: swapping two members there changes the hash of any lot in
            // which they hold different values.
            LocalReserve = localReserve;
            LocalCave = localCave;
            LocalCellier = localCellier;
            LocalVitrine = localVitrine;
            LocalAireStationnement = localAireStationnement;
            // LocalPerformanceEnergetique and LocalEmissionGazEffetSerre use the same types as
            // AppartementPerformanceEnergetique and AppartementEmissionGazEffetSerre, but without
            // `?`. The Local pair therefore starts at the types' defaults and the Appartement pair
            // at null. The two pairs are stored independently, and nothing copies a value from one
            // to the other.
            LocalPerformanceEnergetique = localPerformanceEnergetique;
            LocalEmissionGazEffetSerre = localEmissionGazEffetSerre;
            // AppartementType and AppartementUsage are decimal? values, not typed ones. Any number
            // is accepted, including one with a fraction, and it is sent as a JSON number.
            AppartementType = appartementType;
            AppartementUsage = appartementUsage;
            // Among the Appartement* members that are neither text, decimal? nor bool?,
            // AppartementDestination is the only one declared without `?`. When omitted it holds
            // default(JsonImmeubleDestination), which Json.NET then drops from the JSON, just as
            // it drops a null neighbour.
            AppartementDestination = appartementDestination;
            // AppartementNumero and the room counts that follow are strings. Values such as "3" or
            // "3 bis" pass through unparsed and are compared as text.
            AppartementNumero = appartementNumero;
            AppartementPiecesPrincipalesNombre = appartementPiecesPrincipalesNombre;
            AppartementSallesDeBainNombre = appartementSallesDeBainNombre;
            AppartementWcNombre = appartementWcNombre;
            AppartementChambresServiceNombre = appartementChambresServiceNombre;
            // AppartementChauffage and the nullable enum and pseudo-boolean properties after it
            // receive nullable arguments with a null default, so an omitted one stays null and
            // out of the JSON.
            AppartementChauffage = appartementChauffage;
            // AppartementAscenseur uses JsonPseudoBoolean like LocalAscenseur, but with `?`. The
            // two are independent properties, so a lot can carry one, both or neither.
            AppartementAscenseur = appartementAscenseur;
            // AppartementEtat, AppartementVue and AppartementOrientation are nullable, so null
            // means not stated and is left out of the JSON. Any non-null value is written out,
            // because each property's own default is null.
            AppartementEtat = appartementEtat;
            AppartementVue = appartementVue;
            AppartementOrientation = appartementOrientation;
            // The JsonPseudoBoolean? flags from AppartementLoggia to AppartementTennis are set one
            // by one and are not linked to the Local* flags. AppartementCave does not follow
            // LocalCave, and AppartementCellier does not follow LocalCellier.
            AppartementLoggia = appartementLoggia;
            AppartementCave = appartementCave;
            AppartementTerrasse = appartementTerrasse;
            AppartementBalcon = appartementBalcon;
            AppartementCellier = appartementCellier;
            AppartementGrenier = appartementGrenier;
            AppartementComble = appartementComble;
            AppartementJardin = appartementJardin;
            AppartementPiscine = appartementPiscine;
            AppartementTennis = appartementTennis;
            // AppartementPerformanceEnergetique is typed, while
            // AppartementPerformanceEnergetiqueLabel at the end is a free string. Neither is
            // derived from the other, so the two can disagree.
            AppartementPerformanceEnergetique = appartementPerformanceEnergetique;
            // AppartementEmissionGazEffetSerre is likewise independent of
            // LocalEmissionGazEffetSerre. Setting one does not affect the other, and the JSON
            // carries them under separate names.
            AppartementEmissionGazEffetSerre = appartementEmissionGazEffetSerre;
            // The Has* flags are bool? and fully independent, each with three states. Null is left
            // out of the JSON, while false is written. Setting any of them changes neither
            // AppartementEnergiePrincipale nor AppartementEquipeEnergieRenouvelable.
            AppartementHasChauffeEauSolaire = appartementHasChauffeEauSolaire;
            AppartementHasPanneauxSolaires = appartementHasPanneauxSolaires;
            AppartementHasEnergieBoisBiomasse = appartementHasEnergieBoisBiomasse;
            AppartementHasPompeChaleur = appartementHasPompeChaleur;
            AppartementHasEnergieHydraulique = appartementHasEnergieHydraulique;
            AppartementHasEoliennes = appartementHasEoliennes;
            AppartementHasEnergieAutre = appartementHasEnergieAutre;
            // AppartementParkingNombrePlaces is separate from LocalParkingNombrePlaces and
            // GarageNombrePlaces, and is also kept as unchecked text.
            AppartementParkingNombrePlaces = appartementParkingNombrePlaces;
            // AppartementLabelConstructionBbc2005 is a JsonPseudoBoolean? like the other
            // Appartement* flags. It follows the same rule: null is omitted from the JSON and any
            // set value is written.
            AppartementLabelConstructionBbc2005 = appartementLabelConstructionBbc2005;
            // AppartementEnergiePrincipale is a nullable typed value that is not inferred from the
            // Has* flags. A lot may therefore name a main energy that none of those flags marks,
            // or the reverse.
            AppartementEnergiePrincipale = appartementEnergiePrincipale;
            // AppartementEquipeEnergieRenouvelable is a string and is not computed from the Has*
            // flags above. A caller who wants both must set each one separately.
            AppartementEquipeEnergieRenouvelable = appartementEquipeEnergieRenouvelable;
            AppartementVitrageType = appartementVitrageType;
            // This parameter is nullable with a null default. Like the other Appartement* enum
            // arguments, it stays null, and out of the JSON, when omitted.
            AppartementMateriauxGrosOeuvreType = appartementMateriauxGrosOeuvreType;
            // This is the last assignment, after which every parameter has been copied. A new
            // property needs a parameter, an assignment here, a DataMember, a ToString line, an
            // Equals clause and a GetHashCode step. Without the Equals clause, lots that differ
            // only in that property compare equal. Without the hash step, that property simply
            // does not spread lots across hash buckets.
            AppartementPerformanceEnergetiqueLabel = appartementPerformanceEnergetiqueLabel;
        }
        
        /// <summary>
        /// Gets or Sets LotId
        /// </summary>
        [DataMember(Name="lotId", EmitDefaultValue=false)]
        public decimal? LotId { get; set; }
        /// <summary>
        /// Gets or Sets ImmeubleId
        /// </summary>
        [DataMember(Name="immeubleId", EmitDefaultValue=false)]
        public decimal? ImmeubleId { get; set; }
        /// <summary>
        /// Gets or Sets Numero
        /// </summary>
        [DataMember(Name="numero", EmitDefaultValue=false)]
        public string Numero { get; set; }
        /// <summary>
        /// Gets or Sets AncienNumero
        /// </summary>
        [DataMember(Name="ancienNumero", EmitDefaultValue=false)]
        public string AncienNumero { get; set; }
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonTypeLot Type { get; set; }
        /// <summary>
        /// Gets or Sets Batiment
        /// </summary>
        [DataMember(Name="batiment", EmitDefaultValue=false)]
        public string Batiment { get; set; }
        /// <summary>
        /// Gets or Sets Etage
        /// </summary>
        [DataMember(Name="etage", EmitDefaultValue=false)]
        public string Etage { get; set; }
        /// <summary>
        /// Gets or Sets Entree
        /// </summary>
        [DataMember(Name="entree", EmitDefaultValue=false)]
        public string Entree { get; set; }
        /// <summary>
        /// Gets or Sets TantiemesNombre
        /// </summary>
        [DataMember(Name="tantiemesNombre", EmitDefaultValue=false)]
        public decimal? TantiemesNombre { get; set; }
        /// <summary>
        /// Gets or Sets Surface
        /// </summary>
        [DataMember(Name="surface", EmitDefaultValue=false)]
        public decimal? Surface { get; set; }
        /// <summary>
        /// Gets or Sets SurfaceCarrez
        /// </summary>
        [DataMember(Name="surfaceCarrez", EmitDefaultValue=false)]
        public decimal? SurfaceCarrez { get; set; }
        /// <summary>
        /// Gets or Sets ConstructionAnnee
        /// </summary>
        [DataMember(Name="constructionAnnee", EmitDefaultValue=false)]
        public decimal? ConstructionAnnee { get; set; }
        /// <summary>
        /// Gets or Sets ConstructionEpoque
        /// </summary>
        [DataMember(Name="constructionEpoque", EmitDefaultValue=false)]
        public JsonImmeubleConstructionEpoque? ConstructionEpoque { get; set; }
        /// <summary>
        /// Gets or Sets IsSurfaceMetree
        /// </summary>
        [DataMember(Name="isSurfaceMetree", EmitDefaultValue=false)]
        public bool? IsSurfaceMetree { get; set; }
        /// <summary>
        /// Gets or Sets SecondEtage
        /// </summary>
        [DataMember(Name="secondEtage", EmitDefaultValue=false)]
        public string SecondEtage { get; set; }
        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="description", EmitDefaultValue=false)]
        public string Description { get; set; }
        /// <summary>
        /// Gets or Sets PartieCommuneSpeDescription
        /// </summary>
        [DataMember(Name="partieCommuneSpeDescription", EmitDefaultValue=false)]
        public string PartieCommuneSpeDescription { get; set; }
        /// <summary>
        /// Gets or Sets IsPartieCommuneSpeActif
        /// </summary>
        [DataMember(Name="isPartieCommuneSpeActif", EmitDefaultValue=false)]
        public bool? IsPartieCommuneSpeActif { get; set; }
        /// <summary>
        /// Gets or Sets RepriseSoft
        /// </summary>
        [DataMember(Name="repriseSoft", EmitDefaultValue=false)]
        public string RepriseSoft { get; set; }
        /// <summary>
        /// Gets or Sets RepriseCrpcen
        /// </summary>
        [DataMember(Name="repriseCrpcen", EmitDefaultValue=false)]
        public string RepriseCrpcen { get; set; }
        /// <summary>
        /// Gets or Sets RepriseId
        /// </summary>
        [DataMember(Name="repriseId", EmitDefaultValue=false)]
        public string RepriseId { get; set; }
        /// <summary>
        /// Gets or Sets AcquisitionDate
        /// </summary>
        [DataMember(Name="acquisitionDate", EmitDefaultValue=false)]
        public string AcquisitionDate { get; set; }
        /// <summary>
        /// Gets or Sets AcquisitionPrix
        /// </summary>
        [DataMember(Name="acquisitionPrix", EmitDefaultValue=false)]
        public decimal? AcquisitionPrix { get; set; }
        /// <summary>
        /// Gets or Sets Designation
        /// </summary>
        [DataMember(Name="designation", EmitDefaultValue=false)]
        public string Designation { get; set; }
        /// <summary>
        /// Gets or Sets ValeurLocative
        /// </summary>
        [DataMember(Name="valeurLocative", EmitDefaultValue=false)]
        public decimal? ValeurLocative { get; set; }
        /// <summary>
        /// Gets or Sets CaveNumero
        /// </summary>
        [DataMember(Name="caveNumero", EmitDefaultValue=false)]
        public string CaveNumero { get; set; }
        /// <summary>
        /// Gets or Sets AutreType
        /// </summary>
        [DataMember(Name="autreType", EmitDefaultValue=false)]
        public string AutreType { get; set; }
        /// <summary>
        /// Gets or Sets GarageNumero
        /// </summary>
        [DataMember(Name="garageNumero", EmitDefaultValue=false)]
        public string GarageNumero { get; set; }
        /// <summary>
        /// Gets or Sets GarageNombrePlaces
        /// </summary>
        [DataMember(Name="garageNombrePlaces", EmitDefaultValue=false)]
        public string GarageNombrePlaces { get; set; }
        /// <summary>
        /// Gets or Sets LocalUsage
        /// </summary>
        [DataMember(Name="localUsage", EmitDefaultValue=false)]
        public decimal? LocalUsage { get; set; }
        /// <summary>
        /// Gets or Sets LocalSurfaceLocalPrincipal
        /// </summary>
        [DataMember(Name="localSurfaceLocalPrincipal", EmitDefaultValue=false)]
        public decimal? LocalSurfaceLocalPrincipal { get; set; }
        /// <summary>
        /// Gets or Sets LocalAnnexes
        /// </summary>
        [DataMember(Name="localAnnexes", EmitDefaultValue=false)]
        public JsonPseudoBoolean LocalAnnexes { get; set; }
        /// <summary>
        /// Gets or Sets LocalAnnexesSurface
        /// </summary>
        [DataMember(Name="localAnnexesSurface", EmitDefaultValue=false)]
        public decimal? LocalAnnexesSurface { get; set; }
        /// <summary>
        /// Gets or Sets LocalAscenseur
        /// </summary>
        [DataMember(Name="localAscenseur", EmitDefaultValue=false)]
        public JsonPseudoBoolean LocalAscenseur { get; set; }
        /// <summary>
        /// Gets or Sets LocalParkingNombrePlaces
        /// </summary>
        [DataMember(Name="localParkingNombrePlaces", EmitDefaultValue=false)]
        public string LocalParkingNombrePlaces { get; set; }
        /// <summary>
        /// Gets or Sets LocalReserve
        /// </summary>
        [DataMember(Name="localReserve", EmitDefaultValue=false)]
        public JsonPseudoBoolean LocalReserve { get; set; }
        /// <summary>
        /// Gets or Sets LocalCave
        /// </summary>
        [DataMember(Name="localCave", EmitDefaultValue=false)]
        public JsonPseudoBoolean LocalCave { get; set; }
        /// <summary>
        /// Gets or Sets LocalCellier
        /// </summary>
        [DataMember(Name="localCellier", EmitDefaultValue=false)]
        public JsonPseudoBoolean LocalCellier { get; set; }
        /// <summary>
        /// Gets or Sets LocalVitrine
        /// </summary>
        [DataMember(Name="localVitrine", EmitDefaultValue=false)]
        public JsonPseudoBoolean LocalVitrine { get; set; }
        /// <summary>
        /// Gets or Sets LocalAireStationnement
        /// </summary>
        [DataMember(Name="localAireStationnement", EmitDefaultValue=false)]
        public JsonPseudoBoolean LocalAireStationnement { get; set; }
        /// <summary>
        /// Gets or Sets LocalPerformanceEnergetique
        /// </summary>
        [DataMember(Name="localPerformanceEnergetique", EmitDefaultValue=false)]
        public JsonImmeublePerformanceEnergetique LocalPerformanceEnergetique { get; set; }
        /// <summary>
        /// Gets or Sets LocalEmissionGazEffetSerre
        /// </summary>
        [DataMember(Name="localEmissionGazEffetSerre", EmitDefaultValue=false)]
        public JsonImmeubleEmissionGazEffetSerre LocalEmissionGazEffetSerre { get; set; }
        /// <summary>
        /// Gets or Sets AppartementType
        /// </summary>
        [DataMember(Name="appartementType", EmitDefaultValue=false)]
        public decimal? AppartementType { get; set; }
        /// <summary>
        /// Gets or Sets AppartementUsage
        /// </summary>
        [DataMember(Name="appartementUsage", EmitDefaultValue=false)]
        public decimal? AppartementUsage { get; set; }
        /// <summary>
        /// Gets or Sets AppartementDestination
        /// </summary>
        [DataMember(Name="appartementDestination", EmitDefaultValue=false)]
        public JsonImmeubleDestination AppartementDestination { get; set; }
        /// <summary>
        /// Gets or Sets AppartementNumero
        /// </summary>
        [DataMember(Name="appartementNumero", EmitDefaultValue=false)]
        public string AppartementNumero { get; set; }
        /// <summary>
        /// Gets or Sets AppartementPiecesPrincipalesNombre
        /// </summary>
        [DataMember(Name="appartementPiecesPrincipalesNombre", EmitDefaultValue=false)]
        public string AppartementPiecesPrincipalesNombre { get; set; }
        /// <summary>
        /// Gets or Sets AppartementSallesDeBainNombre
        /// </summary>
        [DataMember(Name="appartementSallesDeBainNombre", EmitDefaultValue=false)]
        public string AppartementSallesDeBainNombre { get; set; }
        /// <summary>
        /// Gets or Sets AppartementWcNombre
        /// </summary>
        [DataMember(Name="appartementWcNombre", EmitDefaultValue=false)]
        public string AppartementWcNombre { get; set; }
        /// <summary>
        /// Gets or Sets AppartementChambresServiceNombre
        /// </summary>
        [DataMember(Name="appartementChambresServiceNombre", EmitDefaultValue=false)]
        public string AppartementChambresServiceNombre { get; set; }
        /// <summary>
        /// Gets or Sets AppartementChauffage
        /// </summary>
        [DataMember(Name="appartementChauffage", EmitDefaultValue=false)]
        public JsonImmeubleChauffageType? AppartementChauffage { get; set; }
        /// <summary>
        /// Gets or Sets AppartementAscenseur
        /// </summary>
        [DataMember(Name="appartementAscenseur", EmitDefaultValue=false)]
        public JsonPseudoBoolean? AppartementAscenseur { get; set; }
        /// <summary>
        /// Gets or Sets AppartementEtat
        /// </summary>
        [DataMember(Name="appartementEtat", EmitDefaultValue=false)]
        public JsonImmeubleEtat? AppartementEtat { get; set; }
        /// <summary>
        /// Gets or Sets AppartementVue
        /// </summary>
        [DataMember(Name="appartementVue", EmitDefaultValue=false)]
        public JsonImmeubleVue? AppartementVue { get; set; }
        /// <summary>
        /// Gets or Sets AppartementOrientation
        /// </summary>
        [DataMember(Name="appartementOrientation", EmitDefaultValue=false)]
        public JsonImmeubleOrientation? AppartementOrientation { get; set; }
        /// <summary>
        /// Gets or Sets AppartementLoggia
        /// </summary>
        [DataMember(Name="appartementLoggia", EmitDefaultValue=false)]
        public JsonPseudoBoolean? AppartementLoggia { get; set; }
        /// <summary>
        /// Gets or Sets AppartementCave
        /// </summary>
        [DataMember(Name="appartementCave", EmitDefaultValue=false)]
        public JsonPseudoBoolean? AppartementCave { get; set; }
        /// <summary>
        /// Gets or Sets AppartementTerrasse
        /// </summary>
        [DataMember(Name="appartementTerrasse", EmitDefaultValue=false)]
        public JsonPseudoBoolean? AppartementTerrasse { get; set; }
        /// <summary>
        /// Gets or Sets AppartementBalcon
        /// </summary>
        [DataMember(Name="appartementBalcon", EmitDefaultValue=false)]
        public JsonPseudoBoolean? AppartementBalcon { get; set; }
        /// <summary>
        /// Gets or Sets AppartementCellier
        /// </summary>
        [DataMember(Name="appartementCellier", EmitDefaultValue=false)]
        public JsonPseudoBoolean? AppartementCellier { get; set; }
        /// <summary>
        /// Gets or Sets AppartementGrenier
        /// </summary>
        [DataMember(Name="appartementGrenier", EmitDefaultValue=false)]
        public JsonPseudoBoolean? AppartementGrenier { get; set; }
        /// <summary>
        /// Gets or Sets AppartementComble
        /// </summary>
        [DataMember(Name="appartementComble", EmitDefaultValue=false)]
        public JsonPseudoBoolean? AppartementComble { get; set; }
        /// <summary>
        /// Gets or Sets AppartementJardin
        /// </summary>
        [DataMember(Name="appartementJardin", EmitDefaultValue=false)]
        public JsonPseudoBoolean? AppartementJardin { get; set; }
        /// <summary>
        /// Gets or Sets AppartementPiscine
        /// </summary>
        [DataMember(Name="appartementPiscine", EmitDefaultValue=false)]
        public JsonPseudoBoolean? AppartementPiscine { get; set; }
        /// <summary>
        /// Gets or Sets AppartementTennis
        /// </summary>
        [DataMember(Name="appartementTennis", EmitDefaultValue=false)]
        public JsonPseudoBoolean? AppartementTennis { get; set; }
        /// <summary>
        /// Gets or Sets AppartementPerformanceEnergetique
        /// </summary>
        [DataMember(Name="appartementPerformanceEnergetique", EmitDefaultValue=false)]
        public JsonImmeublePerformanceEnergetique? AppartementPerformanceEnergetique { get; set; }
        /// <summary>
        /// Gets or Sets AppartementEmissionGazEffetSerre
        /// </summary>
        [DataMember(Name="appartementEmissionGazEffetSerre", EmitDefaultValue=false)]
        public JsonImmeubleEmissionGazEffetSerre? AppartementEmissionGazEffetSerre { get; set; }
        /// <summary>
        /// Gets or Sets AppartementHasChauffeEauSolaire
        /// </summary>
        [DataMember(Name="appartementHasChauffeEauSolaire", EmitDefaultValue=false)]
        public bool? AppartementHasChauffeEauSolaire { get; set; }
        /// <summary>
        /// Gets or Sets AppartementHasPanneauxSolaires
        /// </summary>
        [DataMember(Name="appartementHasPanneauxSolaires", EmitDefaultValue=false)]
        public bool? AppartementHasPanneauxSolaires { get; set; }
        /// <summary>
        /// Gets or Sets AppartementHasEnergieBoisBiomasse
        /// </summary>
        [DataMember(Name="appartementHasEnergieBoisBiomasse", EmitDefaultValue=false)]
        public bool? AppartementHasEnergieBoisBiomasse { get; set; }
        /// <summary>
        /// Gets or Sets AppartementHasPompeChaleur
        /// </summary>
        [DataMember(Name="appartementHasPompeChaleur", EmitDefaultValue=false)]
        public bool? AppartementHasPompeChaleur { get; set; }
        /// <summary>
        /// Gets or Sets AppartementHasEnergieHydraulique
        /// </summary>
        [DataMember(Name="appartementHasEnergieHydraulique", EmitDefaultValue=false)]
        public bool? AppartementHasEnergieHydraulique { get; set; }
        /// <summary>
        /// Gets or Sets AppartementHasEoliennes
        /// </summary>
        [DataMember(Name="appartementHasEoliennes", EmitDefaultValue=false)]
        public bool? AppartementHasEoliennes { get; set; }
        /// <summary>
        /// Gets or Sets AppartementHasEnergieAutre
        /// </summary>
        [DataMember(Name="appartementHasEnergieAutre", EmitDefaultValue=false)]
        public bool? AppartementHasEnergieAutre { get; set; }
        /// <summary>
        /// Gets or Sets AppartementParkingNombrePlaces
        /// </summary>
        [DataMember(Name="appartementParkingNombrePlaces", EmitDefaultValue=false)]
        public string AppartementParkingNombrePlaces { get; set; }
        /// <summary>
        /// Gets or Sets AppartementLabelConstructionBbc2005
        /// </summary>
        [DataMember(Name="appartementLabelConstructionBbc2005", EmitDefaultValue=false)]
        public JsonPseudoBoolean? AppartementLabelConstructionBbc2005 { get; set; }
        /// <summary>
        /// Gets or Sets AppartementEnergiePrincipale
        /// </summary>
        [DataMember(Name="appartementEnergiePrincipale", EmitDefaultValue=false)]
        public JsonImmeubleEnergieType? AppartementEnergiePrincipale { get; set; }
        /// <summary>
        /// Gets or Sets AppartementEquipeEnergieRenouvelable
        /// </summary>
        [DataMember(Name="appartementEquipeEnergieRenouvelable", EmitDefaultValue=false)]
        public string AppartementEquipeEnergieRenouvelable { get; set; }
        /// <summary>
        /// Gets or Sets AppartementVitrageType
        /// </summary>
        [DataMember(Name="appartementVitrageType", EmitDefaultValue=false)]
        public JsonImmeubleVitrageType? AppartementVitrageType { get; set; }
        /// <summary>
        /// Gets or Sets AppartementMateriauxGrosOeuvreType
        /// </summary>
        [DataMember(Name="appartementMateriauxGrosOeuvreType", EmitDefaultValue=false)]
        public JsonImmeubleMateriauxType? AppartementMateriauxGrosOeuvreType { get; set; }
        /// <summary>
        /// Gets or Sets AppartementPerformanceEnergetiqueLabel
        /// </summary>
        [DataMember(Name="appartementPerformanceEnergetiqueLabel", EmitDefaultValue=false)]
        public string AppartementPerformanceEnergetiqueLabel { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a human-readable dump, not JSON. It writes one "  Name: value" line per
            // property between a "class JsonLot {" header and a closing brace, so the result
            // should not be parsed back into a lot.
            var sb = new StringBuilder();
            // The header and every entry end in "\n" rather than Environment.NewLine, so the text
            // is the same on every platform.
            sb.Append("class JsonLot {\n");
            // StringBuilder.Append of a null value appends nothing, so an unset LotId prints as "
            // LotId: " followed by nothing. Unlike ToJson, which drops defaults, ToString lists
            // every property, so each name always appears in the output.
            sb.Append("  LotId: ").Append(LotId).Append("\n");
            sb.Append("  ImmeubleId: ").Append(ImmeubleId).Append("\n");
            sb.Append("  Numero: ").Append(Numero).Append("\n");
            sb.Append("  AncienNumero: ").Append(AncienNumero).Append("\n");
            // Type and the other typed values are printed through their own ToString. The text
            // shown therefore depends on those types, not on the DataMember names used in the
            // JSON.
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  Batiment: ").Append(Batiment).Append("\n");
            sb.Append("  Etage: ").Append(Etage).Append("\n");
            sb.Append("  Entree: ").Append(Entree).Append("\n");
            sb.Append("  TantiemesNombre: ").Append(TantiemesNombre).Append("\n");
            // Decimals are formatted through their ToString, which uses the current culture, so
            // under a French culture a Surface of 12.5 prints as "12,5". The same value in ToJson
            // is written with a dot.
            sb.Append("  Surface: ").Append(Surface).Append("\n");
            sb.Append("  SurfaceCarrez: ").Append(SurfaceCarrez).Append("\n");
            sb.Append("  ConstructionAnnee: ").Append(ConstructionAnnee).Append("\n");
            // ConstructionEpoque, like every other nullable typed member, prints nothing after its
            // label when null. The entry itself is still present.
            sb.Append("  ConstructionEpoque: ").Append(ConstructionEpoque).Append("\n");
            // Booleans print as True or False, capitalised as Boolean.ToString gives them, whereas
            // ToJson writes lowercase true and false.
            sb.Append("  IsSurfaceMetree: ").Append(IsSurfaceMetree).Append("\n");
            sb.Append("  SecondEtage: ").Append(SecondEtage).Append("\n");
            // A description that contains line breaks is appended as it is. Its text then runs
            // over several output lines, so the one-line-per-property pattern no longer holds for
            // that entry.
            sb.Append("  Description: ").Append(Description).Append("\n");
            sb.Append("  PartieCommuneSpeDescription: ").Append(PartieCommuneSpeDescription).Append("\n");
            sb.Append("  IsPartieCommuneSpeActif: ").Append(IsPartieCommuneSpeActif).Append("\n");
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            // AcquisitionDate is printed exactly as stored, since it is text; no date formatting
            // happens here.
            sb.Append("  AcquisitionDate: ").Append(AcquisitionDate).Append("\n");
            sb.Append("  AcquisitionPrix: ").Append(AcquisitionPrix).Append("\n");
            sb.Append("  Designation: ").Append(Designation).Append("\n");
            sb.Append("  ValeurLocative: ").Append(ValeurLocative).Append("\n");
            sb.Append("  CaveNumero: ").Append(CaveNumero).Append("\n");
            sb.Append("  AutreType: ").Append(AutreType).Append("\n");
            sb.Append("  GarageNumero: ").Append(GarageNumero).Append("\n");
            sb.Append("  GarageNombrePlaces: ").Append(GarageNombrePlaces).Append("\n");
            sb.Append("  LocalUsage: ").Append(LocalUsage).Append("\n");
            sb.Append("  LocalSurfaceLocalPrincipal: ").Append(LocalSurfaceLocalPrincipal).Append("\n");
            sb.Append("  LocalAnnexes: ").Append(LocalAnnexes).Append("\n");
            sb.Append("  LocalAnnexesSurface: ").Append(LocalAnnexesSurface).Append("\n");
            sb.Append("  LocalAscenseur: ").Append(LocalAscenseur).Append("\n");
            sb.Append("  LocalParkingNombrePlaces: ").Append(LocalParkingNombrePlaces).Append("\n");
            sb.Append("  LocalReserve: ").Append(LocalReserve).Append("\n");
            sb.Append("  LocalCave: ").Append(LocalCave).Append("\n");
            sb.Append("  LocalCellier: ").Append(LocalCellier).Append("\n");
            sb.Append("  LocalVitrine: ").Append(LocalVitrine).Append("\n");
            sb.Append("  LocalAireStationnement: ").Append(LocalAireStationnement).Append("\n");
            sb.Append("  LocalPerformanceEnergetique: ").Append(LocalPerformanceEnergetique).Append("\n");
            sb.Append("  LocalEmissionGazEffetSerre: ").Append(LocalEmissionGazEffetSerre).Append("\n");
            sb.Append("  AppartementType: ").Append(AppartementType).Append("\n");
            sb.Append("  AppartementUsage: ").Append(AppartementUsage).Append("\n");
            sb.Append("  AppartementDestination: ").Append(AppartementDestination).Append("\n");
            sb.Append("  AppartementNumero: ").Append(AppartementNumero).Append("\n");
            sb.Append("  AppartementPiecesPrincipalesNombre: ").Append(AppartementPiecesPrincipalesNombre).Append("\n");
            sb.Append("  AppartementSallesDeBainNombre: ").Append(AppartementSallesDeBainNombre).Append("\n");
            sb.Append("  AppartementWcNombre: ").Append(AppartementWcNombre).Append("\n");
            sb.Append("  AppartementChambresServiceNombre: ").Append(AppartementChambresServiceNombre).Append("\n");
            sb.Append("  AppartementChauffage: ").Append(AppartementChauffage).Append("\n");
            sb.Append("  AppartementAscenseur: ").Append(AppartementAscenseur).Append("\n");
            sb.Append("  AppartementEtat: ").Append(AppartementEtat).Append("\n");
            sb.Append("  AppartementVue: ").Append(AppartementVue).Append("\n");
            sb.Append("  AppartementOrientation: ").Append(AppartementOrientation).Append("\n");
            sb.Append("  AppartementLoggia: ").Append(AppartementLoggia).Append("\n");
            sb.Append("  AppartementCave: ").Append(AppartementCave).Append("\n");
            sb.Append("  AppartementTerrasse: ").Append(AppartementTerrasse).Append("\n");
            sb.Append("  AppartementBalcon: ").Append(AppartementBalcon).Append("\n");
            sb.Append("  AppartementCellier: ").Append(AppartementCellier).Append("\n");
            sb.Append("  AppartementGrenier: ").Append(AppartementGrenier).Append("\n");
            sb.Append("  AppartementComble: ").Append(AppartementComble).Append("\n");
            sb.Append("  AppartementJardin: ").Append(AppartementJardin).Append("\n");
            sb.Append("  AppartementPiscine: ").Append(AppartementPiscine).Append("\n");
            sb.Append("  AppartementTennis: ").Append(AppartementTennis).Append("\n");
            sb.Append("  AppartementPerformanceEnergetique: ").Append(AppartementPerformanceEnergetique).Append("\n");
            sb.Append("  AppartementEmissionGazEffetSerre: ").Append(AppartementEmissionGazEffetSerre).Append("\n");
            // The Has* flags print as empty, True or False, so all three states stay visible in
            // the dump.
            sb.Append("  AppartementHasChauffeEauSolaire: ").Append(AppartementHasChauffeEauSolaire).Append("\n");
            sb.Append("  AppartementHasPanneauxSolaires: ").Append(AppartementHasPanneauxSolaires).Append("\n");
            sb.Append("  AppartementHasEnergieBoisBiomasse: ").Append(AppartementHasEnergieBoisBiomasse).Append("\n");
            sb.Append("  AppartementHasPompeChaleur: ").Append(AppartementHasPompeChaleur).Append("\n");
            sb.Append("  AppartementHasEnergieHydraulique: ").Append(AppartementHasEnergieHydraulique).Append("\n");
            sb.Append("  AppartementHasEoliennes: ").Append(AppartementHasEoliennes).Append("\n");
            sb.Append("  AppartementHasEnergieAutre: ").Append(AppartementHasEnergieAutre).Append("\n");
            sb.Append("  AppartementParkingNombrePlaces: ").Append(AppartementParkingNombrePlaces).Append("\n");
            // AppartementLabelConstructionBbc2005 prints through JsonPseudoBoolean's own ToString,
            // so its text comes from that type rather than from Boolean.
            sb.Append("  AppartementLabelConstructionBbc2005: ").Append(AppartementLabelConstructionBbc2005).Append("\n");
            sb.Append("  AppartementEnergiePrincipale: ").Append(AppartementEnergiePrincipale).Append("\n");
            sb.Append("  AppartementEquipeEnergieRenouvelable: ").Append(AppartementEquipeEnergieRenouvelable).Append("\n");
            sb.Append("  AppartementVitrageType: ").Append(AppartementVitrageType).Append("\n");
            sb.Append("  AppartementMateriauxGrosOeuvreType: ").Append(AppartementMateriauxGrosOeuvreType).Append("\n");
            sb.Append("  AppartementPerformanceEnergetiqueLabel: ").Append(AppartementPerformanceEnergetiqueLabel).Append("\n");
            // The closing brace is followed by "\n", so the string ends with a newline and dumps
            // written one after another stay separated.
            sb.Append("}\n");
            // A fresh string is built on every call and nothing is cached. A change to any
            // property shows up on the next call.
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes this instance with Json.NET in indented form, using the DataMember names
            // and dropping every member that equals its default. For example, new JsonLot { Numero
            // = "12", Surface = 40 } yields JSON holding only "numero" and "surface".
            // JsonConvert's global DefaultSettings, if the program sets them, apply here too. The
            // method is virtual, so a derived model may replace it.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // `as` yields null both for a null input and for any object that is not a JsonLot, and
            // the typed overload returns false for null. Comparing with a string or with null
            // therefore gives false instead of throwing. An instance of a type derived from
            // JsonLot passes the cast and is compared on these properties only.
            return this.Equals(input as JsonLot);
        }

        /// <summary>
        /// Returns true if JsonLot instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonLot to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonLot input)
        {
            // The null check comes first because the first clause below reads input.LotId, which
            // would throw NullReferenceException on a null input. Comparing a lot with itself
            // passes every clause and returns true.
            if (input == null)
                return false;

            // Each clause has the form `a == b || (a != null && a.Equals(b))`. The == settles the
            // cases where both sides are null or both hold equal values. If this side is null and
            // the other is not, both parts fail and the clause is false. The clauses are joined
            // with &&, so evaluation stops at the first property that differs, and a lot that
            // differs only in its last property is checked all the way down.
            return 
                (
                    this.LotId == input.LotId ||
                    (this.LotId != null &&
                    this.LotId.Equals(input.LotId))
                ) && 
                (
                    this.ImmeubleId == input.ImmeubleId ||
                    (this.ImmeubleId != null &&
                    this.ImmeubleId.Equals(input.ImmeubleId))
                ) && 
                (
                    this.Numero == input.Numero ||
                    (this.Numero != null &&
                    this.Numero.Equals(input.Numero))
                ) && 
                (
                    this.AncienNumero == input.AncienNumero ||
                    (this.AncienNumero != null &&
                    this.AncienNumero.Equals(input.AncienNumero))
                ) && 
                (
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
                ) && 
                (
                    this.Batiment == input.Batiment ||
                    (this.Batiment != null &&
                    this.Batiment.Equals(input.Batiment))
                ) && 
                (
                    this.Etage == input.Etage ||
                    (this.Etage != null &&
                    this.Etage.Equals(input.Etage))
                ) && 
                (
                    this.Entree == input.Entree ||
                    (this.Entree != null &&
                    this.Entree.Equals(input.Entree))
                ) && 
                (
                    this.TantiemesNombre == input.TantiemesNombre ||
                    (this.TantiemesNombre != null &&
                    this.TantiemesNombre.Equals(input.TantiemesNombre))
                ) && 
                (
                    this.Surface == input.Surface ||
                    (this.Surface != null &&
                    this.Surface.Equals(input.Surface))
                ) && 
                (
                    this.SurfaceCarrez == input.SurfaceCarrez ||
                    (this.SurfaceCarrez != null &&
                    this.SurfaceCarrez.Equals(input.SurfaceCarrez))
                ) && 
                (
                    this.ConstructionAnnee == input.ConstructionAnnee ||
                    (this.ConstructionAnnee != null &&
                    this.ConstructionAnnee.Equals(input.ConstructionAnnee))
                ) && 
                (
                    this.ConstructionEpoque == input.ConstructionEpoque ||
                    (this.ConstructionEpoque != null &&
                    this.ConstructionEpoque.Equals(input.ConstructionEpoque))
                ) && 
                (
                    this.IsSurfaceMetree == input.IsSurfaceMetree ||
                    (this.IsSurfaceMetree != null &&
                    this.IsSurfaceMetree.Equals(input.IsSurfaceMetree))
                ) && 
                (
                    this.SecondEtage == input.SecondEtage ||
                    (this.SecondEtage != null &&
                    this.SecondEtage.Equals(input.SecondEtage))
                ) && 
                (
                    this.Description == input.Description ||
                    (this.Description != null &&
                    this.Description.Equals(input.Description))
                ) && 
                (
                    this.PartieCommuneSpeDescription == input.PartieCommuneSpeDescription ||
                    (this.PartieCommuneSpeDescription != null &&
                    this.PartieCommuneSpeDescription.Equals(input.PartieCommuneSpeDescription))
                ) && 
                (
                    this.IsPartieCommuneSpeActif == input.IsPartieCommuneSpeActif ||
                    (this.IsPartieCommuneSpeActif != null &&
                    this.IsPartieCommuneSpeActif.Equals(input.IsPartieCommuneSpeActif))
                ) && 
                (
                    this.RepriseSoft == input.RepriseSoft ||
                    (this.RepriseSoft != null &&
                    this.RepriseSoft.Equals(input.RepriseSoft))
                ) && 
                (
                    this.RepriseCrpcen == input.RepriseCrpcen ||
                    (this.RepriseCrpcen != null &&
                    this.RepriseCrpcen.Equals(input.RepriseCrpcen))
                ) && 
                (
                    this.RepriseId == input.RepriseId ||
                    (this.RepriseId != null &&
                    this.RepriseId.Equals(input.RepriseId))
                ) && 
                (
                    this.AcquisitionDate == input.AcquisitionDate ||
                    (this.AcquisitionDate != null &&
                    this.AcquisitionDate.Equals(input.AcquisitionDate))
                ) && 
                (
                    this.AcquisitionPrix == input.AcquisitionPrix ||
                    (this.AcquisitionPrix != null &&
                    this.AcquisitionPrix.Equals(input.AcquisitionPrix))
                ) && 
                (
                    this.Designation == input.Designation ||
                    (this.Designation != null &&
                    this.Designation.Equals(input.Designation))
                ) && 
                (
                    this.ValeurLocative == input.ValeurLocative ||
                    (this.ValeurLocative != null &&
                    this.ValeurLocative.Equals(input.ValeurLocative))
                ) && 
                (
                    this.CaveNumero == input.CaveNumero ||
                    (this.CaveNumero != null &&
                    this.CaveNumero.Equals(input.CaveNumero))
                ) && 
                (
                    this.AutreType == input.AutreType ||
                    (this.AutreType != null &&
                    this.AutreType.Equals(input.AutreType))
                ) && 
                (
                    this.GarageNumero == input.GarageNumero ||
                    (this.GarageNumero != null &&
                    this.GarageNumero.Equals(input.GarageNumero))
                ) && 
                (
                    this.GarageNombrePlaces == input.GarageNombrePlaces ||
                    (this.GarageNombrePlaces != null &&
                    this.GarageNombrePlaces.Equals(input.GarageNombrePlaces))
                ) && 
                (
                    this.LocalUsage == input.LocalUsage ||
                    (this.LocalUsage != null &&
                    this.LocalUsage.Equals(input.LocalUsage))
                ) && 
                (
                    this.LocalSurfaceLocalPrincipal == input.LocalSurfaceLocalPrincipal ||
                    (this.LocalSurfaceLocalPrincipal != null &&
                    this.LocalSurfaceLocalPrincipal.Equals(input.LocalSurfaceLocalPrincipal))
                ) && 
                (
                    this.LocalAnnexes == input.LocalAnnexes ||
                    (this.LocalAnnexes != null &&
                    this.LocalAnnexes.Equals(input.LocalAnnexes))
                ) && 
                (
                    this.LocalAnnexesSurface == input.LocalAnnexesSurface ||
                    (this.LocalAnnexesSurface != null &&
                    this.LocalAnnexesSurface.Equals(input.LocalAnnexesSurface))
                ) && 
                (
                    this.LocalAscenseur == input.LocalAscenseur ||
                    (this.LocalAscenseur != null &&
                    this.LocalAscenseur.Equals(input.LocalAscenseur))
                ) && 
                (
                    this.LocalParkingNombrePlaces == input.LocalParkingNombrePlaces ||
                    (this.LocalParkingNombrePlaces != null &&
                    this.LocalParkingNombrePlaces.Equals(input.LocalParkingNombrePlaces))
                ) && 
                (
                    this.LocalReserve == input.LocalReserve ||
                    (this.LocalReserve != null &&
                    this.LocalReserve.Equals(input.LocalReserve))
                ) && 
                (
                    this.LocalCave == input.LocalCave ||
                    (this.LocalCave != null &&
                    this.LocalCave.Equals(input.LocalCave))
                ) && 
                (
                    this.LocalCellier == input.LocalCellier ||
                    (this.LocalCellier != null &&
                    this.LocalCellier.Equals(input.LocalCellier))
                ) && 
                (
                    this.LocalVitrine == input.LocalVitrine ||
                    (this.LocalVitrine != null &&
                    this.LocalVitrine.Equals(input.LocalVitrine))
                ) && 
                (
                    this.LocalAireStationnement == input.LocalAireStationnement ||
                    (this.LocalAireStationnement != null &&
                    this.LocalAireStationnement.Equals(input.LocalAireStationnement))
                ) && 
                (
                    this.LocalPerformanceEnergetique == input.LocalPerformanceEnergetique ||
                    (this.LocalPerformanceEnergetique != null &&
                    this.LocalPerformanceEnergetique.Equals(input.LocalPerformanceEnergetique))
                ) && 
                (
                    this.LocalEmissionGazEffetSerre == input.LocalEmissionGazEffetSerre ||
                    (this.LocalEmissionGazEffetSerre != null &&
                    this.LocalEmissionGazEffetSerre.Equals(input.LocalEmissionGazEffetSerre))
                ) && 
                (
                    this.AppartementType == input.AppartementType ||
                    (this.AppartementType != null &&
                    this.AppartementType.Equals(input.AppartementType))
                ) && 
                (
                    this.AppartementUsage == input.AppartementUsage ||
                    (this.AppartementUsage != null &&
                    this.AppartementUsage.Equals(input.AppartementUsage))
                ) && 
                (
                    this.AppartementDestination == input.AppartementDestination ||
                    (this.AppartementDestination != null &&
                    this.AppartementDestination.Equals(input.AppartementDestination))
                ) && 
                (
                    this.AppartementNumero == input.AppartementNumero ||
                    (this.AppartementNumero != null &&
                    this.AppartementNumero.Equals(input.AppartementNumero))
                ) && 
                (
                    this.AppartementPiecesPrincipalesNombre == input.AppartementPiecesPrincipalesNombre ||
                    (this.AppartementPiecesPrincipalesNombre != null &&
                    this.AppartementPiecesPrincipalesNombre.Equals(input.AppartementPiecesPrincipalesNombre))
                ) && 
                (
                    this.AppartementSallesDeBainNombre == input.AppartementSallesDeBainNombre ||
                    (this.AppartementSallesDeBainNombre != null &&
                    this.AppartementSallesDeBainNombre.Equals(input.AppartementSallesDeBainNombre))
                ) && 
                (
                    this.AppartementWcNombre == input.AppartementWcNombre ||
                    (this.AppartementWcNombre != null &&
                    this.AppartementWcNombre.Equals(input.AppartementWcNombre))
                ) && 
                (
                    this.AppartementChambresServiceNombre == input.AppartementChambresServiceNombre ||
                    (this.AppartementChambresServiceNombre != null &&
                    this.AppartementChambresServiceNombre.Equals(input.AppartementChambresServiceNombre))
                ) && 
                (
                    this.AppartementChauffage == input.AppartementChauffage ||
                    (this.AppartementChauffage != null &&
                    this.AppartementChauffage.Equals(input.AppartementChauffage))
                ) && 
                (
                    this.AppartementAscenseur == input.AppartementAscenseur ||
                    (this.AppartementAscenseur != null &&
                    this.AppartementAscenseur.Equals(input.AppartementAscenseur))
                ) && 
                (
                    this.AppartementEtat == input.AppartementEtat ||
                    (this.AppartementEtat != null &&
                    this.AppartementEtat.Equals(input.AppartementEtat))
                ) && 
                (
                    this.AppartementVue == input.AppartementVue ||
                    (this.AppartementVue != null &&
                    this.AppartementVue.Equals(input.AppartementVue))
                ) && 
                (
                    this.AppartementOrientation == input.AppartementOrientation ||
                    (this.AppartementOrientation != null &&
                    this.AppartementOrientation.Equals(input.AppartementOrientation))
                ) && 
                (
                    this.AppartementLoggia == input.AppartementLoggia ||
                    (this.AppartementLoggia != null &&
                    this.AppartementLoggia.Equals(input.AppartementLoggia))
                ) && 
                (
                    this.AppartementCave == input.AppartementCave ||
                    (this.AppartementCave != null &&
                    this.AppartementCave.Equals(input.AppartementCave))
                ) && 
                (
                    this.AppartementTerrasse == input.AppartementTerrasse ||
                    (this.AppartementTerrasse != null &&
                    this.AppartementTerrasse.Equals(input.AppartementTerrasse))
                ) && 
                (
                    this.AppartementBalcon == input.AppartementBalcon ||
                    (this.AppartementBalcon != null &&
                    this.AppartementBalcon.Equals(input.AppartementBalcon))
                ) && 
                (
                    this.AppartementCellier == input.AppartementCellier ||
                    (this.AppartementCellier != null &&
                    this.AppartementCellier.Equals(input.AppartementCellier))
                ) && 
                (
                    this.AppartementGrenier == input.AppartementGrenier ||
                    (this.AppartementGrenier != null &&
                    this.AppartementGrenier.Equals(input.AppartementGrenier))
                ) && 
                (
                    this.AppartementComble == input.AppartementComble ||
                    (this.AppartementComble != null &&
                    this.AppartementComble.Equals(input.AppartementComble))
                ) && 
                (
                    this.AppartementJardin == input.AppartementJardin ||
                    (this.AppartementJardin != null &&
                    this.AppartementJardin.Equals(input.AppartementJardin))
                ) && 
                (
                    this.AppartementPiscine == input.AppartementPiscine ||
                    (this.AppartementPiscine != null &&
                    this.AppartementPiscine.Equals(input.AppartementPiscine))
                ) && 
                (
                    this.AppartementTennis == input.AppartementTennis ||
                    (this.AppartementTennis != null &&
                    this.AppartementTennis.Equals(input.AppartementTennis))
                ) && 
                (
                    this.AppartementPerformanceEnergetique == input.AppartementPerformanceEnergetique ||
                    (this.AppartementPerformanceEnergetique != null &&
                    this.AppartementPerformanceEnergetique.Equals(input.AppartementPerformanceEnergetique))
                ) && 
                (
                    this.AppartementEmissionGazEffetSerre == input.AppartementEmissionGazEffetSerre ||
                    (this.AppartementEmissionGazEffetSerre != null &&
                    this.AppartementEmissionGazEffetSerre.Equals(input.AppartementEmissionGazEffetSerre))
                ) && 
                (
                    this.AppartementHasChauffeEauSolaire == input.AppartementHasChauffeEauSolaire ||
                    (this.AppartementHasChauffeEauSolaire != null &&
                    this.AppartementHasChauffeEauSolaire.Equals(input.AppartementHasChauffeEauSolaire))
                ) && 
                (
                    this.AppartementHasPanneauxSolaires == input.AppartementHasPanneauxSolaires ||
                    (this.AppartementHasPanneauxSolaires != null &&
                    this.AppartementHasPanneauxSolaires.Equals(input.AppartementHasPanneauxSolaires))
                ) && 
                (
                    this.AppartementHasEnergieBoisBiomasse == input.AppartementHasEnergieBoisBiomasse ||
                    (this.AppartementHasEnergieBoisBiomasse != null &&
                    this.AppartementHasEnergieBoisBiomasse.Equals(input.AppartementHasEnergieBoisBiomasse))
                ) && 
                (
                    this.AppartementHasPompeChaleur == input.AppartementHasPompeChaleur ||
                    (this.AppartementHasPompeChaleur != null &&
                    this.AppartementHasPompeChaleur.Equals(input.AppartementHasPompeChaleur))
                ) && 
                (
                    this.AppartementHasEnergieHydraulique == input.AppartementHasEnergieHydraulique ||
                    (this.AppartementHasEnergieHydraulique != null &&
                    this.AppartementHasEnergieHydraulique.Equals(input.AppartementHasEnergieHydraulique))
                ) && 
                (
                    this.AppartementHasEoliennes == input.AppartementHasEoliennes ||
                    (this.AppartementHasEoliennes != null &&
                    this.AppartementHasEoliennes.Equals(input.AppartementHasEoliennes))
                ) && 
                (
                    this.AppartementHasEnergieAutre == input.AppartementHasEnergieAutre ||
                    (this.AppartementHasEnergieAutre != null &&
                    this.AppartementHasEnergieAutre.Equals(input.AppartementHasEnergieAutre))
                ) && 
                (
                    this.AppartementParkingNombrePlaces == input.AppartementParkingNombrePlaces ||
                    (this.AppartementParkingNombrePlaces != null &&
                    this.AppartementParkingNombrePlaces.Equals(input.AppartementParkingNombrePlaces))
                ) && 
                (
                    this.AppartementLabelConstructionBbc2005 == input.AppartementLabelConstructionBbc2005 ||
                    (this.AppartementLabelConstructionBbc2005 != null &&
                    this.AppartementLabelConstructionBbc2005.Equals(input.AppartementLabelConstructionBbc2005))
                ) && 
                (
                    this.AppartementEnergiePrincipale == input.AppartementEnergiePrincipale ||
                    (this.AppartementEnergiePrincipale != null &&
                    this.AppartementEnergiePrincipale.Equals(input.AppartementEnergiePrincipale))
                ) && 
                (
                    this.AppartementEquipeEnergieRenouvelable == input.AppartementEquipeEnergieRenouvelable ||
                    (this.AppartementEquipeEnergieRenouvelable != null &&
                    this.AppartementEquipeEnergieRenouvelable.Equals(input.AppartementEquipeEnergieRenouvelable))
                ) && 
                (
                    this.AppartementVitrageType == input.AppartementVitrageType ||
                    (this.AppartementVitrageType != null &&
                    this.AppartementVitrageType.Equals(input.AppartementVitrageType))
                ) && 
                (
                    this.AppartementMateriauxGrosOeuvreType == input.AppartementMateriauxGrosOeuvreType ||
                    (this.AppartementMateriauxGrosOeuvreType != null &&
                    this.AppartementMateriauxGrosOeuvreType.Equals(input.AppartementMateriauxGrosOeuvreType))
                ) && 
                (
                    this.AppartementPerformanceEnergetiqueLabel == input.AppartementPerformanceEnergetiqueLabel ||
                    (this.AppartementPerformanceEnergetiqueLabel != null &&
                    this.AppartementPerformanceEnergetiqueLabel.Equals(input.AppartementPerformanceEnergetiqueLabel))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The block is unchecked so that multiplying by 59 wraps around instead of throwing
            // when the project is built with overflow checking. Wrapping comes quickly: 41 × 59^5
            // is about 29.3 billion, already past int.MaxValue, so with five non-null members the
            // multiplications alone overflow.
            unchecked // Overflow is fine, just wrap
            {
                // 41 is the starting value and 59 the multiplier for each step. A non-null member
                // turns the running value v into v × 59 + its own hash, and a null member is
                // skipped, leaving v unchanged. For example, if LotId were the only non-null
                // member and its hash were h, the result would be 41 × 59 + h = 2419 + h.
                int hashCode = 41;
                // LotId is folded in first, so its hash is multiplied by 59 once for each later
                // non-null member. For equal lots to hash alike, only the set of members folded
                // here must match the set Equals compares; the order only shapes the value.
                if (this.LotId != null)
                    hashCode = hashCode * 59 + this.LotId.GetHashCode();
                if (this.ImmeubleId != null)
                    hashCode = hashCode * 59 + this.ImmeubleId.GetHashCode();
                // On .NET Core and later, string hashes are randomized per process, so the hash of
                // a lot with any text member differs from one run to the next. Use the value only
                // within one process; never store it or send it elsewhere.
                if (this.Numero != null)
                    hashCode = hashCode * 59 + this.Numero.GetHashCode();
                if (this.AncienNumero != null)
                    hashCode = hashCode * 59 + this.AncienNumero.GetHashCode();
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
                // A null member is skipped rather than counted, so the position of a value is not
                // recorded. A lot with only Batiment = "B" and one with only Etage = "B" fold the
                // same hash at the same point of the chain and get the same result. Such
                // collisions are allowed, and Equals still tells the two lots apart.
                if (this.Batiment != null)
                    hashCode = hashCode * 59 + this.Batiment.GetHashCode();
                if (this.Etage != null)
                    hashCode = hashCode * 59 + this.Etage.GetHashCode();
                if (this.Entree != null)
                    hashCode = hashCode * 59 + this.Entree.GetHashCode();
                // decimal's GetHashCode gives the same value for 12.5 and 12.50, matching Equals,
                // which treats them as equal. Without that agreement, lots that Equals calls equal
                // could land in different hash buckets.
                if (this.TantiemesNombre != null)
                    hashCode = hashCode * 59 + this.TantiemesNombre.GetHashCode();
                if (this.Surface != null)
                    hashCode = hashCode * 59 + this.Surface.GetHashCode();
                if (this.SurfaceCarrez != null)
                    hashCode = hashCode * 59 + this.SurfaceCarrez.GetHashCode();
                if (this.ConstructionAnnee != null)
                    hashCode = hashCode * 59 + this.ConstructionAnnee.GetHashCode();
                // For a nullable member, Nullable<T>.GetHashCode returns the wrapped value's hash.
                // A set ConstructionEpoque is therefore folded exactly as the plain value would
                // be.
                if (this.ConstructionEpoque != null)
                    hashCode = hashCode * 59 + this.ConstructionEpoque.GetHashCode();
                // For a bool? member the added hash is 1 for true and 0 for false. With running
                // value v, true gives v × 59 + 1, false gives v × 59, and null leaves v, so the
                // three states hash differently whenever v is not 0.
                if (this.IsSurfaceMetree != null)
                    hashCode = hashCode * 59 + this.IsSurfaceMetree.GetHashCode();
                if (this.SecondEtage != null)
                    hashCode = hashCode * 59 + this.SecondEtage.GetHashCode();
                if (this.Description != null)
                    hashCode = hashCode * 59 + this.Description.GetHashCode();
                if (this.PartieCommuneSpeDescription != null)
                    hashCode = hashCode * 59 + this.PartieCommuneSpeDescription.GetHashCode();
                if (this.IsPartieCommuneSpeActif != null)
                    hashCode = hashCode * 59 + this.IsPartieCommuneSpeActif.GetHashCode();
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                // AcquisitionDate hashes as its text, which agrees with Equals comparing it as
                // text.
                if (this.AcquisitionDate != null)
                    hashCode = hashCode * 59 + this.AcquisitionDate.GetHashCode();
                if (this.AcquisitionPrix != null)
                    hashCode = hashCode * 59 + this.AcquisitionPrix.GetHashCode();
                if (this.Designation != null)
                    hashCode = hashCode * 59 + this.Designation.GetHashCode();
                if (this.ValeurLocative != null)
                    hashCode = hashCode * 59 + this.ValeurLocative.GetHashCode();
                if (this.CaveNumero != null)
                    hashCode = hashCode * 59 + this.CaveNumero.GetHashCode();
                if (this.AutreType != null)
                    hashCode = hashCode * 59 + this.AutreType.GetHashCode();
                if (this.GarageNumero != null)
                    hashCode = hashCode * 59 + this.GarageNumero.GetHashCode();
                if (this.GarageNombrePlaces != null)
                    hashCode = hashCode * 59 + this.GarageNombrePlaces.GetHashCode();
                if (this.LocalUsage != null)
                    hashCode = hashCode * 59 + this.LocalUsage.GetHashCode();
                if (this.LocalSurfaceLocalPrincipal != null)
                    hashCode = hashCode * 59 + this.LocalSurfaceLocalPrincipal.GetHashCode();
                if (this.LocalAnnexes != null)
                    hashCode = hashCode * 59 + this.LocalAnnexes.GetHashCode();
                if (this.LocalAnnexesSurface != null)
                    hashCode = hashCode * 59 + this.LocalAnnexesSurface.GetHashCode();
                if (this.LocalAscenseur != null)
                    hashCode = hashCode * 59 + this.LocalAscenseur.GetHashCode();
                if (this.LocalParkingNombrePlaces != null)
                    hashCode = hashCode * 59 + this.LocalParkingNombrePlaces.GetHashCode();
                if (this.LocalReserve != null)
                    hashCode = hashCode * 59 + this.LocalReserve.GetHashCode();
                if (this.LocalCave != null)
                    hashCode = hashCode * 59 + this.LocalCave.GetHashCode();
                if (this.LocalCellier != null)
                    hashCode = hashCode * 59 + this.LocalCellier.GetHashCode();
                if (this.LocalVitrine != null)
                    hashCode = hashCode * 59 + this.LocalVitrine.GetHashCode();
                if (this.LocalAireStationnement != null)
                    hashCode = hashCode * 59 + this.LocalAireStationnement.GetHashCode();
                if (this.LocalPerformanceEnergetique != null)
                    hashCode = hashCode * 59 + this.LocalPerformanceEnergetique.GetHashCode();
                if (this.LocalEmissionGazEffetSerre != null)
                    hashCode = hashCode * 59 + this.LocalEmissionGazEffetSerre.GetHashCode();
                if (this.AppartementType != null)
                    hashCode = hashCode * 59 + this.AppartementType.GetHashCode();
                if (this.AppartementUsage != null)
                    hashCode = hashCode * 59 + this.AppartementUsage.GetHashCode();
                if (this.AppartementDestination != null)
                    hashCode = hashCode * 59 + this.AppartementDestination.GetHashCode();
                if (this.AppartementNumero != null)
                    hashCode = hashCode * 59 + this.AppartementNumero.GetHashCode();
                if (this.AppartementPiecesPrincipalesNombre != null)
                    hashCode = hashCode * 59 + this.AppartementPiecesPrincipalesNombre.GetHashCode();
                if (this.AppartementSallesDeBainNombre != null)
                    hashCode = hashCode * 59 + this.AppartementSallesDeBainNombre.GetHashCode();
                if (this.AppartementWcNombre != null)
                    hashCode = hashCode * 59 + this.AppartementWcNombre.GetHashCode();
                if (this.AppartementChambresServiceNombre != null)
                    hashCode = hashCode * 59 + this.AppartementChambresServiceNombre.GetHashCode();
                // The nullable typed Appartement* members from here to AppartementTennis are
                // skipped while null. A lot with all of them unset hashes as though they were not
                // there at all.
                if (this.AppartementChauffage != null)
                    hashCode = hashCode * 59 + this.AppartementChauffage.GetHashCode();
                if (this.AppartementAscenseur != null)
                    hashCode = hashCode * 59 + this.AppartementAscenseur.GetHashCode();
                if (this.AppartementEtat != null)
                    hashCode = hashCode * 59 + this.AppartementEtat.GetHashCode();
                if (this.AppartementVue != null)
                    hashCode = hashCode * 59 + this.AppartementVue.GetHashCode();
                if (this.AppartementOrientation != null)
                    hashCode = hashCode * 59 + this.AppartementOrientation.GetHashCode();
                if (this.AppartementLoggia != null)
                    hashCode = hashCode * 59 + this.AppartementLoggia.GetHashCode();
                if (this.AppartementCave != null)
                    hashCode = hashCode * 59 + this.AppartementCave.GetHashCode();
                if (this.AppartementTerrasse != null)
                    hashCode = hashCode * 59 + this.AppartementTerrasse.GetHashCode();
                if (this.AppartementBalcon != null)
                    hashCode = hashCode * 59 + this.AppartementBalcon.GetHashCode();
                if (this.AppartementCellier != null)
                    hashCode = hashCode * 59 + this.AppartementCellier.GetHashCode();
                if (this.AppartementGrenier != null)
                    hashCode = hashCode * 59 + this.AppartementGrenier.GetHashCode();
                if (this.AppartementComble != null)
                    hashCode = hashCode * 59 + this.AppartementComble.GetHashCode();
                if (this.AppartementJardin != null)
                    hashCode = hashCode * 59 + this.AppartementJardin.GetHashCode();
                if (this.AppartementPiscine != null)
                    hashCode = hashCode * 59 + this.AppartementPiscine.GetHashCode();
                if (this.AppartementTennis != null)
                    hashCode = hashCode * 59 + this.AppartementTennis.GetHashCode();
                if (this.AppartementPerformanceEnergetique != null)
                    hashCode = hashCode * 59 + this.AppartementPerformanceEnergetique.GetHashCode();
                if (this.AppartementEmissionGazEffetSerre != null)
                    hashCode = hashCode * 59 + this.AppartementEmissionGazEffetSerre.GetHashCode();
                // The Has* flags are folded one after another, so their order shows in the result.
                // With running value v, true followed by false gives (v × 59 + 1) × 59 = v × 3481
                // + 59, while false followed by true gives v × 3481 + 1.
                if (this.AppartementHasChauffeEauSolaire != null)
                    hashCode = hashCode * 59 + this.AppartementHasChauffeEauSolaire.GetHashCode();
                if (this.AppartementHasPanneauxSolaires != null)
                    hashCode = hashCode * 59 + this.AppartementHasPanneauxSolaires.GetHashCode();
                if (this.AppartementHasEnergieBoisBiomasse != null)
                    hashCode = hashCode * 59 + this.AppartementHasEnergieBoisBiomasse.GetHashCode();
                if (this.AppartementHasPompeChaleur != null)
                    hashCode = hashCode * 59 + this.AppartementHasPompeChaleur.GetHashCode();
                if (this.AppartementHasEnergieHydraulique != null)
                    hashCode = hashCode * 59 + this.AppartementHasEnergieHydraulique.GetHashCode();
                if (this.AppartementHasEoliennes != null)
                    hashCode = hashCode * 59 + this.AppartementHasEoliennes.GetHashCode();
                if (this.AppartementHasEnergieAutre != null)
                    hashCode = hashCode * 59 + this.AppartementHasEnergieAutre.GetHashCode();
                if (this.AppartementParkingNombrePlaces != null)
                    hashCode = hashCode * 59 + this.AppartementParkingNombrePlaces.GetHashCode();
                if (this.AppartementLabelConstructionBbc2005 != null)
                    hashCode = hashCode * 59 + this.AppartementLabelConstructionBbc2005.GetHashCode();
                if (this.AppartementEnergiePrincipale != null)
                    hashCode = hashCode * 59 + this.AppartementEnergiePrincipale.GetHashCode();
                if (this.AppartementEquipeEnergieRenouvelable != null)
                    hashCode = hashCode * 59 + this.AppartementEquipeEnergieRenouvelable.GetHashCode();
                if (this.AppartementVitrageType != null)
                    hashCode = hashCode * 59 + this.AppartementVitrageType.GetHashCode();
                if (this.AppartementMateriauxGrosOeuvreType != null)
                    hashCode = hashCode * 59 + this.AppartementMateriauxGrosOeuvreType.GetHashCode();
                // This is the last step, and its result carries every earlier member, so a change
                // to any property usually yields a different hash. The properties are settable, so
                // a lot changed after being added to a HashSet<JsonLot> or used as a Dictionary
                // key will usually no longer be found there.
                if (this.AppartementPerformanceEnergetiqueLabel != null)
                    hashCode = hashCode * 59 + this.AppartementPerformanceEnergetiqueLabel.GetHashCode();
                // After wrapping, the returned value may be negative, so callers must not assume a
                // positive hash.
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
            // Validate is an explicit IValidatableObject member and returns an empty sequence.
            // Validator.TryValidateObject and similar callers therefore get no errors from it,
            // whatever the lot holds. The properties carry no validation attributes either, so
            // such a check passes for every JsonLot.
            yield break;
        }
    }
}

/*
 * Holds one flat record as public auto-properties, grouped by the name prefixes Garage, Entier,
 * Local, Maison, Terrain and TerrainAgricole. Every property carries [DataMember] with a camelCase
 * name and EmitDefaultValue=false. The constructor takes every property as an optional argument
 * and copies it in without checks, and all properties stay publicly settable afterwards. ToString,
 * ToJson, Equals and GetHashCode each read the current values and walk the members in declaration
 * order, so a new property must be added to all four. There is no state beyond the properties and
 * no required call order, and the validation hook reports no errors.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace IO.Swagger.Model
{ 
    /// 
    /// JsonImmeuble
    /// 
    [DataContract]    
    public class JsonImmeuble : IEquatable<JsonImmeuble>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonImmeuble" /> class.
        /// </summary>
        public JsonImmeuble() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonImmeuble" /> class.
        /// </summary>
        /// <param name="immeubleId">ImmeubleId.</param>
        /// <param name="type">Type.</param>
        /// <param name="nom">Nom.</param>
        /// <param name="adresse">Adresse.</param>
        /// <param name="constructionAnnee">ConstructionAnnee.</param>
        /// <param name="constructionEpoque">ConstructionEpoque.</param>
        /// <param name="spfId">SpfId.</param>
        /// <param name="isLotissement">IsLotissement.</param>
        /// <param name="lotissementId">LotissementId.</param>
        /// <param name="lotissementParcelleNumero">LotissementParcelleNumero.</param>
        /// <param name="lotissementTantiemesNombre">LotissementTantiemesNombre.</param>
        /// <param name="lotissementTantiemesTotal">LotissementTantiemesTotal.</param>
        /// <param name="derniereValidationDate">DerniereValidationDate.</param>
        /// <param name="isCopropriete">IsCopropriete.</param>
        /// <param name="isCoproprieteAvecEddEnVolume">IsCoproprieteAvecEddEnVolume.</param>
        /// <param name="livreFoncierOfficeId">LivreFoncierOfficeId.</param>
        /// <param name="isCadastreNonRenove">IsCadastreNonRenove.</param>
        /// <param name="cadastreNonRenoveLibelle">CadastreNonRenoveLibelle.</param>
        /// <param name="isEditionTantiemes">IsEditionTantiemes.</param>
        /// <param name="descriptionContenant">DescriptionContenant.</param>
        /// <param name="acquisitionDate">AcquisitionDate.</param>
        /// <param name="acquisitionPrix">AcquisitionPrix.</param>
        /// <param name="coproprieteImmatriculation">CoproprieteImmatriculation.</param>
        /// <param name="edrDescription">EdrDescription.</param>
        /// <param name="edrCoproprieteDescription">EdrCoproprieteDescription.</param>
        /// <param name="edrDivVolumeEtat">EdrDivVolumeEtat.</param>
        /// <param name="edrNumeroLot">EdrNumeroLot.</param>
        /// <param name="edrTantiemesNombre">EdrTantiemesNombre.</param>
        /// <param name="edrTantiemesTotal">EdrTantiemesTotal.</param>
        /// <param name="description">Description.</param>
        /// <param name="repriseSoft">RepriseSoft.</param>
        /// <param name="repriseCrpcen">RepriseCrpcen.</param>
        /// <param name="repriseId">RepriseId.</param>
        /// <param name="servitudeDescription">ServitudeDescription.</param>
        /// <param name="chycodePreFusion">ChycodePreFusion.</param>
        /// <param name="interopId">InteropId.</param>
        /// <param name="partenairesId">PartenairesId.</param>
        /// <param name="designation">Designation.</param>
        /// <param name="valeurLocative">ValeurLocative.</param>
        /// <param name="garageType">GarageType.</param>
        /// <param name="garageNombrePlaces">GarageNombrePlaces.</param>
        /// <param name="garageNiveau">GarageNiveau.</param>
        /// <param name="garageUsage">GarageUsage.</param>
        /// <param name="garageTerrainSurface">GarageTerrainSurface.</param>
        /// <param name="garageHasCles">GarageHasCles.</param>
        /// <param name="garageArmoireClesNumero">GarageArmoireClesNumero.</param>
        /// <param name="entierUsage">EntierUsage.</param>
        /// <param name="entierSurface">EntierSurface.</param>
        /// <param name="entierBatimentsNombre">EntierBatimentsNombre.</param>
        /// <param name="entierLogementsNombre">EntierLogementsNombre.</param>
        /// <param name="entierLocauxNombre">EntierLocauxNombre.</param>
        /// <param name="entierGaragesNombre">EntierGaragesNombre.</param>
        /// <param name="entierChauffageType">EntierChauffageType.</param>
        /// <param name="entierHasAscenseur">EntierHasAscenseur.</param>
        /// <param name="entierNiveauxSousSolNombre">EntierNiveauxSousSolNombre.</param>
        /// <param name="entierNiveauxElevationNombre">EntierNiveauxElevationNombre.</param>
        /// <param name="entierSecondaireNiveauxSousSolNombre">EntierSecondaireNiveauxSousSolNombre.</param>
        /// <param name="entierSecondaireNiveauxElevationNombre">EntierSecondaireNiveauxElevationNombre.</param>
        /// <param name="entierTerrainSurface">EntierTerrainSurface.</param>
        /// <param name="entierTotalSurfaceBatie">EntierTotalSurfaceBatie.</param>
        /// <param name="entierHasAireStationnement">EntierHasAireStationnement.</param>
        /// <param name="entierCategorie">EntierCategorie.</param>
        /// <param name="entierHasCles">EntierHasCles.</param>
        /// <param name="entierArmoireClesNumero">EntierArmoireClesNumero.</param>
        /// <param name="localUsage">LocalUsage.</param>
        /// <param name="localSurface">LocalSurface.</param>
        /// <param name="localHasAnnexe">LocalHasAnnexe.</param>
        /// <param name="localAnnexeSurface">LocalAnnexeSurface.</param>
        /// <param name="localHasAscenseur">LocalHasAscenseur.</param>
        /// <param name="localPlacesParkingNombre">LocalPlacesParkingNombre.</param>
        /// <param name="localEtage">LocalEtage.</param>
        /// <param name="localHasReserve">LocalHasReserve.</param>
        /// <param name="localHasCave">LocalHasCave.</param>
        /// <param name="localHasCellier">LocalHasCellier.</param>
        /// <param name="localHasVitrine">LocalHasVitrine.</param>
        /// <param name="localTerrainSurface">LocalTerrainSurface.</param>
        /// <param name="localIsSurfaceMetree">LocalIsSurfaceMetree.</param>
        /// <param name="localHasAireStationnement">LocalHasAireStationnement.</param>
        /// <param name="localHasCles">LocalHasCles.</param>
        /// <param name="localArmoireClesNumero">LocalArmoireClesNumero.</param>
        /// <param name="localPerformanceEnergetique">LocalPerformanceEnergetique.</param>
        /// <param name="localEmissionGazEffetSerre">LocalEmissionGazEffetSerre.</param>
        /// <param name="maisonType">MaisonType.</param>
        /// <param name="maisonUsage">MaisonUsage.</param>
        /// <param name="maisonDestination">MaisonDestination.</param>
        /// <param name="maisonTerrainSurface">MaisonTerrainSurface.</param>
        /// <param name="maisonSurfaceHabitable">MaisonSurfaceHabitable.</param>
        /// <param name="maisonSurfaceMetree">MaisonSurfaceMetree.</param>
        /// <param name="maisonSurfaceAmenageable">MaisonSurfaceAmenageable.</param>
        /// <param name="maisonPiecesPrincipalesNombre">MaisonPiecesPrincipalesNombre.</param>
        /// <param name="maisonSallesBainNombre">MaisonSallesBainNombre.</param>
        /// <param name="maisonWcNombre">MaisonWcNombre.</param>
        /// <param name="maisonGarageNombre">MaisonGarageNombre.</param>
        /// <param name="maisonNiveauxNombre">MaisonNiveauxNombre.</param>
        /// <param name="maisonSousSol">MaisonSousSol.</param>
        /// <param name="maisonEtat">MaisonEtat.</param>
        /// <param name="maisonVue">MaisonVue.</param>
        /// <param name="maisonOrientation">MaisonOrientation.</param>
        /// <param name="maisonDependance">MaisonDependance.</param>
        /// <param name="maisonCave">MaisonCave.</param>
        /// <param name="maisonTerrasse">MaisonTerrasse.</param>
        /// <param name="maisonCellier">MaisonCellier.</param>
        /// <param name="maisonGrenier">MaisonGrenier.</param>
        /// <param name="maisonJardin">MaisonJardin.</param>
        /// <param name="maisonPiscine">MaisonPiscine.</param>
        /// <param name="maisonTennis">MaisonTennis.</param>
        /// <param name="maisonBalcon">MaisonBalcon.</param>
        /// <param name="maisonAnneauAmarrage">MaisonAnneauAmarrage.</param>
        /// <param name="maisonEtang">MaisonEtang.</param>
        /// <param name="maisonPiscineSurface">MaisonPiscineSurface.</param>
        /// <param name="maisonDependancesNombre">MaisonDependancesNombre.</param>
        /// <param name="maisonPerformanceEnergetique">MaisonPerformanceEnergetique.</param>
        /// <param name="maisonEmissionGazEffetSerre">MaisonEmissionGazEffetSerre.</param>
        /// <param name="maisonCarrezSurface">MaisonCarrezSurface.</param>
        /// <param name="maisonLabelConstructionBbc2005">MaisonLabelConstructionBbc2005.</param>
        /// <param name="maisonEnergiePrincipale">MaisonEnergiePrincipale.</param>
        /// <param name="maisonVitrageType">MaisonVitrageType.</param>
        /// <param name="maisonMateriauxGrosOeuvreType">MaisonMateriauxGrosOeuvreType.</param>
        /// <param name="maisonHasChauffeEauSolaire">MaisonHasChauffeEauSolaire.</param>
        /// <param name="maisonHasPanneauxSolaires">MaisonHasPanneauxSolaires.</param>
        /// <param name="maisonHasEnergieBoisBiomasse">MaisonHasEnergieBoisBiomasse.</param>
        /// <param name="maisonHasPompeChaleur">MaisonHasPompeChaleur.</param>
        /// <param name="maisonHasEnergieHydraulique">MaisonHasEnergieHydraulique.</param>
        /// <param name="maisonHasEoliennes">MaisonHasEoliennes.</param>
        /// <param name="maisonHasEnergieAutres">MaisonHasEnergieAutres.</param>
        /// <param name="maisonCombles">MaisonCombles.</param>
        /// <param name="maisonHasCles">MaisonHasCles.</param>
        /// <param name="maisonArmoireClesNumero">MaisonArmoireClesNumero.</param>
        /// <param name="maisonPerformanceEnergetiqueLabel">MaisonPerformanceEnergetiqueLabel.</param>
        /// <param name="maisonPlanLocalUrbanisme">MaisonPlanLocalUrbanisme.</param>
        /// <param name="maisonUrbanismeLibelle">MaisonUrbanismeLibelle.</param>
        /// <param name="terrainIsConstructible">TerrainIsConstructible.</param>
        /// <param name="terrainUsage">TerrainUsage.</param>
        /// <param name="terrainShon">TerrainShon.</param>
        /// <param name="terrainCos">TerrainCos.</param>
        /// <param name="terrainFacadeLargeur">TerrainFacadeLargeur.</param>
        /// <param name="terrainViabilite">TerrainViabilite.</param>
        /// <param name="terrainPlanLocalUrbanisme">TerrainPlanLocalUrbanisme.</param>
        /// <param name="terrainSituation">TerrainSituation.</param>
        /// <param name="terrainSurface">TerrainSurface.</param>
        /// <param name="terrainHasBatimentADemolir">TerrainHasBatimentADemolir.</param>
        /// <param name="terrainLibelleUrbanisme">TerrainLibelleUrbanisme.</param>
        /// <param name="terrainAgricoleNature">TerrainAgricoleNature.</param>
        /// <param name="terrainAgricoleRegimeForestier">TerrainAgricoleRegimeForestier.</param>
        /// <param name="terrainAgricoleBailChassePeche">TerrainAgricoleBailChassePeche.</param>
        /// <param name="terrainAgricoleVigneronAppellation">TerrainAgricoleVigneronAppellation.</param>
        /// <param name="terrainAgricoleVigneronMarque">TerrainAgricoleVigneronMarque.</param>
        /// <param name="terrainAgricoleVigneronAoc">TerrainAgricoleVigneronAoc.</param>
        /// <param name="terrainAgricoleVigneronVdqs">TerrainAgricoleVigneronVdqs.</param>
        /// <param name="terrainAgricoleVigneronVinPays">TerrainAgricoleVigneronVinPays.</param>
        /// <param name="terrainAgricoleVigneronPourcentageRouge">TerrainAgricoleVigneronPourcentageRouge.</param>
        /// <param name="terrainAgricoleVigneronPourcentageBlanc">TerrainAgricoleVigneronPourcentageBlanc.</param>
        /// <param name="terrainAgricoleVigneronAgeMoyen">TerrainAgricoleVigneronAgeMoyen.</param>
        /// <param name="terrainAgricoleVigneronArrachageImminent">TerrainAgricoleVigneronArrachageImminent.</param>
        /// <param name="terrainAgricoleTerreVignesIsZoneAppellation">TerrainAgricoleTerreVignesIsZoneAppellation.</param>
        /// <param name="terrainAgricoleIsGrandePropriete">TerrainAgricoleIsGrandePropriete.</param>
        /// <param name="terrainAgricoleIsNatureTerreAgricole">TerrainAgricoleIsNatureTerreAgricole.</param>
        /// <param name="terrainAgricoleTerreAgricoleSurface">TerrainAgricoleTerreAgricoleSurface.</param>
        /// <param name="terrainAgricoleTerreAgricoleSurfaces">TerrainAgricoleTerreAgricoleSurfaces.</param>
        /// <param name="terrainAgricoleTerreAgricoleDroitProduire">TerrainAgricoleTerreAgricoleDroitProduire.</param>
        /// <param name="terrainAgricoleIsNatureBois">TerrainAgricoleIsNatureBois.</param>
        /// <param name="terrainAgricoleTerreAgricoleSurfaceBois">TerrainAgricoleTerreAgricoleSurfaceBois.</param>
        /// <param name="terrainAgricoleTerreAgricoleTypeBois1">TerrainAgricoleTerreAgricoleTypeBois1.</param>
        /// <param name="terrainAgricoleTerreAgricoleTypeBois2">TerrainAgricoleTerreAgricoleTypeBois2.</param>
        /// <param name="terrainAgricoleTerreAgricoleTypeBois3">TerrainAgricoleTerreAgricoleTypeBois3.</param>
        /// <param name="terrainAgricoleVignesNature">TerrainAgricoleVignesNature.</param>
        /// <param name="terrainAgricoleVignesSurface">TerrainAgricoleVignesSurface.</param>
        /// <param name="terrainAgricoleVignesCepage1">TerrainAgricoleVignesCepage1.</param>
        /// <param name="terrainAgricoleVignesCepage2">TerrainAgricoleVignesCepage2.</param>
        /// <param name="terrainAgricoleVignesCepage3">TerrainAgricoleVignesCepage3.</param>
        /// <param name="terrainAgricoleVignesHasMarque">TerrainAgricoleVignesHasMarque.</param>
        /// <param name="terrainAgricoleVignesIsVinifiePropriete">TerrainAgricoleVignesIsVinifiePropriete.</param>
        /// <param name="terrainAgricoleIsNatureTerreVignes">TerrainAgricoleIsNatureTerreVignes.</param>
        /// <param name="terrainAgricoleTerreVignesSurface">TerrainAgricoleTerreVignesSurface.</param>
        /// <param name="terrainAgricoleTerreVignesPresenceTerreAgricole">TerrainAgricoleTerreVignesPresenceTerreAgricole.</param>
        /// <param name="terrainAgricoleTerreVignesPresenceTerreSurface">TerrainAgricoleTerreVignesPresenceTerreSurface.</param>
        /// <param name="terrainAgricoleTerreVignesPresenceBois">TerrainAgricoleTerreVignesPresenceBois.</param>
        /// <param name="terrainAgricoleTerreVignesPresenceBoisSurface">TerrainAgricoleTerreVignesPresenceBoisSurface.</param>
        /// <param name="terrainAgricoleTypesBois">TerrainAgricoleTypesBois.</param>
        /// <param name="terrainAgricoleTypesCepages">TerrainAgricoleTypesCepages.</param>
        /// <param name="terrainAgricoleBatiHasHabitation">TerrainAgricoleBatiHasHabitation.</param>
        /// <param name="terrainAgricoleBatiSurface">TerrainAgricoleBatiSurface.</param>
        /// <param name="terrainAgricoleBatiSpecialise">TerrainAgricoleBatiSpecialise.</param>
        /// <param name="terrainAgricoleBatiIsExploitation">TerrainAgricoleBatiIsExploitation.</param>
        public JsonImmeuble(decimal? immeubleId = null, JsonTypeImmeuble type = default(JsonTypeImmeuble), string nom = null, JsonAdresse adresse = null, decimal? constructionAnnee = null, JsonImmeubleConstructionEpoque? constructionEpoque = default(JsonImmeubleConstructionEpoque?), decimal? spfId = null, bool? isLotissement = null, decimal? lotissementId = null, string lotissementParcelleNumero = null, decimal? lotissementTantiemesNombre = null, decimal? lotissementTantiemesTotal = null, string derniereValidationDate = null, bool? isCopropriete = null, bool? isCoproprieteAvecEddEnVolume = null, decimal? livreFoncierOfficeId = null, bool? isCadastreNonRenove = null, string cadastreNonRenoveLibelle = null, string isEditionTantiemes = null, string descriptionContenant = null, string acquisitionDate = null, decimal? acquisitionPrix = null, string coproprieteImmatriculation = null, string edrDescription = null, string edrCoproprieteDescription = null, string edrDivVolumeEtat = null, string edrNumeroLot = null, decimal? edrTantiemesNombre = null, decimal? edrTantiemesTotal = null, string description = null, string repriseSoft = null, string repriseCrpcen = null, string repriseId = null, string servitudeDescription = null, decimal? chycodePreFusion = null, string interopId = null, List<string> partenairesId = null, string designation = null, decimal? valeurLocative = null, JsonGarageType garageType = default(JsonGarageType), string garageNombrePlaces = null, string garageNiveau = null, JsonUsage garageUsage = default(JsonUsage), decimal? garageTerrainSurface = null, bool? garageHasCles = null, string garageArmoireClesNumero = null, decimal? entierUsage = null, decimal? entierSurface = null, string entierBatimentsNombre = null, string entierLogementsNombre = null, string entierLocauxNombre = null, string entierGaragesNombre = null, JsonImmeubleChauffageType entierChauffageType = default(JsonImmeubleChauffageType), JsonPseudoBoolean entierHasAscenseur = default(JsonPseudoBoolean), string entierNiveauxSousSolNombre = null, string entierNiveauxElevationNombre = null, string entierSecondaireNiveauxSousSolNombre = null, string entierSecondaireNiveauxElevationNombre = null, decimal? entierTerrainSurface = null, decimal? entierTotalSurfaceBatie = null, JsonPseudoBoolean entierHasAireStationnement = default(JsonPseudoBoolean), decimal? entierCategorie = null, bool? entierHasCles = null, string entierArmoireClesNumero = null, decimal? localUsage = null, decimal? localSurface = null, JsonPseudoBoolean localHasAnnexe = default(JsonPseudoBoolean), decimal? localAnnexeSurface = null, JsonPseudoBoolean localHasAscenseur = default(JsonPseudoBoolean), string localPlacesParkingNombre = null, decimal? localEtage = null, JsonPseudoBoolean localHasReserve = default(JsonPseudoBoolean), JsonPseudoBoolean localHasCave = default(JsonPseudoBoolean), JsonPseudoBoolean localHasCellier = default(JsonPseudoBoolean), JsonPseudoBoolean localHasVitrine = default(JsonPseudoBoolean), decimal? localTerrainSurface = null, JsonPseudoBoolean localIsSurfaceMetree = default(JsonPseudoBoolean), JsonPseudoBoolean localHasAireStationnement = default(JsonPseudoBoolean), bool? localHasCles = null, string localArmoireClesNumero = null, JsonImmeublePerformanceEnergetique localPerformanceEnergetique = default(JsonImmeublePerformanceEnergetique), JsonImmeubleEmissionGazEffetSerre localEmissionGazEffetSerre = default(JsonImmeubleEmissionGazEffetSerre), string maisonType = null, JsonUsage maisonUsage = default(JsonUsage), JsonImmeubleDestination maisonDestination = default(JsonImmeubleDestination), decimal? maisonTerrainSurface = null, decimal? maisonSurfaceHabitable = null, JsonPseudoBoolean maisonSurfaceMetree = default(JsonPseudoBoolean), decimal? maisonSurfaceAmenageable = null, string maisonPiecesPrincipalesNombre = null, string maisonSallesBainNombre = null, string maisonWcNombre = null, string maisonGarageNombre = null, string maisonNiveauxNombre = null, JsonPseudoBoolean maisonSousSol = default(JsonPseudoBoolean), JsonImmeubleEtat maisonEtat = default(JsonImmeubleEtat), JsonImmeubleVue maisonVue = default(JsonImmeubleVue), JsonImmeubleOrientation maisonOrientation = default(JsonImmeubleOrientation), JsonPseudoBoolean maisonDependance = default(JsonPseudoBoolean), JsonPseudoBoolean maisonCave = default(JsonPseudoBoolean), JsonPseudoBoolean maisonTerrasse = default(JsonPseudoBoolean), JsonPseudoBoolean maisonCellier = default(JsonPseudoBoolean), JsonPseudoBoolean maisonGrenier = default(JsonPseudoBoolean), JsonPseudoBoolean maisonJardin = default(JsonPseudoBoolean), JsonPseudoBoolean maisonPiscine = default(JsonPseudoBoolean), JsonPseudoBoolean maisonTennis = default(JsonPseudoBoolean), JsonPseudoBoolean maisonBalcon = default(JsonPseudoBoolean), JsonPseudoBoolean maisonAnneauAmarrage = default(JsonPseudoBoolean), JsonPseudoBoolean maisonEtang = default(JsonPseudoBoolean), decimal? maisonPiscineSurface = null, decimal? maisonDependancesNombre = null, JsonImmeublePerformanceEnergetique maisonPerformanceEnergetique = default(JsonImmeublePerformanceEnergetique), JsonImmeubleEmissionGazEffetSerre maisonEmissionGazEffetSerre = default(JsonImmeubleEmissionGazEffetSerre), decimal? maisonCarrezSurface = null, JsonPseudoBoolean maisonLabelConstructionBbc2005 = default(JsonPseudoBoolean), JsonImmeubleEnergieType maisonEnergiePrincipale = default(JsonImmeubleEnergieType), JsonImmeubleVitrageType maisonVitrageType = default(JsonImmeubleVitrageType), JsonImmeubleMateriauxType maisonMateriauxGrosOeuvreType = default(JsonImmeubleMateriauxType), bool? maisonHasChauffeEauSolaire = null, bool? maisonHasPanneauxSolaires = null, bool? maisonHasEnergieBoisBiomasse = null, bool? maisonHasPompeChaleur = null, bool? maisonHasEnergieHydraulique = null, bool? maisonHasEoliennes = null, bool? maisonHasEnergieAutres = null, JsonPseudoBoolean maisonCombles = default(JsonPseudoBoolean), bool? maisonHasCles = null, string maisonArmoireClesNumero = null, string maisonPerformanceEnergetiqueLabel = null, decimal? maisonPlanLocalUrbanisme = null, string maisonUrbanismeLibelle = null, bool? terrainIsConstructible = null, decimal? terrainUsage = null, decimal? terrainShon = null, decimal? terrainCos = null, decimal? terrainFacadeLargeur = null, JsonViabilite terrainViabilite = default(JsonViabilite), decimal? terrainPlanLocalUrbanisme = null, JsonSituationImmeuble terrainSituation = default(JsonSituationImmeuble), decimal? terrainSurface = null, JsonPseudoBoolean terrainHasBatimentADemolir = default(JsonPseudoBoolean), string terrainLibelleUrbanisme = null, decimal? terrainAgricoleNature = null, bool? terrainAgricoleRegimeForestier = null, bool? terrainAgricoleBailChassePeche = null, string terrainAgricoleVigneronAppellation = null, string terrainAgricoleVigneronMarque = null, JsonPseudoBoolean terrainAgricoleVigneronAoc = default(JsonPseudoBoolean), JsonPseudoBoolean terrainAgricoleVigneronVdqs = default(JsonPseudoBoolean), JsonPseudoBoolean terrainAgricoleVigneronVinPays = default(JsonPseudoBoolean), decimal? terrainAgricoleVigneronPourcentageRouge = null, decimal? terrainAgricoleVigneronPourcentageBlanc = null, string terrainAgricoleVigneronAgeMoyen = null, JsonPseudoBoolean terrainAgricoleVigneronArrachageImminent = default(JsonPseudoBoolean), JsonPseudoBoolean terrainAgricoleTerreVignesIsZoneAppellation = default(JsonPseudoBoolean), bool? terrainAgricoleIsGrandePropriete = null, JsonPseudoBoolean terrainAgricoleIsNatureTerreAgricole = default(JsonPseudoBoolean), decimal? terrainAgricoleTerreAgricoleSurface = null, string terrainAgricoleTerreAgricoleSurfaces = null, decimal? terrainAgricoleTerreAgricoleDroitProduire = null, JsonPseudoBoolean terrainAgricoleIsNatureBois = default(JsonPseudoBoolean), decimal? terrainAgricoleTerreAgricoleSurfaceBois = null, decimal? terrainAgricoleTerreAgricoleTypeBois1 = null, decimal? terrainAgricoleTerreAgricoleTypeBois2 = null, decimal? terrainAgricoleTerreAgricoleTypeBois3 = null, string terrainAgricoleVignesNature = null, decimal? terrainAgricoleVignesSurface = null, decimal? terrainAgricoleVignesCepage1 = null, decimal? terrainAgricoleVignesCepage2 = null, decimal? terrainAgricoleVignesCepage3 = null, JsonPseudoBoolean terrainAgricoleVignesHasMarque = default(JsonPseudoBoolean), JsonPseudoBoolean terrainAgricoleVignesIsVinifiePropriete = default(JsonPseudoBoolean), JsonPseudoBoolean terrainAgricoleIsNatureTerreVignes = default(JsonPseudoBoolean), decimal? terrainAgricoleTerreVignesSurface = null, JsonPseudoBoolean terrainAgricoleTerreVignesPresenceTerreAgricole = default(JsonPseudoBoolean), decimal? terrainAgricoleTerreVignesPresenceTerreSurface = null, JsonPseudoBoolean terrainAgricoleTerreVignesPresenceBois = default(JsonPseudoBoolean), decimal? terrainAgricoleTerreVignesPresenceBoisSurface = null, string terrainAgricoleTypesBois = null, string terrainAgricoleTypesCepages = null, JsonPseudoBoolean terrainAgricoleBatiHasHabitation = default(JsonPseudoBoolean), decimal? terrainAgricoleBatiSurface = null, string terrainAgricoleBatiSpecialise = null, JsonPseudoBoolean terrainAgricoleBatiIsExploitation = default(JsonPseudoBoolean))
        {
            // Every constructor parameter is optional, so a caller can name only the fields it
            // has; omitted ones keep null or the default of their type. The properties are plain
            // auto-properties, so the order of these assignments has no effect. No value is
            // checked or normalized on the way in: a negative surface, a blank string or a count
            // written as free text is stored exactly as given.
            this.ImmeubleId = immeubleId;
            // Type is read only by ToString, ToJson, Equals and GetHashCode. It does not decide
            // which of the Garage, Entier, Local, Maison or Terrain groups is filled, so any mix
            // of groups can be set on one record.
            this.Type = type;
            // Nom is a plain string. An empty string is not the default of string, so ToJson
            // writes it as "" while a null Nom is left out, and Equals and GetHashCode also tell
            // "" and null apart.
            this.Nom = nom;
            // The JsonAdresse reference is stored, not copied. Later changes made through the
            // caller's reference show up in this record, in its text, and in its Equals and
            // GetHashCode results.
            this.Adresse = adresse;
            // ConstructionAnnee is a decimal? rather than an integer, so a fractional year is
            // accepted. 1975 and 1975.0 count as the same year for Equals and GetHashCode but
            // print differently in ToString.
            this.ConstructionAnnee = constructionAnnee;
            // Unlike the other Json-prefixed types in this class, ConstructionEpoque is declared
            // with ?, so its parameter default is null. Null keeps it out of the JSON, and any
            // non-null value is written, even one equal to the underlying type's default.
            this.ConstructionEpoque = constructionEpoque;
            // SpfId is numeric. Equals compares it by value and GetHashCode uses the decimal hash,
            // so 12 and 12.00 are the same identifier to both.
            this.SpfId = spfId;
            // A bool? has three states. Null means unset and is left out of the JSON; false is a
            // real value and is written. The same holds for every bool? assigned below.
            this.IsLotissement = isLotissement;
            // LotissementId is not tied to IsLotissement. An id may be set while IsLotissement is
            // false or null, and the other way round, because nothing checks one against the
            // other.
            this.LotissementId = lotissementId;
            // The parcel number is text, so leading zeros survive. "007" and "7" are different
            // values for Equals, and each is written verbatim to the JSON.
            this.LotissementParcelleNumero = lotissementParcelleNumero;
            // The Nombre and Total values are stored independently. Nothing here relates one to
            // the other, so a Nombre larger than its Total, or a Total of zero, is kept as given.
            this.LotissementTantiemesNombre = lotissementTantiemesNombre;
            // No ratio is derived from the Nombre and Total pair anywhere in this class; any
            // consumer computing one must handle a null or zero Total itself.
            this.LotissementTantiemesTotal = lotissementTantiemesTotal;
            // The date is kept as text, so equality and hashing are textual. Two spellings of the
            // same day are different values to Equals.
            this.DerniereValidationDate = derniereValidationDate;
            // IsCopropriete and IsCoproprieteAvecEddEnVolume are independent bool? values. The
            // second may be true while the first is false or null.
            this.IsCopropriete = isCopropriete;
            this.IsCoproprieteAvecEddEnVolume = isCoproprieteAvecEddEnVolume;
            // LivreFoncierOfficeId is a decimal? identifier. A value stored with a scale, such as
            // 42.0m, prints with its trailing zero in ToString but equals 42 for Equals and
            // GetHashCode.
            this.LivreFoncierOfficeId = livreFoncierOfficeId;
            // This flag and the CadastreNonRenoveLibelle text on the next line are stored
            // separately. A label can be present while IsCadastreNonRenove is false or null, and
            // Equals checks each one on its own.
            this.IsCadastreNonRenove = isCadastreNonRenove;
            this.CadastreNonRenoveLibelle = cadastreNonRenoveLibelle;
            // Despite the Is prefix this holds a string, not a bool?. "true" and "True" are
            // different values for Equals and GetHashCode.
            this.IsEditionTantiemes = isEditionTantiemes;
            // DescriptionContenant is free text and may hold line breaks. ToString appends it raw,
            // so the text spreads over several lines of the debug output, while ToJson escapes the
            // breaks inside the JSON string.
            this.DescriptionContenant = descriptionContenant;
            // The acquisition date is text, compared ordinally like DerniereValidationDate. Any
            // normalization has to happen before it is assigned.
            this.AcquisitionDate = acquisitionDate;
            // The price is a decimal?, compared by value. 1500 and 1500.00 are equal for Equals
            // but print differently in ToString.
            this.AcquisitionPrix = acquisitionPrix;
            // CoproprieteImmatriculation is a string, so spaces, dashes and letter case are part
            // of the value for Equals and GetHashCode. Two spellings of one registration make
            // unequal records.
            this.CoproprieteImmatriculation = coproprieteImmatriculation;
            // EdrDescription and EdrCoproprieteDescription are separate texts. Nothing copies one
            // into the other, and neither is required when IsCopropriete is true.
            this.EdrDescription = edrDescription;
            this.EdrCoproprieteDescription = edrCoproprieteDescription;
            // EdrDivVolumeEtat is a plain string rather than one of the typed Json values, so any
            // text is accepted and compared ordinally.
            this.EdrDivVolumeEtat = edrDivVolumeEtat;
            // The lot number is text, like LotissementParcelleNumero, and keeps leading zeros.
            // EdrTantiemesNombre and EdrTantiemesTotal are numeric and compare by value.
            this.EdrNumeroLot = edrNumeroLot;
            // These lot tantiemes follow the same rule as the lotissement pair above: Nombre and
            // Total are independent, and neither is checked against the other.
            this.EdrTantiemesNombre = edrTantiemesNombre;
            this.EdrTantiemesTotal = edrTantiemesTotal;
            // Description, DescriptionContenant and ServitudeDescription are three separate
            // members. Equals pairs members by name, not by content, so the same text placed in
            // the wrong one makes two records unequal.
            this.Description = description;
            // RepriseSoft, RepriseCrpcen and RepriseId are three independent strings. A record may
            // carry any subset of them, and each null one is left out of the JSON.
            this.RepriseSoft = repriseSoft;
            this.RepriseCrpcen = repriseCrpcen;
            // RepriseId is text while ImmeubleId is a decimal?. Nothing in the class compares one
            // with the other or converts between them.
            this.RepriseId = repriseId;
            // ServitudeDescription is appended raw by ToString and escaped by ToJson, like the
            // other free-text members.
            this.ServitudeDescription = servitudeDescription;
            // ChycodePreFusion is numeric, while InteropId on the next line is text, so the first
            // compares by value and the second ordinally.
            this.ChycodePreFusion = chycodePreFusion;
            // Two InteropId values that differ only in letter case make two records unequal for
            // Equals, and their hash codes then differ in most cases too.
            this.InteropId = interopId;
            // The list is stored by reference, not copied. Adding or removing entries afterwards
            // through the caller's reference changes this record's equality with others. Null and
            // an empty list are distinct states: null is left out of the JSON, an empty list is
            // written as [], and Equals treats them as different. Equals compares the entries in
            // order, so ["a","b"] and ["b","a"] differ, while two empty lists are equal.
            this.PartenairesId = partenairesId;
            // Designation is kept beside Nom and Description. None of the three is derived from
            // the others, and each is compared separately.
            this.Designation = designation;
            // ValeurLocative is a decimal? amount. ToString prints it with the current culture's
            // decimal separator, while Newtonsoft writes it to the JSON with a period in any
            // culture.
            this.ValeurLocative = valeurLocative;
            // When omitted, GarageType takes default(JsonGarageType). ToJson drops a value equal
            // to that default, so an explicitly chosen default is also absent from the JSON and
            // reads back as the default.
            this.GarageType = garageType;
            // The place count is a string, so "3" and "03" are different values. Any arithmetic on
            // it needs an explicit parse that tolerates null and non-numeric text.
            this.GarageNombrePlaces = garageNombrePlaces;
            // GarageNiveau is text, whereas LocalEtage is a decimal?. A level such as "-1" is
            // stored as text here and compared character by character.
            this.GarageNiveau = garageNiveau;
            // GarageUsage shares the JsonUsage type with MaisonUsage, while EntierUsage,
            // LocalUsage and TerrainUsage are decimal?. A usage cannot be copied between the two
            // kinds without a conversion.
            this.GarageUsage = garageUsage;
            // GarageTerrainSurface is one of several land-surface members, along with
            // EntierTerrainSurface, LocalTerrainSurface, MaisonTerrainSurface and TerrainSurface.
            // Each is kept separately, and none is summed or chosen here.
            this.GarageTerrainSurface = garageTerrainSurface;
            // GarageHasCles and GarageArmoireClesNumero are independent. A cabinet number can be
            // set while GarageHasCles is false or null.
            this.GarageHasCles = garageHasCles;
            // The cabinet number is text, so "05" and "5" are different values for Equals.
            this.GarageArmoireClesNumero = garageArmoireClesNumero;
            // EntierUsage is a decimal?, unlike GarageUsage and MaisonUsage, which are JsonUsage.
            // Equal numbers compare equal regardless of their scale.
            this.EntierUsage = entierUsage;
            // EntierSurface is separate from EntierTotalSurfaceBatie and EntierTerrainSurface
            // further down, and nothing requires the three to agree.
            this.EntierSurface = entierSurface;
            // The building, dwelling, premises and garage counts for the whole building are
            // strings, compared textually; "2" and " 2" differ.
            this.EntierBatimentsNombre = entierBatimentsNombre;
            // An empty string is written to the JSON as "" and differs from null for Equals, so a
            // blank count and a missing count are two distinct states.
            this.EntierLogementsNombre = entierLogementsNombre;
            this.EntierLocauxNombre = entierLocauxNombre;
            this.EntierGaragesNombre = entierGaragesNombre;
            // EntierChauffageType takes default(JsonImmeubleChauffageType) when omitted, and
            // ToJson leaves a value equal to that default out of the JSON.
            this.EntierChauffageType = entierChauffageType;
            // EntierHasAscenseur is a JsonPseudoBoolean rather than a bool?. Its states, its
            // equality and its JSON form come from that type, not from the null, false and true of
            // bool?.
            this.EntierHasAscenseur = entierHasAscenseur;
            // The level counts are text as well, so a consumer must parse them and decide what
            // null or blank means.
            this.EntierNiveauxSousSolNombre = entierNiveauxSousSolNombre;
            // EntierNiveauxElevationNombre is text too, so numeric and non-numeric values alike
            // are kept and compared as strings.
            this.EntierNiveauxElevationNombre = entierNiveauxElevationNombre;
            // The Secondaire level counts are separate strings from the main ones. Nothing adds
            // them together or compares them.
            this.EntierSecondaireNiveauxSousSolNombre = entierSecondaireNiveauxSousSolNombre;
            this.EntierSecondaireNiveauxElevationNombre = entierSecondaireNiveauxElevationNombre;
            // The land and built surfaces are decimals with no unit conversion or range check.
            // Zero is a stored value and differs from null, which means unset.
            this.EntierTerrainSurface = entierTerrainSurface;
            // EntierTotalSurfaceBatie may exceed EntierTerrainSurface or EntierSurface, since no
            // relation between the three is enforced.
            this.EntierTotalSurfaceBatie = entierTotalSurfaceBatie;
            // EntierHasAireStationnement and LocalHasAireStationnement are separate
            // JsonPseudoBoolean members, and nothing keeps them in step.
            this.EntierHasAireStationnement = entierHasAireStationnement;
            // EntierCategorie is numeric, so 2 and 2.0 compare equal here, unlike the string
            // counts of the Entier group.
            this.EntierCategorie = entierCategorie;
            // EntierHasCles is the key flag of the Entier group. The Garage, Local and Maison
            // groups have their own flags, and each is compared separately.
            this.EntierHasCles = entierHasCles;
            // Like every ArmoireClesNumero member, this is text compared exactly and
            // case-sensitively.
            this.EntierArmoireClesNumero = entierArmoireClesNumero;
            // LocalUsage is a decimal?, like EntierUsage and TerrainUsage, not a JsonUsage.
            this.LocalUsage = localUsage;
            // LocalSurface and LocalAnnexeSurface are separate decimals. Nothing adds the annex
            // surface into LocalSurface.
            this.LocalSurface = localSurface;
            // LocalHasAnnexe is not consulted when LocalAnnexeSurface is assigned next, so an
            // annex surface is kept even when this flag holds its default.
            this.LocalHasAnnexe = localHasAnnexe;
            this.LocalAnnexeSurface = localAnnexeSurface;
            // LocalHasAscenseur and EntierHasAscenseur are separate members and may hold different
            // values on the same record.
            this.LocalHasAscenseur = localHasAscenseur;
            // This parking count is a string, unlike LocalEtage below, which is a decimal?.
            this.LocalPlacesParkingNombre = localPlacesParkingNombre;
            // A decimal? floor, so a negative value can be stored as given; no sign rule is
            // applied.
            this.LocalEtage = localEtage;
            // LocalHasReserve, LocalHasCave, LocalHasCellier and LocalHasVitrine are four separate
            // JsonPseudoBoolean members. An omitted one takes that type's default, which ToJson
            // leaves out.
            this.LocalHasReserve = localHasReserve;
            this.LocalHasCave = localHasCave;
            this.LocalHasCellier = localHasCellier;
            this.LocalHasVitrine = localHasVitrine;
            // LocalTerrainSurface is separate from LocalSurface, and neither bounds the other.
            this.LocalTerrainSurface = localTerrainSurface;
            // LocalIsSurfaceMetree does not require LocalSurface to be set, nor the reverse. The
            // flag and the surface are stored independently.
            this.LocalIsSurfaceMetree = localIsSurfaceMetree;
            this.LocalHasAireStationnement = localHasAireStationnement;
            // LocalHasCles is a bool?, whereas the Local flags just above are JsonPseudoBoolean,
            // so the two sets follow different null and JSON rules.
            this.LocalHasCles = localHasCles;
            this.LocalArmoireClesNumero = localArmoireClesNumero;
            // LocalPerformanceEnergetique has the same type as MaisonPerformanceEnergetique. Both
            // are stored, so a record can carry one, both or neither.
            this.LocalPerformanceEnergetique = localPerformanceEnergetique;
            // LocalEmissionGazEffetSerre likewise shares its type with
            // MaisonEmissionGazEffetSerre. An omitted one takes the type's default, which the JSON
            // leaves out.
            this.LocalEmissionGazEffetSerre = localEmissionGazEffetSerre;
            // MaisonType is a string, unlike GarageType, which is a JsonGarageType. Any text is
            // accepted and compared ordinally.
            this.MaisonType = maisonType;
            // MaisonUsage and GarageUsage are both JsonUsage, but Equals compares each only with
            // its own counterpart, so two records with the two usages swapped are unequal.
            this.MaisonUsage = maisonUsage;
            // MaisonDestination takes default(JsonImmeubleDestination) when omitted, and a value
            // equal to that default is absent from the JSON.
            this.MaisonDestination = maisonDestination;
            // The house surfaces, including Carrez and the pool surface assigned further down, are
            // independent decimals. Nothing requires the habitable surface to be at or below the
            // land surface.
            this.MaisonTerrainSurface = maisonTerrainSurface;
            // MaisonSurfaceHabitable is independent of MaisonCarrezSurface and
            // MaisonSurfaceAmenageable, and any of them may be larger than another.
            this.MaisonSurfaceHabitable = maisonSurfaceHabitable;
            // MaisonSurfaceMetree is a JsonPseudoBoolean, not a decimal like the surfaces on
            // either side of it.
            this.MaisonSurfaceMetree = maisonSurfaceMetree;
            this.MaisonSurfaceAmenageable = maisonSurfaceAmenageable;
            // The room, bathroom, WC, garage and level counts are strings, compared textually.
            // MaisonDependancesNombre further down is a decimal? instead, so the two kinds of
            // count do not compare alike.
            this.MaisonPiecesPrincipalesNombre = maisonPiecesPrincipalesNombre;
            // The bathroom and WC counts are strings, so "1" and "01" are different values. A
            // numeric total needs a parse that handles null and non-numeric text.
            this.MaisonSallesBainNombre = maisonSallesBainNombre;
            this.MaisonWcNombre = maisonWcNombre;
            this.MaisonGarageNombre = maisonGarageNombre;
            this.MaisonNiveauxNombre = maisonNiveauxNombre;
            // MaisonSousSol is a JsonPseudoBoolean. ToString shows whatever that type's own
            // ToString returns for it.
            this.MaisonSousSol = maisonSousSol;
            // MaisonEtat, MaisonVue and MaisonOrientation are typed values that take their own
            // type's default when omitted, and each such default is kept out of the JSON.
            this.MaisonEtat = maisonEtat;
            this.MaisonVue = maisonVue;
            this.MaisonOrientation = maisonOrientation;
            // MaisonDependance through MaisonEtang are eleven separate JsonPseudoBoolean members.
            // Each is compared and hashed on its own, in this order.
            this.MaisonDependance = maisonDependance;
            // MaisonCave and LocalHasCave are different members, so setting one leaves the other
            // unchanged.
            this.MaisonCave = maisonCave;
            this.MaisonTerrasse = maisonTerrasse;
            this.MaisonCellier = maisonCellier;
            this.MaisonGrenier = maisonGrenier;
            this.MaisonJardin = maisonJardin;
            // MaisonPiscine is not linked to MaisonPiscineSurface. A pool surface is stored even
            // while MaisonPiscine holds its default.
            this.MaisonPiscine = maisonPiscine;
            this.MaisonTennis = maisonTennis;
            this.MaisonBalcon = maisonBalcon;
            this.MaisonAnneauAmarrage = maisonAnneauAmarrage;
            this.MaisonEtang = maisonEtang;
            // MaisonPiscineSurface has no upper bound relative to MaisonTerrainSurface or any
            // other surface.
            this.MaisonPiscineSurface = maisonPiscineSurface;
            // This count is numeric, unlike the string counts above, so 2 and 2.0 compare equal
            // here.
            this.MaisonDependancesNombre = maisonDependancesNombre;
            // MaisonPerformanceEnergetique is typed, while MaisonPerformanceEnergetiqueLabel,
            // assigned further down, is separate text.
            this.MaisonPerformanceEnergetique = maisonPerformanceEnergetique;
            this.MaisonEmissionGazEffetSerre = maisonEmissionGazEffetSerre;
            // MaisonCarrezSurface is compared by value, so Carrez surfaces of 80 and 80.00 are
            // equal.
            this.MaisonCarrezSurface = maisonCarrezSurface;
            // MaisonLabelConstructionBbc2005 is a JsonPseudoBoolean and is unrelated to
            // MaisonPerformanceEnergetiqueLabel, which is text.
            this.MaisonLabelConstructionBbc2005 = maisonLabelConstructionBbc2005;
            // MaisonEnergiePrincipale is a single typed value, while the seven MaisonHas energy
            // flags below record sources separately. Nothing keeps them consistent with it.
            this.MaisonEnergiePrincipale = maisonEnergiePrincipale;
            // MaisonVitrageType and MaisonMateriauxGrosOeuvreType take their types' defaults when
            // omitted.
            this.MaisonVitrageType = maisonVitrageType;
            this.MaisonMateriauxGrosOeuvreType = maisonMateriauxGrosOeuvreType;
            // The seven energy flags are bool?, not JsonPseudoBoolean like the house features
            // above, so each has a real null state distinct from false.
            this.MaisonHasChauffeEauSolaire = maisonHasChauffeEauSolaire;
            // Several energy flags may be true at once, and none of them excludes another.
            this.MaisonHasPanneauxSolaires = maisonHasPanneauxSolaires;
            this.MaisonHasEnergieBoisBiomasse = maisonHasEnergieBoisBiomasse;
            this.MaisonHasPompeChaleur = maisonHasPompeChaleur;
            this.MaisonHasEnergieHydraulique = maisonHasEnergieHydraulique;
            this.MaisonHasEoliennes = maisonHasEoliennes;
            this.MaisonHasEnergieAutres = maisonHasEnergieAutres;
            // MaisonCombles is a JsonPseudoBoolean, unlike the bool? energy flags just before it.
            this.MaisonCombles = maisonCombles;
            // MaisonHasCles is the Maison group's own key flag, separate from the Garage, Entier
            // and Local flags.
            this.MaisonHasCles = maisonHasCles;
            this.MaisonArmoireClesNumero = maisonArmoireClesNumero;
            // The label is free text kept alongside the typed MaisonPerformanceEnergetique value.
            // Nothing keeps the two in agreement.
            this.MaisonPerformanceEnergetiqueLabel = maisonPerformanceEnergetiqueLabel;
            // MaisonPlanLocalUrbanisme is a decimal?, and MaisonUrbanismeLibelle next to it is
            // text. They are not checked against each other.
            this.MaisonPlanLocalUrbanisme = maisonPlanLocalUrbanisme;
            this.MaisonUrbanismeLibelle = maisonUrbanismeLibelle;
            // TerrainIsConstructible is a bool?. Nothing ties it to TerrainShon or TerrainCos
            // being set.
            this.TerrainIsConstructible = terrainIsConstructible;
            // TerrainUsage is a decimal?, like EntierUsage and LocalUsage.
            this.TerrainUsage = terrainUsage;
            // TerrainShon and TerrainCos are stored as given. No product or ratio is derived from
            // them or from TerrainSurface in this class.
            this.TerrainShon = terrainShon;
            // TerrainCos is a decimal, so a fractional value such as 0.35 is kept exactly, without
            // the rounding a binary floating-point type would bring.
            this.TerrainCos = terrainCos;
            // TerrainFacadeLargeur is a decimal? with no lower or upper bound.
            this.TerrainFacadeLargeur = terrainFacadeLargeur;
            // TerrainViabilite takes default(JsonViabilite) when omitted.
            this.TerrainViabilite = terrainViabilite;
            // TerrainPlanLocalUrbanisme is separate from MaisonPlanLocalUrbanisme, so the same
            // value in both is simply stored twice.
            this.TerrainPlanLocalUrbanisme = terrainPlanLocalUrbanisme;
            this.TerrainSituation = terrainSituation;
            // TerrainSurface is the Terrain group's own surface. The Garage, Entier, Local and
            // Maison terrain surfaces are separate members.
            this.TerrainSurface = terrainSurface;
            this.TerrainHasBatimentADemolir = terrainHasBatimentADemolir;
            // TerrainLibelleUrbanisme is text. MaisonUrbanismeLibelle holds the Maison group's
            // value, and the two may differ.
            this.TerrainLibelleUrbanisme = terrainLibelleUrbanisme;
            // TerrainAgricoleNature is a decimal?, and it does not gate the IsNature flags further
            // down.
            this.TerrainAgricoleNature = terrainAgricoleNature;
            // TerrainAgricoleRegimeForestier, TerrainAgricoleBailChassePeche and
            // TerrainAgricoleIsGrandePropriete are bool?, while the other TerrainAgricole flags
            // are JsonPseudoBoolean.
            this.TerrainAgricoleRegimeForestier = terrainAgricoleRegimeForestier;
            this.TerrainAgricoleBailChassePeche = terrainAgricoleBailChassePeche;
            // VigneronAppellation and VigneronMarque are free text. They are not checked against
            // the Aoc, Vdqs or VinPays flags.
            this.TerrainAgricoleVigneronAppellation = terrainAgricoleVigneronAppellation;
            this.TerrainAgricoleVigneronMarque = terrainAgricoleVigneronMarque;
            // Aoc, Vdqs and VinPays are three independent JsonPseudoBoolean members, so more than
            // one may be set.
            this.TerrainAgricoleVigneronAoc = terrainAgricoleVigneronAoc;
            this.TerrainAgricoleVigneronVdqs = terrainAgricoleVigneronVdqs;
            this.TerrainAgricoleVigneronVinPays = terrainAgricoleVigneronVinPays;
            // The red and white percentages are independent decimals. Nothing makes them sum to
            // 100 or keeps them within 0 to 100; 70 and 50 would both be kept.
            this.TerrainAgricoleVigneronPourcentageRouge = terrainAgricoleVigneronPourcentageRouge;
            // PourcentageBlanc is hashed right after PourcentageRouge, so swapping the two values
            // changes the hash as well as failing Equals.
            this.TerrainAgricoleVigneronPourcentageBlanc = terrainAgricoleVigneronPourcentageBlanc;
            // The average age is text, not a number, and is compared textually.
            this.TerrainAgricoleVigneronAgeMoyen = terrainAgricoleVigneronAgeMoyen;
            // ArrachageImminent does not affect AgeMoyen or any surface.
            this.TerrainAgricoleVigneronArrachageImminent = terrainAgricoleVigneronArrachageImminent;
            // TerreVignesIsZoneAppellation is a flag separate from the VigneronAppellation text.
            this.TerrainAgricoleTerreVignesIsZoneAppellation = terrainAgricoleTerreVignesIsZoneAppellation;
            // IsGrandePropriete is a bool? with a real null state, unlike the JsonPseudoBoolean
            // flags around it.
            this.TerrainAgricoleIsGrandePropriete = terrainAgricoleIsGrandePropriete;
            // IsNatureTerreAgricole does not gate TerreAgricoleSurface, so the surface is stored
            // whatever the flag holds.
            this.TerrainAgricoleIsNatureTerreAgricole = terrainAgricoleIsNatureTerreAgricole;
            // The single surface value and the Surfaces string are separate fields that can
            // disagree. Equals and GetHashCode treat each on its own.
            this.TerrainAgricoleTerreAgricoleSurface = terrainAgricoleTerreAgricoleSurface;
            this.TerrainAgricoleTerreAgricoleSurfaces = terrainAgricoleTerreAgricoleSurfaces;
            // DroitProduire is a decimal? compared by value.
            this.TerrainAgricoleTerreAgricoleDroitProduire = terrainAgricoleTerreAgricoleDroitProduire;
            // IsNatureBois does not gate SurfaceBois or the TypeBois slots.
            this.TerrainAgricoleIsNatureBois = terrainAgricoleIsNatureBois;
            // SurfaceBois is separate from TerreVignesPresenceBoisSurface, and the two wood
            // surfaces are not reconciled.
            this.TerrainAgricoleTerreAgricoleSurfaceBois = terrainAgricoleTerreAgricoleSurfaceBois;
            // The three numbered wood-type slots are independent decimal? values. Their order is
            // significant for Equals, so the same values in swapped slots make different records.
            this.TerrainAgricoleTerreAgricoleTypeBois1 = terrainAgricoleTerreAgricoleTypeBois1;
            this.TerrainAgricoleTerreAgricoleTypeBois2 = terrainAgricoleTerreAgricoleTypeBois2;
            this.TerrainAgricoleTerreAgricoleTypeBois3 = terrainAgricoleTerreAgricoleTypeBois3;
            // VignesNature is text, whereas TerrainAgricoleNature is a decimal?. The class relates
            // them in no way.
            this.TerrainAgricoleVignesNature = terrainAgricoleVignesNature;
            // VignesSurface and TerreVignesSurface are separate decimals.
            this.TerrainAgricoleVignesSurface = terrainAgricoleVignesSurface;
            // The three grape-variety slots follow the same rule: independent, order-sensitive,
            // and each one may be null on its own.
            this.TerrainAgricoleVignesCepage1 = terrainAgricoleVignesCepage1;
            this.TerrainAgricoleVignesCepage2 = terrainAgricoleVignesCepage2;
            this.TerrainAgricoleVignesCepage3 = terrainAgricoleVignesCepage3;
            // VignesHasMarque is not checked against the VigneronMarque text, so either may be set
            // alone.
            this.TerrainAgricoleVignesHasMarque = terrainAgricoleVignesHasMarque;
            this.TerrainAgricoleVignesIsVinifiePropriete = terrainAgricoleVignesIsVinifiePropriete;
            // IsNatureTerreVignes does not gate TerreVignesSurface.
            this.TerrainAgricoleIsNatureTerreVignes = terrainAgricoleIsNatureTerreVignes;
            this.TerrainAgricoleTerreVignesSurface = terrainAgricoleTerreVignesSurface;
            this.TerrainAgricoleTerreVignesPresenceTerreAgricole = terrainAgricoleTerreVignesPresenceTerreAgricole;
            // The presence surfaces are stored whether or not the matching presence flag is set.
            // No rule ties a surface to its flag.
            this.TerrainAgricoleTerreVignesPresenceTerreSurface = terrainAgricoleTerreVignesPresenceTerreSurface;
            this.TerrainAgricoleTerreVignesPresenceBois = terrainAgricoleTerreVignesPresenceBois;
            this.TerrainAgricoleTerreVignesPresenceBoisSurface = terrainAgricoleTerreVignesPresenceBoisSurface;
            // The wood-type and grape-type summaries are strings kept beside the numbered slots
            // above; nothing derives one from the other.
            this.TerrainAgricoleTypesBois = terrainAgricoleTypesBois;
            this.TerrainAgricoleTypesCepages = terrainAgricoleTypesCepages;
            // BatiHasHabitation and BatiIsExploitation are JsonPseudoBoolean, and BatiSurface
            // between them is stored whatever they hold.
            this.TerrainAgricoleBatiHasHabitation = terrainAgricoleBatiHasHabitation;
            this.TerrainAgricoleBatiSurface = terrainAgricoleBatiSurface;
            // BatiSpecialise is free text, appended raw by ToString.
            this.TerrainAgricoleBatiSpecialise = terrainAgricoleBatiSpecialise;
            // Every property keeps a public setter, so a caller can still change any of these
            // values after construction. ToString, ToJson, Equals and GetHashCode all read the
            // values current at the time of the call.
            this.TerrainAgricoleBatiIsExploitation = terrainAgricoleBatiIsExploitation;
        }
        
        /// <summary>
        /// Gets or Sets ImmeubleId
        /// </summary>
        [DataMember(Name="immeubleId", EmitDefaultValue=false)]
        public decimal? ImmeubleId { get; set; }
        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonTypeImmeuble Type { get; set; }
        /// <summary>
        /// Gets or Sets Nom
        /// </summary>
        [DataMember(Name="nom", EmitDefaultValue=false)]
        public string Nom { get; set; }
        /// <summary>
        /// Gets or Sets Adresse
        /// </summary>
        [DataMember(Name="adresse", EmitDefaultValue=false)]
        public JsonAdresse Adresse { get; set; }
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
        /// Gets or Sets SpfId
        /// </summary>
        [DataMember(Name="spfId", EmitDefaultValue=false)]
        public decimal? SpfId { get; set; }
        /// <summary>
        /// Gets or Sets IsLotissement
        /// </summary>
        [DataMember(Name="isLotissement", EmitDefaultValue=false)]
        public bool? IsLotissement { get; set; }
        /// <summary>
        /// Gets or Sets LotissementId
        /// </summary>
        [DataMember(Name="lotissementId", EmitDefaultValue=false)]
        public decimal? LotissementId { get; set; }
        /// <summary>
        /// Gets or Sets LotissementParcelleNumero
        /// </summary>
        [DataMember(Name="lotissementParcelleNumero", EmitDefaultValue=false)]
        public string LotissementParcelleNumero { get; set; }
        /// <summary>
        /// Gets or Sets LotissementTantiemesNombre
        /// </summary>
        [DataMember(Name="lotissementTantiemesNombre", EmitDefaultValue=false)]
        public decimal? LotissementTantiemesNombre { get; set; }
        /// <summary>
        /// Gets or Sets LotissementTantiemesTotal
        /// </summary>
        [DataMember(Name="lotissementTantiemesTotal", EmitDefaultValue=false)]
        public decimal? LotissementTantiemesTotal { get; set; }
        /// <summary>
        /// Gets or Sets DerniereValidationDate
        /// </summary>
        [DataMember(Name="derniereValidationDate", EmitDefaultValue=false)]
        public string DerniereValidationDate { get; set; }
        /// <summary>
        /// Gets or Sets IsCopropriete
        /// </summary>
        [DataMember(Name="isCopropriete", EmitDefaultValue=false)]
        public bool? IsCopropriete { get; set; }
        /// <summary>
        /// Gets or Sets IsCoproprieteAvecEddEnVolume
        /// </summary>
        [DataMember(Name="isCoproprieteAvecEddEnVolume", EmitDefaultValue=false)]
        public bool? IsCoproprieteAvecEddEnVolume { get; set; }
        /// <summary>
        /// Gets or Sets LivreFoncierOfficeId
        /// </summary>
        [DataMember(Name="livreFoncierOfficeId", EmitDefaultValue=false)]
        public decimal? LivreFoncierOfficeId { get; set; }
        /// <summary>
        /// Gets or Sets IsCadastreNonRenove
        /// </summary>
        [DataMember(Name="isCadastreNonRenove", EmitDefaultValue=false)]
        public bool? IsCadastreNonRenove { get; set; }
        /// <summary>
        /// Gets or Sets CadastreNonRenoveLibelle
        /// </summary>
        [DataMember(Name="cadastreNonRenoveLibelle", EmitDefaultValue=false)]
        public string CadastreNonRenoveLibelle { get; set; }
        /// <summary>
        /// Gets or Sets IsEditionTantiemes
        /// </summary>
        [DataMember(Name="isEditionTantiemes", EmitDefaultValue=false)]
        public string IsEditionTantiemes { get; set; }
        /// <summary>
        /// Gets or Sets DescriptionContenant
        /// </summary>
        [DataMember(Name="descriptionContenant", EmitDefaultValue=false)]
        public string DescriptionContenant { get; set; }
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
        /// Gets or Sets CoproprieteImmatriculation
        /// </summary>
        [DataMember(Name="coproprieteImmatriculation", EmitDefaultValue=false)]
        public string CoproprieteImmatriculation { get; set; }
        /// <summary>
        /// Gets or Sets EdrDescription
        /// </summary>
        [DataMember(Name="edrDescription", EmitDefaultValue=false)]
        public string EdrDescription { get; set; }
        /// <summary>
        /// Gets or Sets EdrCoproprieteDescription
        /// </summary>
        [DataMember(Name="edrCoproprieteDescription", EmitDefaultValue=false)]
        public string EdrCoproprieteDescription { get; set; }
        /// <summary>
        /// Gets or Sets EdrDivVolumeEtat
        /// </summary>
        [DataMember(Name="edrDivVolumeEtat", EmitDefaultValue=false)]
        public string EdrDivVolumeEtat { get; set; }
        /// <summary>
        /// Gets or Sets EdrNumeroLot
        /// </summary>
        [DataMember(Name="edrNumeroLot", EmitDefaultValue=false)]
        public string EdrNumeroLot { get; set; }
        /// <summary>
        /// Gets or Sets EdrTantiemesNombre
        /// </summary>
        [DataMember(Name="edrTantiemesNombre", EmitDefaultValue=false)]
        public decimal? EdrTantiemesNombre { get; set; }
        /// <summary>
        /// Gets or Sets EdrTantiemesTotal
        /// </summary>
        [DataMember(Name="edrTantiemesTotal", EmitDefaultValue=false)]
        public decimal? EdrTantiemesTotal { get; set; }
        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="description", EmitDefaultValue=false)]
        public string Description { get; set; }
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
        /// Gets or Sets ServitudeDescription
        /// </summary>
        [DataMember(Name="servitudeDescription", EmitDefaultValue=false)]
        public string ServitudeDescription { get; set; }
        /// <summary>
        /// Gets or Sets ChycodePreFusion
        /// </summary>
        [DataMember(Name="chycodePreFusion", EmitDefaultValue=false)]
        public decimal? ChycodePreFusion { get; set; }
        /// <summary>
        /// Gets or Sets InteropId
        /// </summary>
        [DataMember(Name="interopId", EmitDefaultValue=false)]
        public string InteropId { get; set; }
        /// <summary>
        /// Gets or Sets PartenairesId
        /// </summary>
        [DataMember(Name="partenairesId", EmitDefaultValue=false)]
        public List<string> PartenairesId { get; set; }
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
        /// Gets or Sets GarageType
        /// </summary>
        [DataMember(Name="garageType", EmitDefaultValue=false)]
        public JsonGarageType GarageType { get; set; }
        /// <summary>
        /// Gets or Sets GarageNombrePlaces
        /// </summary>
        [DataMember(Name="garageNombrePlaces", EmitDefaultValue=false)]
        public string GarageNombrePlaces { get; set; }
        /// <summary>
        /// Gets or Sets GarageNiveau
        /// </summary>
        [DataMember(Name="garageNiveau", EmitDefaultValue=false)]
        public string GarageNiveau { get; set; }
        /// <summary>
        /// Gets or Sets GarageUsage
        /// </summary>
        [DataMember(Name="garageUsage", EmitDefaultValue=false)]
        public JsonUsage GarageUsage { get; set; }
        /// <summary>
        /// Gets or Sets GarageTerrainSurface
        /// </summary>
        [DataMember(Name="garageTerrainSurface", EmitDefaultValue=false)]
        public decimal? GarageTerrainSurface { get; set; }
        /// <summary>
        /// Gets or Sets GarageHasCles
        /// </summary>
        [DataMember(Name="garageHasCles", EmitDefaultValue=false)]
        public bool? GarageHasCles { get; set; }
        /// <summary>
        /// Gets or Sets GarageArmoireClesNumero
        /// </summary>
        [DataMember(Name="garageArmoireClesNumero", EmitDefaultValue=false)]
        public string GarageArmoireClesNumero { get; set; }
        /// <summary>
        /// Gets or Sets EntierUsage
        /// </summary>
        [DataMember(Name="entierUsage", EmitDefaultValue=false)]
        public decimal? EntierUsage { get; set; }
        /// <summary>
        /// Gets or Sets EntierSurface
        /// </summary>
        [DataMember(Name="entierSurface", EmitDefaultValue=false)]
        public decimal? EntierSurface { get; set; }
        /// <summary>
        /// Gets or Sets EntierBatimentsNombre
        /// </summary>
        [DataMember(Name="entierBatimentsNombre", EmitDefaultValue=false)]
        public string EntierBatimentsNombre { get; set; }
        /// <summary>
        /// Gets or Sets EntierLogementsNombre
        /// </summary>
        [DataMember(Name="entierLogementsNombre", EmitDefaultValue=false)]
        public string EntierLogementsNombre { get; set; }
        /// <summary>
        /// Gets or Sets EntierLocauxNombre
        /// </summary>
        [DataMember(Name="entierLocauxNombre", EmitDefaultValue=false)]
        public string EntierLocauxNombre { get; set; }
        /// <summary>
        /// Gets or Sets EntierGaragesNombre
        /// </summary>
        [DataMember(Name="entierGaragesNombre", EmitDefaultValue=false)]
        public string EntierGaragesNombre { get; set; }
        /// <summary>
        /// Gets or Sets EntierChauffageType
        /// </summary>
        [DataMember(Name="entierChauffageType", EmitDefaultValue=false)]
        public JsonImmeubleChauffageType EntierChauffageType { get; set; }
        /// <summary>
        /// Gets or Sets EntierHasAscenseur
        /// </summary>
        [DataMember(Name="entierHasAscenseur", EmitDefaultValue=false)]
        public JsonPseudoBoolean EntierHasAscenseur { get; set; }
        /// <summary>
        /// Gets or Sets EntierNiveauxSousSolNombre
        /// </summary>
        [DataMember(Name="entierNiveauxSousSolNombre", EmitDefaultValue=false)]
        public string EntierNiveauxSousSolNombre { get; set; }
        /// <summary>
        /// Gets or Sets EntierNiveauxElevationNombre
        /// </summary>
        [DataMember(Name="entierNiveauxElevationNombre", EmitDefaultValue=false)]
        public string EntierNiveauxElevationNombre { get; set; }
        /// <summary>
        /// Gets or Sets EntierSecondaireNiveauxSousSolNombre
        /// </summary>
        [DataMember(Name="entierSecondaireNiveauxSousSolNombre", EmitDefaultValue=false)]
        public string EntierSecondaireNiveauxSousSolNombre { get; set; }
        /// <summary>
        /// Gets or Sets EntierSecondaireNiveauxElevationNombre
        /// </summary>
        [DataMember(Name="entierSecondaireNiveauxElevationNombre", EmitDefaultValue=false)]
        public string EntierSecondaireNiveauxElevationNombre { get; set; }
        /// <summary>
        /// Gets or Sets EntierTerrainSurface
        /// </summary>
        [DataMember(Name="entierTerrainSurface", EmitDefaultValue=false)]
        public decimal? EntierTerrainSurface { get; set; }
        /// <summary>
        /// Gets or Sets EntierTotalSurfaceBatie
        /// </summary>
        [DataMember(Name="entierTotalSurfaceBatie", EmitDefaultValue=false)]
        public decimal? EntierTotalSurfaceBatie { get; set; }
        /// <summary>
        /// Gets or Sets EntierHasAireStationnement
        /// </summary>
        [DataMember(Name="entierHasAireStationnement", EmitDefaultValue=false)]
        public JsonPseudoBoolean EntierHasAireStationnement { get; set; }
        /// <summary>
        /// Gets or Sets EntierCategorie
        /// </summary>
        [DataMember(Name="entierCategorie", EmitDefaultValue=false)]
        public decimal? EntierCategorie { get; set; }
        /// <summary>
        /// Gets or Sets EntierHasCles
        /// </summary>
        [DataMember(Name="entierHasCles", EmitDefaultValue=false)]
        public bool? EntierHasCles { get; set; }
        /// <summary>
        /// Gets or Sets EntierArmoireClesNumero
        /// </summary>
        [DataMember(Name="entierArmoireClesNumero", EmitDefaultValue=false)]
        public string EntierArmoireClesNumero { get; set; }
        /// <summary>
        /// Gets or Sets LocalUsage
        /// </summary>
        [DataMember(Name="localUsage", EmitDefaultValue=false)]
        public decimal? LocalUsage { get; set; }
        /// <summary>
        /// Gets or Sets LocalSurface
        /// </summary>
        [DataMember(Name="localSurface", EmitDefaultValue=false)]
        public decimal? LocalSurface { get; set; }
        /// <summary>
        /// Gets or Sets LocalHasAnnexe
        /// </summary>
        [DataMember(Name="localHasAnnexe", EmitDefaultValue=false)]
        public JsonPseudoBoolean LocalHasAnnexe { get; set; }
        /// <summary>
        /// Gets or Sets LocalAnnexeSurface
        /// </summary>
        [DataMember(Name="localAnnexeSurface", EmitDefaultValue=false)]
        public decimal? LocalAnnexeSurface { get; set; }
        /// <summary>
        /// Gets or Sets LocalHasAscenseur
        /// </summary>
        [DataMember(Name="localHasAscenseur", EmitDefaultValue=false)]
        public JsonPseudoBoolean LocalHasAscenseur { get; set; }
        /// <summary>
        /// Gets or Sets LocalPlacesParkingNombre
        /// </summary>
        [DataMember(Name="localPlacesParkingNombre", EmitDefaultValue=false)]
        public string LocalPlacesParkingNombre { get; set; }
        /// <summary>
        /// Gets or Sets LocalEtage
        /// </summary>
        [DataMember(Name="localEtage", EmitDefaultValue=false)]
        public decimal? LocalEtage { get; set; }
        /// <summary>
        /// Gets or Sets LocalHasReserve
        /// </summary>
        [DataMember(Name="localHasReserve", EmitDefaultValue=false)]
        public JsonPseudoBoolean LocalHasReserve { get; set; }
        /// <summary>
        /// Gets or Sets LocalHasCave
        /// </summary>
        [DataMember(Name="localHasCave", EmitDefaultValue=false)]
        public JsonPseudoBoolean LocalHasCave { get; set; }
        /// <summary>
        /// Gets or Sets LocalHasCellier
        /// </summary>
        [DataMember(Name="localHasCellier", EmitDefaultValue=false)]
        public JsonPseudoBoolean LocalHasCellier { get; set; }
        /// <summary>
        /// Gets or Sets LocalHasVitrine
        /// </summary>
        [DataMember(Name="localHasVitrine", EmitDefaultValue=false)]
        public JsonPseudoBoolean LocalHasVitrine { get; set; }
        /// <summary>
        /// Gets or Sets LocalTerrainSurface
        /// </summary>
        [DataMember(Name="localTerrainSurface", EmitDefaultValue=false)]
        public decimal? LocalTerrainSurface { get; set; }
        /// <summary>
        /// Gets or Sets LocalIsSurfaceMetree
        /// </summary>
        [DataMember(Name="localIsSurfaceMetree", EmitDefaultValue=false)]
        public JsonPseudoBoolean LocalIsSurfaceMetree { get; set; }
        /// <summary>
        /// Gets or Sets LocalHasAireStationnement
        /// </summary>
        [DataMember(Name="localHasAireStationnement", EmitDefaultValue=false)]
        public JsonPseudoBoolean LocalHasAireStationnement { get; set; }
        /// <summary>
        /// Gets or Sets LocalHasCles
        /// </summary>
        [DataMember(Name="localHasCles", EmitDefaultValue=false)]
        public bool? LocalHasCles { get; set; }
        /// <summary>
        /// Gets or Sets LocalArmoireClesNumero
        /// </summary>
        [DataMember(Name="localArmoireClesNumero", EmitDefaultValue=false)]
        public string LocalArmoireClesNumero { get; set; }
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
        /// Gets or Sets MaisonType
        /// </summary>
        [DataMember(Name="maisonType", EmitDefaultValue=false)]
        public string MaisonType { get; set; }
        /// <summary>
        /// Gets or Sets MaisonUsage
        /// </summary>
        [DataMember(Name="maisonUsage", EmitDefaultValue=false)]
        public JsonUsage MaisonUsage { get; set; }
        /// <summary>
        /// Gets or Sets MaisonDestination
        /// </summary>
        [DataMember(Name="maisonDestination", EmitDefaultValue=false)]
        public JsonImmeubleDestination MaisonDestination { get; set; }
        /// <summary>
        /// Gets or Sets MaisonTerrainSurface
        /// </summary>
        [DataMember(Name="maisonTerrainSurface", EmitDefaultValue=false)]
        public decimal? MaisonTerrainSurface { get; set; }
        /// <summary>
        /// Gets or Sets MaisonSurfaceHabitable
        /// </summary>
        [DataMember(Name="maisonSurfaceHabitable", EmitDefaultValue=false)]
        public decimal? MaisonSurfaceHabitable { get; set; }
        /// <summary>
        /// Gets or Sets MaisonSurfaceMetree
        /// </summary>
        [DataMember(Name="maisonSurfaceMetree", EmitDefaultValue=false)]
        public JsonPseudoBoolean MaisonSurfaceMetree { get; set; }
        /// <summary>
        /// Gets or Sets MaisonSurfaceAmenageable
        /// </summary>
        [DataMember(Name="maisonSurfaceAmenageable", EmitDefaultValue=false)]
        public decimal? MaisonSurfaceAmenageable { get; set; }
        /// <summary>
        /// Gets or Sets MaisonPiecesPrincipalesNombre
        /// </summary>
        [DataMember(Name="maisonPiecesPrincipalesNombre", EmitDefaultValue=false)]
        public string MaisonPiecesPrincipalesNombre { get; set; }
        /// <summary>
        /// Gets or Sets MaisonSallesBainNombre
        /// </summary>
        [DataMember(Name="maisonSallesBainNombre", EmitDefaultValue=false)]
        public string MaisonSallesBainNombre { get; set; }
        /// <summary>
        /// Gets or Sets MaisonWcNombre
        /// </summary>
        [DataMember(Name="maisonWcNombre", EmitDefaultValue=false)]
        public string MaisonWcNombre { get; set; }
        /// <summary>
        /// Gets or Sets MaisonGarageNombre
        /// </summary>
        [DataMember(Name="maisonGarageNombre", EmitDefaultValue=false)]
        public string MaisonGarageNombre { get; set; }
        /// <summary>
        /// Gets or Sets MaisonNiveauxNombre
        /// </summary>
        [DataMember(Name="maisonNiveauxNombre", EmitDefaultValue=false)]
        public string MaisonNiveauxNombre { get; set; }
        /// <summary>
        /// Gets or Sets MaisonSousSol
        /// </summary>
        [DataMember(Name="maisonSousSol", EmitDefaultValue=false)]
        public JsonPseudoBoolean MaisonSousSol { get; set; }
        /// <summary>
        /// Gets or Sets MaisonEtat
        /// </summary>
        [DataMember(Name="maisonEtat", EmitDefaultValue=false)]
        public JsonImmeubleEtat MaisonEtat { get; set; }
        /// <summary>
        /// Gets or Sets MaisonVue
        /// </summary>
        [DataMember(Name="maisonVue", EmitDefaultValue=false)]
        public JsonImmeubleVue MaisonVue { get; set; }
        /// <summary>
        /// Gets or Sets MaisonOrientation
        /// </summary>
        [DataMember(Name="maisonOrientation", EmitDefaultValue=false)]
        public JsonImmeubleOrientation MaisonOrientation { get; set; }
        /// <summary>
        /// Gets or Sets MaisonDependance
        /// </summary>
        [DataMember(Name="maisonDependance", EmitDefaultValue=false)]
        public JsonPseudoBoolean MaisonDependance { get; set; }
        /// <summary>
        /// Gets or Sets MaisonCave
        /// </summary>
        [DataMember(Name="maisonCave", EmitDefaultValue=false)]
        public JsonPseudoBoolean MaisonCave { get; set; }
        /// <summary>
        /// Gets or Sets MaisonTerrasse
        /// </summary>
        [DataMember(Name="maisonTerrasse", EmitDefaultValue=false)]
        public JsonPseudoBoolean MaisonTerrasse { get; set; }
        /// <summary>
        /// Gets or Sets MaisonCellier
        /// </summary>
        [DataMember(Name="maisonCellier", EmitDefaultValue=false)]
        public JsonPseudoBoolean MaisonCellier { get; set; }
        /// <summary>
        /// Gets or Sets MaisonGrenier
        /// </summary>
        [DataMember(Name="maisonGrenier", EmitDefaultValue=false)]
        public JsonPseudoBoolean MaisonGrenier { get; set; }
        /// <summary>
        /// Gets or Sets MaisonJardin
        /// </summary>
        [DataMember(Name="maisonJardin", EmitDefaultValue=false)]
        public JsonPseudoBoolean MaisonJardin { get; set; }
        /// <summary>
        /// Gets or Sets MaisonPiscine
        /// </summary>
        [DataMember(Name="maisonPiscine", EmitDefaultValue=false)]
        public JsonPseudoBoolean MaisonPiscine { get; set; }
        /// <summary>
        /// Gets or Sets MaisonTennis
        /// </summary>
        [DataMember(Name="maisonTennis", EmitDefaultValue=false)]
        public JsonPseudoBoolean MaisonTennis { get; set; }
        /// <summary>
        /// Gets or Sets MaisonBalcon
        /// </summary>
        [DataMember(Name="maisonBalcon", EmitDefaultValue=false)]
        public JsonPseudoBoolean MaisonBalcon { get; set; }
        /// <summary>
        /// Gets or Sets MaisonAnneauAmarrage
        /// </summary>
        [DataMember(Name="maisonAnneauAmarrage", EmitDefaultValue=false)]
        public JsonPseudoBoolean MaisonAnneauAmarrage { get; set; }
        /// <summary>
        /// Gets or Sets MaisonEtang
        /// </summary>
        [DataMember(Name="maisonEtang", EmitDefaultValue=false)]
        public JsonPseudoBoolean MaisonEtang { get; set; }
        /// <summary>
        /// Gets or Sets MaisonPiscineSurface
        /// </summary>
        [DataMember(Name="maisonPiscineSurface", EmitDefaultValue=false)]
        public decimal? MaisonPiscineSurface { get; set; }
        /// <summary>
        /// Gets or Sets MaisonDependancesNombre
        /// </summary>
        [DataMember(Name="maisonDependancesNombre", EmitDefaultValue=false)]
        public decimal? MaisonDependancesNombre { get; set; }
        /// <summary>
        /// Gets or Sets MaisonPerformanceEnergetique
        /// </summary>
        [DataMember(Name="maisonPerformanceEnergetique", EmitDefaultValue=false)]
        public JsonImmeublePerformanceEnergetique MaisonPerformanceEnergetique { get; set; }
        /// <summary>
        /// Gets or Sets MaisonEmissionGazEffetSerre
        /// </summary>
        [DataMember(Name="maisonEmissionGazEffetSerre", EmitDefaultValue=false)]
        public JsonImmeubleEmissionGazEffetSerre MaisonEmissionGazEffetSerre { get; set; }
        /// <summary>
        /// Gets or Sets MaisonCarrezSurface
        /// </summary>
        [DataMember(Name="maisonCarrezSurface", EmitDefaultValue=false)]
        public decimal? MaisonCarrezSurface { get; set; }
        /// <summary>
        /// Gets or Sets MaisonLabelConstructionBbc2005
        /// </summary>
        [DataMember(Name="maisonLabelConstructionBbc2005", EmitDefaultValue=false)]
        public JsonPseudoBoolean MaisonLabelConstructionBbc2005 { get; set; }
        /// <summary>
        /// Gets or Sets MaisonEnergiePrincipale
        /// </summary>
        [DataMember(Name="maisonEnergiePrincipale", EmitDefaultValue=false)]
        public JsonImmeubleEnergieType MaisonEnergiePrincipale { get; set; }
        /// <summary>
        /// Gets or Sets MaisonVitrageType
        /// </summary>
        [DataMember(Name="maisonVitrageType", EmitDefaultValue=false)]
        public JsonImmeubleVitrageType MaisonVitrageType { get; set; }
        /// <summary>
        /// Gets or Sets MaisonMateriauxGrosOeuvreType
        /// </summary>
        [DataMember(Name="maisonMateriauxGrosOeuvreType", EmitDefaultValue=false)]
        public JsonImmeubleMateriauxType MaisonMateriauxGrosOeuvreType { get; set; }
        /// <summary>
        /// Gets or Sets MaisonHasChauffeEauSolaire
        /// </summary>
        [DataMember(Name="maisonHasChauffeEauSolaire", EmitDefaultValue=false)]
        public bool? MaisonHasChauffeEauSolaire { get; set; }
        /// <summary>
        /// Gets or Sets MaisonHasPanneauxSolaires
        /// </summary>
        [DataMember(Name="maisonHasPanneauxSolaires", EmitDefaultValue=false)]
        public bool? MaisonHasPanneauxSolaires { get; set; }
        /// <summary>
        /// Gets or Sets MaisonHasEnergieBoisBiomasse
        /// </summary>
        [DataMember(Name="maisonHasEnergieBoisBiomasse", EmitDefaultValue=false)]
        public bool? MaisonHasEnergieBoisBiomasse { get; set; }
        /// <summary>
        /// Gets or Sets MaisonHasPompeChaleur
        /// </summary>
        [DataMember(Name="maisonHasPompeChaleur", EmitDefaultValue=false)]
        public bool? MaisonHasPompeChaleur { get; set; }
        /// <summary>
        /// Gets or Sets MaisonHasEnergieHydraulique
        /// </summary>
        [DataMember(Name="maisonHasEnergieHydraulique", EmitDefaultValue=false)]
        public bool? MaisonHasEnergieHydraulique { get; set; }
        /// <summary>
        /// Gets or Sets MaisonHasEoliennes
        /// </summary>
        [DataMember(Name="maisonHasEoliennes", EmitDefaultValue=false)]
        public bool? MaisonHasEoliennes { get; set; }
        /// <summary>
        /// Gets or Sets MaisonHasEnergieAutres
        /// </summary>
        [DataMember(Name="maisonHasEnergieAutres", EmitDefaultValue=false)]
        public bool? MaisonHasEnergieAutres { get; set; }
        /// <summary>
        /// Gets or Sets MaisonCombles
        /// </summary>
        [DataMember(Name="maisonCombles", EmitDefaultValue=false)]
        public JsonPseudoBoolean MaisonCombles { get; set; }
        /// <summary>
        /// Gets or Sets MaisonHasCles
        /// </summary>
        [DataMember(Name="maisonHasCles", EmitDefaultValue=false)]
        public bool? MaisonHasCles { get; set; }
        /// <summary>
        /// Gets or Sets MaisonArmoireClesNumero
        /// </summary>
        [DataMember(Name="maisonArmoireClesNumero", EmitDefaultValue=false)]
        public string MaisonArmoireClesNumero { get; set; }
        /// <summary>
        /// Gets or Sets MaisonPerformanceEnergetiqueLabel
        /// </summary>
        [DataMember(Name="maisonPerformanceEnergetiqueLabel", EmitDefaultValue=false)]
        public string MaisonPerformanceEnergetiqueLabel { get; set; }
        /// <summary>
        /// Gets or Sets MaisonPlanLocalUrbanisme
        /// </summary>
        [DataMember(Name="maisonPlanLocalUrbanisme", EmitDefaultValue=false)]
        public decimal? MaisonPlanLocalUrbanisme { get; set; }
        /// <summary>
        /// Gets or Sets MaisonUrbanismeLibelle
        /// </summary>
        [DataMember(Name="maisonUrbanismeLibelle", EmitDefaultValue=false)]
        public string MaisonUrbanismeLibelle { get; set; }
        /// <summary>
        /// Gets or Sets TerrainIsConstructible
        /// </summary>
        [DataMember(Name="terrainIsConstructible", EmitDefaultValue=false)]
        public bool? TerrainIsConstructible { get; set; }
        /// <summary>
        /// Gets or Sets TerrainUsage
        /// </summary>
        [DataMember(Name="terrainUsage", EmitDefaultValue=false)]
        public decimal? TerrainUsage { get; set; }
        /// <summary>
        /// Gets or Sets TerrainShon
        /// </summary>
        [DataMember(Name="terrainShon", EmitDefaultValue=false)]
        public decimal? TerrainShon { get; set; }
        /// <summary>
        /// Gets or Sets TerrainCos
        /// </summary>
        [DataMember(Name="terrainCos", EmitDefaultValue=false)]
        public decimal? TerrainCos { get; set; }
        /// <summary>
        /// Gets or Sets TerrainFacadeLargeur
        /// </summary>
        [DataMember(Name="terrainFacadeLargeur", EmitDefaultValue=false)]
        public decimal? TerrainFacadeLargeur { get; set; }
        /// <summary>
        /// Gets or Sets TerrainViabilite
        /// </summary>
        [DataMember(Name="terrainViabilite", EmitDefaultValue=false)]
        public JsonViabilite TerrainViabilite { get; set; }
        /// <summary>
        /// Gets or Sets TerrainPlanLocalUrbanisme
        /// </summary>
        [DataMember(Name="terrainPlanLocalUrbanisme", EmitDefaultValue=false)]
        public decimal? TerrainPlanLocalUrbanisme { get; set; }
        /// <summary>
        /// Gets or Sets TerrainSituation
        /// </summary>
        [DataMember(Name="terrainSituation", EmitDefaultValue=false)]
        public JsonSituationImmeuble TerrainSituation { get; set; }
        /// <summary>
        /// Gets or Sets TerrainSurface
        /// </summary>
        [DataMember(Name="terrainSurface", EmitDefaultValue=false)]
        public decimal? TerrainSurface { get; set; }
        /// <summary>
        /// Gets or Sets TerrainHasBatimentADemolir
        /// </summary>
        [DataMember(Name="terrainHasBatimentADemolir", EmitDefaultValue=false)]
        public JsonPseudoBoolean TerrainHasBatimentADemolir { get; set; }
        /// <summary>
        /// Gets or Sets TerrainLibelleUrbanisme
        /// </summary>
        [DataMember(Name="terrainLibelleUrbanisme", EmitDefaultValue=false)]
        public string TerrainLibelleUrbanisme { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleNature
        /// </summary>
        [DataMember(Name="terrainAgricoleNature", EmitDefaultValue=false)]
        public decimal? TerrainAgricoleNature { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleRegimeForestier
        /// </summary>
        [DataMember(Name="terrainAgricoleRegimeForestier", EmitDefaultValue=false)]
        public bool? TerrainAgricoleRegimeForestier { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleBailChassePeche
        /// </summary>
        [DataMember(Name="terrainAgricoleBailChassePeche", EmitDefaultValue=false)]
        public bool? TerrainAgricoleBailChassePeche { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleVigneronAppellation
        /// </summary>
        [DataMember(Name="terrainAgricoleVigneronAppellation", EmitDefaultValue=false)]
        public string TerrainAgricoleVigneronAppellation { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleVigneronMarque
        /// </summary>
        [DataMember(Name="terrainAgricoleVigneronMarque", EmitDefaultValue=false)]
        public string TerrainAgricoleVigneronMarque { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleVigneronAoc
        /// </summary>
        [DataMember(Name="terrainAgricoleVigneronAoc", EmitDefaultValue=false)]
        public JsonPseudoBoolean TerrainAgricoleVigneronAoc { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleVigneronVdqs
        /// </summary>
        [DataMember(Name="terrainAgricoleVigneronVdqs", EmitDefaultValue=false)]
        public JsonPseudoBoolean TerrainAgricoleVigneronVdqs { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleVigneronVinPays
        /// </summary>
        [DataMember(Name="terrainAgricoleVigneronVinPays", EmitDefaultValue=false)]
        public JsonPseudoBoolean TerrainAgricoleVigneronVinPays { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleVigneronPourcentageRouge
        /// </summary>
        [DataMember(Name="terrainAgricoleVigneronPourcentageRouge", EmitDefaultValue=false)]
        public decimal? TerrainAgricoleVigneronPourcentageRouge { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleVigneronPourcentageBlanc
        /// </summary>
        [DataMember(Name="terrainAgricoleVigneronPourcentageBlanc", EmitDefaultValue=false)]
        public decimal? TerrainAgricoleVigneronPourcentageBlanc { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleVigneronAgeMoyen
        /// </summary>
        [DataMember(Name="terrainAgricoleVigneronAgeMoyen", EmitDefaultValue=false)]
        public string TerrainAgricoleVigneronAgeMoyen { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleVigneronArrachageImminent
        /// </summary>
        [DataMember(Name="terrainAgricoleVigneronArrachageImminent", EmitDefaultValue=false)]
        public JsonPseudoBoolean TerrainAgricoleVigneronArrachageImminent { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleTerreVignesIsZoneAppellation
        /// </summary>
        [DataMember(Name="terrainAgricoleTerreVignesIsZoneAppellation", EmitDefaultValue=false)]
        public JsonPseudoBoolean TerrainAgricoleTerreVignesIsZoneAppellation { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleIsGrandePropriete
        /// </summary>
        [DataMember(Name="terrainAgricoleIsGrandePropriete", EmitDefaultValue=false)]
        public bool? TerrainAgricoleIsGrandePropriete { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleIsNatureTerreAgricole
        /// </summary>
        [DataMember(Name="terrainAgricoleIsNatureTerreAgricole", EmitDefaultValue=false)]
        public JsonPseudoBoolean TerrainAgricoleIsNatureTerreAgricole { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleTerreAgricoleSurface
        /// </summary>
        [DataMember(Name="terrainAgricoleTerreAgricoleSurface", EmitDefaultValue=false)]
        public decimal? TerrainAgricoleTerreAgricoleSurface { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleTerreAgricoleSurfaces
        /// </summary>
        [DataMember(Name="terrainAgricoleTerreAgricoleSurfaces", EmitDefaultValue=false)]
        public string TerrainAgricoleTerreAgricoleSurfaces { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleTerreAgricoleDroitProduire
        /// </summary>
        [DataMember(Name="terrainAgricoleTerreAgricoleDroitProduire", EmitDefaultValue=false)]
        public decimal? TerrainAgricoleTerreAgricoleDroitProduire { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleIsNatureBois
        /// </summary>
        [DataMember(Name="terrainAgricoleIsNatureBois", EmitDefaultValue=false)]
        public JsonPseudoBoolean TerrainAgricoleIsNatureBois { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleTerreAgricoleSurfaceBois
        /// </summary>
        [DataMember(Name="terrainAgricoleTerreAgricoleSurfaceBois", EmitDefaultValue=false)]
        public decimal? TerrainAgricoleTerreAgricoleSurfaceBois { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleTerreAgricoleTypeBois1
        /// </summary>
        [DataMember(Name="terrainAgricoleTerreAgricoleTypeBois1", EmitDefaultValue=false)]
        public decimal? TerrainAgricoleTerreAgricoleTypeBois1 { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleTerreAgricoleTypeBois2
        /// </summary>
        [DataMember(Name="terrainAgricoleTerreAgricoleTypeBois2", EmitDefaultValue=false)]
        public decimal? TerrainAgricoleTerreAgricoleTypeBois2 { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleTerreAgricoleTypeBois3
        /// </summary>
        [DataMember(Name="terrainAgricoleTerreAgricoleTypeBois3", EmitDefaultValue=false)]
        public decimal? TerrainAgricoleTerreAgricoleTypeBois3 { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleVignesNature
        /// </summary>
        [DataMember(Name="terrainAgricoleVignesNature", EmitDefaultValue=false)]
        public string TerrainAgricoleVignesNature { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleVignesSurface
        /// </summary>
        [DataMember(Name="terrainAgricoleVignesSurface", EmitDefaultValue=false)]
        public decimal? TerrainAgricoleVignesSurface { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleVignesCepage1
        /// </summary>
        [DataMember(Name="terrainAgricoleVignesCepage1", EmitDefaultValue=false)]
        public decimal? TerrainAgricoleVignesCepage1 { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleVignesCepage2
        /// </summary>
        [DataMember(Name="terrainAgricoleVignesCepage2", EmitDefaultValue=false)]
        public decimal? TerrainAgricoleVignesCepage2 { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleVignesCepage3
        /// </summary>
        [DataMember(Name="terrainAgricoleVignesCepage3", EmitDefaultValue=false)]
        public decimal? TerrainAgricoleVignesCepage3 { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleVignesHasMarque
        /// </summary>
        [DataMember(Name="terrainAgricoleVignesHasMarque", EmitDefaultValue=false)]
        public JsonPseudoBoolean TerrainAgricoleVignesHasMarque { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleVignesIsVinifiePropriete
        /// </summary>
        [DataMember(Name="terrainAgricoleVignesIsVinifiePropriete", EmitDefaultValue=false)]
        public JsonPseudoBoolean TerrainAgricoleVignesIsVinifiePropriete { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleIsNatureTerreVignes
        /// </summary>
        [DataMember(Name="terrainAgricoleIsNatureTerreVignes", EmitDefaultValue=false)]
        public JsonPseudoBoolean TerrainAgricoleIsNatureTerreVignes { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleTerreVignesSurface
        /// </summary>
        [DataMember(Name="terrainAgricoleTerreVignesSurface", EmitDefaultValue=false)]
        public decimal? TerrainAgricoleTerreVignesSurface { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleTerreVignesPresenceTerreAgricole
        /// </summary>
        [DataMember(Name="terrainAgricoleTerreVignesPresenceTerreAgricole", EmitDefaultValue=false)]
        public JsonPseudoBoolean TerrainAgricoleTerreVignesPresenceTerreAgricole { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleTerreVignesPresenceTerreSurface
        /// </summary>
        [DataMember(Name="terrainAgricoleTerreVignesPresenceTerreSurface", EmitDefaultValue=false)]
        public decimal? TerrainAgricoleTerreVignesPresenceTerreSurface { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleTerreVignesPresenceBois
        /// </summary>
        [DataMember(Name="terrainAgricoleTerreVignesPresenceBois", EmitDefaultValue=false)]
        public JsonPseudoBoolean TerrainAgricoleTerreVignesPresenceBois { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleTerreVignesPresenceBoisSurface
        /// </summary>
        [DataMember(Name="terrainAgricoleTerreVignesPresenceBoisSurface", EmitDefaultValue=false)]
        public decimal? TerrainAgricoleTerreVignesPresenceBoisSurface { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleTypesBois
        /// </summary>
        [DataMember(Name="terrainAgricoleTypesBois", EmitDefaultValue=false)]
        public string TerrainAgricoleTypesBois { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleTypesCepages
        /// </summary>
        [DataMember(Name="terrainAgricoleTypesCepages", EmitDefaultValue=false)]
        public string TerrainAgricoleTypesCepages { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleBatiHasHabitation
        /// </summary>
        [DataMember(Name="terrainAgricoleBatiHasHabitation", EmitDefaultValue=false)]
        public JsonPseudoBoolean TerrainAgricoleBatiHasHabitation { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleBatiSurface
        /// </summary>
        [DataMember(Name="terrainAgricoleBatiSurface", EmitDefaultValue=false)]
        public decimal? TerrainAgricoleBatiSurface { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleBatiSpecialise
        /// </summary>
        [DataMember(Name="terrainAgricoleBatiSpecialise", EmitDefaultValue=false)]
        public string TerrainAgricoleBatiSpecialise { get; set; }
        /// <summary>
        /// Gets or Sets TerrainAgricoleBatiIsExploitation
        /// </summary>
        [DataMember(Name="terrainAgricoleBatiIsExploitation", EmitDefaultValue=false)]
        public JsonPseudoBoolean TerrainAgricoleBatiIsExploitation { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // This builds debugging text, one "  Name: value" line per property, in declaration
            // order. Not meant to be parsed back.
            var sb = new StringBuilder();
            // The header is a string literal, so renaming the class leaves it unchanged. The same
            // holds for every "  Name: " label below, which must be edited by hand when a property
            // is renamed.
            sb.Append("class JsonImmeuble {\n");
            // Append(object) receives each nullable boxed. A null writes nothing, so an unset
            // field prints as "  ImmeubleId: " with nothing after it, which looks the same as an
            // empty string. Numbers go through ToString with the current culture, so 12.5 prints
            // as "12,5" under a French culture.
            sb.Append("  ImmeubleId: ").Append(ImmeubleId).Append("\n");
            // Type prints through its own ToString, or as nothing when it is null.
            sb.Append("  Type: ").Append(Type).Append("\n");
            // Nom is appended raw, without quotes or escaping, so a value containing a newline or
            // ": " cannot be told apart from the layout.
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            // The address is written through its own ToString with no extra indentation. If that
            // text spans several lines, it breaks the one-line-per-property layout.
            sb.Append("  Adresse: ").Append(Adresse).Append("\n");
            // ConstructionAnnee prints as stored: a year held as 1975.0 shows its trailing zero,
            // and one held as 1975 does not.
            sb.Append("  ConstructionAnnee: ").Append(ConstructionAnnee).Append("\n");
            // ConstructionEpoque is nullable. When it is null, the label stands alone on its line.
            sb.Append("  ConstructionEpoque: ").Append(ConstructionEpoque).Append("\n");
            // SpfId prints its digits in the current culture, like every decimal? line here.
            sb.Append("  SpfId: ").Append(SpfId).Append("\n");
            // A bool? prints as "True" or "False", capitalized, unlike the true and false
            // spellings in the JSON.
            sb.Append("  IsLotissement: ").Append(IsLotissement).Append("\n");
            // LotissementId appears even when IsLotissement is false. The printout lists every
            // member whether or not its group applies.
            sb.Append("  LotissementId: ").Append(LotissementId).Append("\n");
            // The parcel number prints verbatim, leading zeros included.
            sb.Append("  LotissementParcelleNumero: ").Append(LotissementParcelleNumero).Append("\n");
            // Nombre and Total print on separate lines, and no ratio is computed for display.
            sb.Append("  LotissementTantiemesNombre: ").Append(LotissementTantiemesNombre).Append("\n");
            sb.Append("  LotissementTantiemesTotal: ").Append(LotissementTantiemesTotal).Append("\n");
            // The date prints exactly as stored, with no parsing or reformatting.
            sb.Append("  DerniereValidationDate: ").Append(DerniereValidationDate).Append("\n");
            sb.Append("  IsCopropriete: ").Append(IsCopropriete).Append("\n");
            // Each of the two copropriete flags prints on its own line, so a combination that
            // looks inconsistent shows exactly as stored.
            sb.Append("  IsCoproprieteAvecEddEnVolume: ").Append(IsCoproprieteAvecEddEnVolume).Append("\n");
            // LivreFoncierOfficeId prints as a number, with any stored scale kept.
            sb.Append("  LivreFoncierOfficeId: ").Append(LivreFoncierOfficeId).Append("\n");
            sb.Append("  IsCadastreNonRenove: ").Append(IsCadastreNonRenove).Append("\n");
            // The label text prints raw beside the IsCadastreNonRenove line above it.
            sb.Append("  CadastreNonRenoveLibelle: ").Append(CadastreNonRenoveLibelle).Append("\n");
            // IsEditionTantiemes is a string, so it prints exactly as stored, not as True or False
            // like the bool? members.
            sb.Append("  IsEditionTantiemes: ").Append(IsEditionTantiemes).Append("\n");
            // DescriptionContenant prints raw. Embedded line breaks continue on the next lines
            // without the two-space indent.
            sb.Append("  DescriptionContenant: ").Append(DescriptionContenant).Append("\n");
            // AcquisitionDate prints as stored text, so its format is whatever the caller
            // supplied.
            sb.Append("  AcquisitionDate: ").Append(AcquisitionDate).Append("\n");
            // The decimal prints with its stored scale, so 1500 and 1500.00 produce different text
            // even though Equals treats them as equal.
            sb.Append("  AcquisitionPrix: ").Append(AcquisitionPrix).Append("\n");
            // CoproprieteImmatriculation prints verbatim, including any spaces or dashes.
            sb.Append("  CoproprieteImmatriculation: ").Append(CoproprieteImmatriculation).Append("\n");
            // The Edr descriptions print raw, like the other free-text members.
            sb.Append("  EdrDescription: ").Append(EdrDescription).Append("\n");
            sb.Append("  EdrCoproprieteDescription: ").Append(EdrCoproprieteDescription).Append("\n");
            sb.Append("  EdrDivVolumeEtat: ").Append(EdrDivVolumeEtat).Append("\n");
            // EdrNumeroLot prints verbatim, keeping leading zeros.
            sb.Append("  EdrNumeroLot: ").Append(EdrNumeroLot).Append("\n");
            // The Edr tantiemes print as two separate numbers, with no ratio shown.
            sb.Append("  EdrTantiemesNombre: ").Append(EdrTantiemesNombre).Append("\n");
            sb.Append("  EdrTantiemesTotal: ").Append(EdrTantiemesTotal).Append("\n");
            // Description is free text, and a multi-line value breaks the one-line-per-property
            // layout.
            sb.Append("  Description: ").Append(Description).Append("\n");
            // The three Reprise strings print on consecutive lines in the same order as they are
            // compared and hashed.
            sb.Append("  RepriseSoft: ").Append(RepriseSoft).Append("\n");
            sb.Append("  RepriseCrpcen: ").Append(RepriseCrpcen).Append("\n");
            sb.Append("  RepriseId: ").Append(RepriseId).Append("\n");
            // ServitudeDescription prints raw, without escaping.
            sb.Append("  ServitudeDescription: ").Append(ServitudeDescription).Append("\n");
            // ChycodePreFusion prints as a number even though InteropId next to it is text. Both
            // show nothing when null.
            sb.Append("  ChycodePreFusion: ").Append(ChycodePreFusion).Append("\n");
            // InteropId prints exactly, so case differences that make records unequal are visible
            // here.
            sb.Append("  InteropId: ").Append(InteropId).Append("\n");
            // List<string> does not override ToString, so this line shows the list's type name
            // rather than its entries.
            sb.Append("  PartenairesId: ").Append(PartenairesId).Append("\n");
            // Designation prints raw, after the PartenairesId line.
            sb.Append("  Designation: ").Append(Designation).Append("\n");
            // ValeurLocative prints in the current culture, so the same amount reads as 1234.5 or
            // 1234,5 depending on where the code runs.
            sb.Append("  ValeurLocative: ").Append(ValeurLocative).Append("\n");
            // GarageType prints through its type's ToString. A non-null value equal to the type's
            // default still shows here, though ToJson leaves it out.
            sb.Append("  GarageType: ").Append(GarageType).Append("\n");
            // GarageNombrePlaces prints as stored text, not as a parsed number.
            sb.Append("  GarageNombrePlaces: ").Append(GarageNombrePlaces).Append("\n");
            // GarageNiveau prints as text, so a level of "-1" appears exactly as written.
            sb.Append("  GarageNiveau: ").Append(GarageNiveau).Append("\n");
            // GarageUsage prints through JsonUsage's ToString, as MaisonUsage does further down.
            sb.Append("  GarageUsage: ").Append(GarageUsage).Append("\n");
            // GarageTerrainSurface prints with its stored scale, in the current culture.
            sb.Append("  GarageTerrainSurface: ").Append(GarageTerrainSurface).Append("\n");
            sb.Append("  GarageHasCles: ").Append(GarageHasCles).Append("\n");
            // The garage cabinet number prints verbatim.
            sb.Append("  GarageArmoireClesNumero: ").Append(GarageArmoireClesNumero).Append("\n");
            // EntierUsage prints as a number, whereas GarageUsage above prints through JsonUsage.
            sb.Append("  EntierUsage: ").Append(EntierUsage).Append("\n");
            // EntierSurface prints in the current culture, like the other decimal surfaces.
            sb.Append("  EntierSurface: ").Append(EntierSurface).Append("\n");
            // The four Entier count lines print stored text, not parsed numbers.
            sb.Append("  EntierBatimentsNombre: ").Append(EntierBatimentsNombre).Append("\n");
            sb.Append("  EntierLogementsNombre: ").Append(EntierLogementsNombre).Append("\n");
            sb.Append("  EntierLocauxNombre: ").Append(EntierLocauxNombre).Append("\n");
            sb.Append("  EntierGaragesNombre: ").Append(EntierGaragesNombre).Append("\n");
            // EntierChauffageType prints even when it holds the default that ToJson omits.
            sb.Append("  EntierChauffageType: ").Append(EntierChauffageType).Append("\n");
            // EntierHasAscenseur prints through JsonPseudoBoolean's ToString, not as True or
            // False.
            sb.Append("  EntierHasAscenseur: ").Append(EntierHasAscenseur).Append("\n");
            // The level counts print as stored text, main ones first and Secondaire ones after.
            sb.Append("  EntierNiveauxSousSolNombre: ").Append(EntierNiveauxSousSolNombre).Append("\n");
            sb.Append("  EntierNiveauxElevationNombre: ").Append(EntierNiveauxElevationNombre).Append("\n");
            sb.Append("  EntierSecondaireNiveauxSousSolNombre: ").Append(EntierSecondaireNiveauxSousSolNombre).Append("\n");
            sb.Append("  EntierSecondaireNiveauxElevationNombre: ").Append(EntierSecondaireNiveauxElevationNombre).Append("\n");
            // EntierTerrainSurface and EntierTotalSurfaceBatie print on consecutive lines, each
            // with its stored scale.
            sb.Append("  EntierTerrainSurface: ").Append(EntierTerrainSurface).Append("\n");
            sb.Append("  EntierTotalSurfaceBatie: ").Append(EntierTotalSurfaceBatie).Append("\n");
            // EntierHasAireStationnement prints through its type's ToString.
            sb.Append("  EntierHasAireStationnement: ").Append(EntierHasAireStationnement).Append("\n");
            // EntierCategorie prints as a number.
            sb.Append("  EntierCategorie: ").Append(EntierCategorie).Append("\n");
            sb.Append("  EntierHasCles: ").Append(EntierHasCles).Append("\n");
            // The Entier cabinet number prints verbatim.
            sb.Append("  EntierArmoireClesNumero: ").Append(EntierArmoireClesNumero).Append("\n");
            // LocalUsage prints as a number, like EntierUsage.
            sb.Append("  LocalUsage: ").Append(LocalUsage).Append("\n");
            sb.Append("  LocalSurface: ").Append(LocalSurface).Append("\n");
            // LocalHasAnnexe and LocalAnnexeSurface print on separate lines, so a surface may
            // appear with a flag that holds its default.
            sb.Append("  LocalHasAnnexe: ").Append(LocalHasAnnexe).Append("\n");
            sb.Append("  LocalAnnexeSurface: ").Append(LocalAnnexeSurface).Append("\n");
            sb.Append("  LocalHasAscenseur: ").Append(LocalHasAscenseur).Append("\n");
            // LocalPlacesParkingNombre prints as text while LocalEtage on the next line prints as
            // a number.
            sb.Append("  LocalPlacesParkingNombre: ").Append(LocalPlacesParkingNombre).Append("\n");
            // LocalEtage prints a negative value with the culture's minus sign.
            sb.Append("  LocalEtage: ").Append(LocalEtage).Append("\n");
            // The four Local feature flags print through JsonPseudoBoolean's ToString, one per
            // line.
            sb.Append("  LocalHasReserve: ").Append(LocalHasReserve).Append("\n");
            sb.Append("  LocalHasCave: ").Append(LocalHasCave).Append("\n");
            sb.Append("  LocalHasCellier: ").Append(LocalHasCellier).Append("\n");
            sb.Append("  LocalHasVitrine: ").Append(LocalHasVitrine).Append("\n");
            // LocalTerrainSurface prints apart from LocalSurface, with no total shown.
            sb.Append("  LocalTerrainSurface: ").Append(LocalTerrainSurface).Append("\n");
            // LocalIsSurfaceMetree prints through its type's ToString.
            sb.Append("  LocalIsSurfaceMetree: ").Append(LocalIsSurfaceMetree).Append("\n");
            sb.Append("  LocalHasAireStationnement: ").Append(LocalHasAireStationnement).Append("\n");
            // LocalHasCles is a bool?, so it prints in bool? form rather than through
            // JsonPseudoBoolean.
            sb.Append("  LocalHasCles: ").Append(LocalHasCles).Append("\n");
            sb.Append("  LocalArmoireClesNumero: ").Append(LocalArmoireClesNumero).Append("\n");
            // The two Local energy values print through their types' ToString, and the Maison ones
            // print further down.
            sb.Append("  LocalPerformanceEnergetique: ").Append(LocalPerformanceEnergetique).Append("\n");
            sb.Append("  LocalEmissionGazEffetSerre: ").Append(LocalEmissionGazEffetSerre).Append("\n");
            // MaisonType prints raw text, unlike GarageType, which prints through its type.
            sb.Append("  MaisonType: ").Append(MaisonType).Append("\n");
            sb.Append("  MaisonUsage: ").Append(MaisonUsage).Append("\n");
            // MaisonDestination prints even when it holds its type's default.
            sb.Append("  MaisonDestination: ").Append(MaisonDestination).Append("\n");
            // The Maison surfaces print with their stored scale, in the current culture.
            sb.Append("  MaisonTerrainSurface: ").Append(MaisonTerrainSurface).Append("\n");
            sb.Append("  MaisonSurfaceHabitable: ").Append(MaisonSurfaceHabitable).Append("\n");
            // MaisonSurfaceMetree prints through JsonPseudoBoolean's ToString, not as a surface
            // number.
            sb.Append("  MaisonSurfaceMetree: ").Append(MaisonSurfaceMetree).Append("\n");
            sb.Append("  MaisonSurfaceAmenageable: ").Append(MaisonSurfaceAmenageable).Append("\n");
            // The Maison count lines print stored text, so "01" and "1" look different here as
            // well.
            sb.Append("  MaisonPiecesPrincipalesNombre: ").Append(MaisonPiecesPrincipalesNombre).Append("\n");
            sb.Append("  MaisonSallesBainNombre: ").Append(MaisonSallesBainNombre).Append("\n");
            sb.Append("  MaisonWcNombre: ").Append(MaisonWcNombre).Append("\n");
            sb.Append("  MaisonGarageNombre: ").Append(MaisonGarageNombre).Append("\n");
            sb.Append("  MaisonNiveauxNombre: ").Append(MaisonNiveauxNombre).Append("\n");
            // MaisonSousSol prints through its type's ToString.
            sb.Append("  MaisonSousSol: ").Append(MaisonSousSol).Append("\n");
            // MaisonEtat, MaisonVue and MaisonOrientation each print through their own type's
            // ToString.
            sb.Append("  MaisonEtat: ").Append(MaisonEtat).Append("\n");
            sb.Append("  MaisonVue: ").Append(MaisonVue).Append("\n");
            sb.Append("  MaisonOrientation: ").Append(MaisonOrientation).Append("\n");
            // The eleven Maison feature flags print in declaration order, one per line.
            sb.Append("  MaisonDependance: ").Append(MaisonDependance).Append("\n");
            sb.Append("  MaisonCave: ").Append(MaisonCave).Append("\n");
            sb.Append("  MaisonTerrasse: ").Append(MaisonTerrasse).Append("\n");
            sb.Append("  MaisonCellier: ").Append(MaisonCellier).Append("\n");
            sb.Append("  MaisonGrenier: ").Append(MaisonGrenier).Append("\n");
            sb.Append("  MaisonJardin: ").Append(MaisonJardin).Append("\n");
            sb.Append("  MaisonPiscine: ").Append(MaisonPiscine).Append("\n");
            sb.Append("  MaisonTennis: ").Append(MaisonTennis).Append("\n");
            sb.Append("  MaisonBalcon: ").Append(MaisonBalcon).Append("\n");
            sb.Append("  MaisonAnneauAmarrage: ").Append(MaisonAnneauAmarrage).Append("\n");
            sb.Append("  MaisonEtang: ").Append(MaisonEtang).Append("\n");
            // MaisonPiscineSurface prints whether or not MaisonPiscine is set.
            sb.Append("  MaisonPiscineSurface: ").Append(MaisonPiscineSurface).Append("\n");
            // MaisonDependancesNombre prints as a number, unlike the string counts above it.
            sb.Append("  MaisonDependancesNombre: ").Append(MaisonDependancesNombre).Append("\n");
            // The Maison energy values print through their types, separately from
            // MaisonPerformanceEnergetiqueLabel further down.
            sb.Append("  MaisonPerformanceEnergetique: ").Append(MaisonPerformanceEnergetique).Append("\n");
            sb.Append("  MaisonEmissionGazEffetSerre: ").Append(MaisonEmissionGazEffetSerre).Append("\n");
            // MaisonCarrezSurface prints with its stored scale.
            sb.Append("  MaisonCarrezSurface: ").Append(MaisonCarrezSurface).Append("\n");
            // MaisonLabelConstructionBbc2005 prints through JsonPseudoBoolean's ToString.
            sb.Append("  MaisonLabelConstructionBbc2005: ").Append(MaisonLabelConstructionBbc2005).Append("\n");
            // MaisonEnergiePrincipale prints through its type's ToString, separately from the
            // seven energy flags that follow.
            sb.Append("  MaisonEnergiePrincipale: ").Append(MaisonEnergiePrincipale).Append("\n");
            sb.Append("  MaisonVitrageType: ").Append(MaisonVitrageType).Append("\n");
            sb.Append("  MaisonMateriauxGrosOeuvreType: ").Append(MaisonMateriauxGrosOeuvreType).Append("\n");
            // The seven energy flags print in bool? form, so an unset flag leaves the line empty
            // after its label.
            sb.Append("  MaisonHasChauffeEauSolaire: ").Append(MaisonHasChauffeEauSolaire).Append("\n");
            sb.Append("  MaisonHasPanneauxSolaires: ").Append(MaisonHasPanneauxSolaires).Append("\n");
            sb.Append("  MaisonHasEnergieBoisBiomasse: ").Append(MaisonHasEnergieBoisBiomasse).Append("\n");
            sb.Append("  MaisonHasPompeChaleur: ").Append(MaisonHasPompeChaleur).Append("\n");
            sb.Append("  MaisonHasEnergieHydraulique: ").Append(MaisonHasEnergieHydraulique).Append("\n");
            sb.Append("  MaisonHasEoliennes: ").Append(MaisonHasEoliennes).Append("\n");
            sb.Append("  MaisonHasEnergieAutres: ").Append(MaisonHasEnergieAutres).Append("\n");
            // MaisonCombles prints through JsonPseudoBoolean's ToString, unlike the bool? flags
            // just above.
            sb.Append("  MaisonCombles: ").Append(MaisonCombles).Append("\n");
            sb.Append("  MaisonHasCles: ").Append(MaisonHasCles).Append("\n");
            sb.Append("  MaisonArmoireClesNumero: ").Append(MaisonArmoireClesNumero).Append("\n");
            // The label prints raw beside the typed MaisonPerformanceEnergetique line, so any
            // disagreement between them shows here.
            sb.Append("  MaisonPerformanceEnergetiqueLabel: ").Append(MaisonPerformanceEnergetiqueLabel).Append("\n");
            // MaisonPlanLocalUrbanisme prints as a number and MaisonUrbanismeLibelle as text.
            sb.Append("  MaisonPlanLocalUrbanisme: ").Append(MaisonPlanLocalUrbanisme).Append("\n");
            sb.Append("  MaisonUrbanismeLibelle: ").Append(MaisonUrbanismeLibelle).Append("\n");
            // TerrainIsConstructible prints in bool? form.
            sb.Append("  TerrainIsConstructible: ").Append(TerrainIsConstructible).Append("\n");
            sb.Append("  TerrainUsage: ").Append(TerrainUsage).Append("\n");
            // TerrainShon and TerrainCos print as stored numbers, with no derived value shown.
            sb.Append("  TerrainShon: ").Append(TerrainShon).Append("\n");
            sb.Append("  TerrainCos: ").Append(TerrainCos).Append("\n");
            sb.Append("  TerrainFacadeLargeur: ").Append(TerrainFacadeLargeur).Append("\n");
            // TerrainViabilite prints through its type's ToString.
            sb.Append("  TerrainViabilite: ").Append(TerrainViabilite).Append("\n");
            sb.Append("  TerrainPlanLocalUrbanisme: ").Append(TerrainPlanLocalUrbanisme).Append("\n");
            // TerrainSituation prints through its type's ToString.
            sb.Append("  TerrainSituation: ").Append(TerrainSituation).Append("\n");
            // TerrainSurface prints apart from the other groups' terrain surfaces.
            sb.Append("  TerrainSurface: ").Append(TerrainSurface).Append("\n");
            // TerrainHasBatimentADemolir prints through JsonPseudoBoolean's ToString.
            sb.Append("  TerrainHasBatimentADemolir: ").Append(TerrainHasBatimentADemolir).Append("\n");
            // TerrainLibelleUrbanisme prints raw text.
            sb.Append("  TerrainLibelleUrbanisme: ").Append(TerrainLibelleUrbanisme).Append("\n");
            // TerrainAgricoleNature prints as a number, while VignesNature further down prints as
            // text.
            sb.Append("  TerrainAgricoleNature: ").Append(TerrainAgricoleNature).Append("\n");
            // The two bool? agricultural flags print in bool? form.
            sb.Append("  TerrainAgricoleRegimeForestier: ").Append(TerrainAgricoleRegimeForestier).Append("\n");
            sb.Append("  TerrainAgricoleBailChassePeche: ").Append(TerrainAgricoleBailChassePeche).Append("\n");
            // The appellation and brand texts print raw.
            sb.Append("  TerrainAgricoleVigneronAppellation: ").Append(TerrainAgricoleVigneronAppellation).Append("\n");
            sb.Append("  TerrainAgricoleVigneronMarque: ").Append(TerrainAgricoleVigneronMarque).Append("\n");
            // The Aoc, Vdqs and VinPays flags print through JsonPseudoBoolean's ToString, one per
            // line.
            sb.Append("  TerrainAgricoleVigneronAoc: ").Append(TerrainAgricoleVigneronAoc).Append("\n");
            sb.Append("  TerrainAgricoleVigneronVdqs: ").Append(TerrainAgricoleVigneronVdqs).Append("\n");
            sb.Append("  TerrainAgricoleVigneronVinPays: ").Append(TerrainAgricoleVigneronVinPays).Append("\n");
            // The red and white percentages print as separate numbers, with no sum shown.
            sb.Append("  TerrainAgricoleVigneronPourcentageRouge: ").Append(TerrainAgricoleVigneronPourcentageRouge).Append("\n");
            sb.Append("  TerrainAgricoleVigneronPourcentageBlanc: ").Append(TerrainAgricoleVigneronPourcentageBlanc).Append("\n");
            // AgeMoyen prints as stored text.
            sb.Append("  TerrainAgricoleVigneronAgeMoyen: ").Append(TerrainAgricoleVigneronAgeMoyen).Append("\n");
            sb.Append("  TerrainAgricoleVigneronArrachageImminent: ").Append(TerrainAgricoleVigneronArrachageImminent).Append("\n");
            sb.Append("  TerrainAgricoleTerreVignesIsZoneAppellation: ").Append(TerrainAgricoleTerreVignesIsZoneAppellation).Append("\n");
            // IsGrandePropriete prints in bool? form, among JsonPseudoBoolean lines.
            sb.Append("  TerrainAgricoleIsGrandePropriete: ").Append(TerrainAgricoleIsGrandePropriete).Append("\n");
            sb.Append("  TerrainAgricoleIsNatureTerreAgricole: ").Append(TerrainAgricoleIsNatureTerreAgricole).Append("\n");
            // The surface prints as a number and the Surfaces line as raw text, even when the two
            // disagree.
            sb.Append("  TerrainAgricoleTerreAgricoleSurface: ").Append(TerrainAgricoleTerreAgricoleSurface).Append("\n");
            sb.Append("  TerrainAgricoleTerreAgricoleSurfaces: ").Append(TerrainAgricoleTerreAgricoleSurfaces).Append("\n");
            // DroitProduire prints as a number.
            sb.Append("  TerrainAgricoleTerreAgricoleDroitProduire: ").Append(TerrainAgricoleTerreAgricoleDroitProduire).Append("\n");
            sb.Append("  TerrainAgricoleIsNatureBois: ").Append(TerrainAgricoleIsNatureBois).Append("\n");
            sb.Append("  TerrainAgricoleTerreAgricoleSurfaceBois: ").Append(TerrainAgricoleTerreAgricoleSurfaceBois).Append("\n");
            // The three TypeBois slots print in slot order, so swapped values are visible.
            sb.Append("  TerrainAgricoleTerreAgricoleTypeBois1: ").Append(TerrainAgricoleTerreAgricoleTypeBois1).Append("\n");
            sb.Append("  TerrainAgricoleTerreAgricoleTypeBois2: ").Append(TerrainAgricoleTerreAgricoleTypeBois2).Append("\n");
            sb.Append("  TerrainAgricoleTerreAgricoleTypeBois3: ").Append(TerrainAgricoleTerreAgricoleTypeBois3).Append("\n");
            // VignesNature prints raw text.
            sb.Append("  TerrainAgricoleVignesNature: ").Append(TerrainAgricoleVignesNature).Append("\n");
            sb.Append("  TerrainAgricoleVignesSurface: ").Append(TerrainAgricoleVignesSurface).Append("\n");
            // The three Cepage slots print in slot order, each as a number.
            sb.Append("  TerrainAgricoleVignesCepage1: ").Append(TerrainAgricoleVignesCepage1).Append("\n");
            sb.Append("  TerrainAgricoleVignesCepage2: ").Append(TerrainAgricoleVignesCepage2).Append("\n");
            sb.Append("  TerrainAgricoleVignesCepage3: ").Append(TerrainAgricoleVignesCepage3).Append("\n");
            // VignesHasMarque and IsVinifiePropriete print through JsonPseudoBoolean's ToString.
            sb.Append("  TerrainAgricoleVignesHasMarque: ").Append(TerrainAgricoleVignesHasMarque).Append("\n");
            sb.Append("  TerrainAgricoleVignesIsVinifiePropriete: ").Append(TerrainAgricoleVignesIsVinifiePropriete).Append("\n");
            sb.Append("  TerrainAgricoleIsNatureTerreVignes: ").Append(TerrainAgricoleIsNatureTerreVignes).Append("\n");
            // TerreVignesSurface prints apart from VignesSurface.
            sb.Append("  TerrainAgricoleTerreVignesSurface: ").Append(TerrainAgricoleTerreVignesSurface).Append("\n");
            // Each presence flag prints just before its surface, so a surface shown beside an
            // unset flag is stored that way.
            sb.Append("  TerrainAgricoleTerreVignesPresenceTerreAgricole: ").Append(TerrainAgricoleTerreVignesPresenceTerreAgricole).Append("\n");
            sb.Append("  TerrainAgricoleTerreVignesPresenceTerreSurface: ").Append(TerrainAgricoleTerreVignesPresenceTerreSurface).Append("\n");
            sb.Append("  TerrainAgricoleTerreVignesPresenceBois: ").Append(TerrainAgricoleTerreVignesPresenceBois).Append("\n");
            sb.Append("  TerrainAgricoleTerreVignesPresenceBoisSurface: ").Append(TerrainAgricoleTerreVignesPresenceBoisSurface).Append("\n");
            // The TypesBois and TypesCepages summaries print raw, beside the numbered slots above.
            sb.Append("  TerrainAgricoleTypesBois: ").Append(TerrainAgricoleTypesBois).Append("\n");
            sb.Append("  TerrainAgricoleTypesCepages: ").Append(TerrainAgricoleTypesCepages).Append("\n");
            // The Bati lines print the two flags through JsonPseudoBoolean, the surface as a
            // number and BatiSpecialise as text.
            sb.Append("  TerrainAgricoleBatiHasHabitation: ").Append(TerrainAgricoleBatiHasHabitation).Append("\n");
            sb.Append("  TerrainAgricoleBatiSurface: ").Append(TerrainAgricoleBatiSurface).Append("\n");
            sb.Append("  TerrainAgricoleBatiSpecialise: ").Append(TerrainAgricoleBatiSpecialise).Append("\n");
            // This is the last property line, and a property added to the class needs its own line
            // before the closing brace.
            sb.Append("  TerrainAgricoleBatiIsExploitation: ").Append(TerrainAgricoleBatiIsExploitation).Append("\n");
            // The text always ends with "}\n", so concatenating several records keeps each closing
            // brace on its own line.
            sb.Append("}\n");
            // A new string is built on every call; nothing is cached, so the output always
            // reflects the current property values.
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Newtonsoft honours [DataContract] and [DataMember]. Only members marked DataMember
            // are written, under the camelCase names given in the attributes.
            // EmitDefaultValue=false drops members that hold their type's default, so unset
            // nullable members are absent from the text rather than written as null. A bool?
            // holding false and a decimal? holding 0 are not the default of their nullable types,
            // so they are still written. An empty PartenairesId list is written as [], while a
            // null one is left out. Output is indented, and any global JsonConvert.DefaultSettings
            // also apply because no settings are passed here.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null both for a null argument and for an object of another type,
            // and the typed overload turns that null into false. An instance of a subclass passes
            // the cast and is compared on these properties only.
            return this.Equals(input as JsonImmeuble);
        }

        /// <summary>
        /// Returns true if JsonImmeuble instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonImmeuble to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonImmeuble input)
        {
            // There is no reference shortcut, so comparing an instance with itself still walks
            // every property before returning true.
            if (input == null)
                return false;

            // Every property takes part, joined by && so the walk stops at the first difference.
            // Each term is true when both sides are null, or when both hold equal values. When
            // only this side is null, the == test fails and the null check keeps Equals from being
            // called, so a null never matches a non-null. Strings compare ordinally and
            // case-sensitively, so "Lot A" differs from "lot A". Decimals compare by value, so
            // 120.0 and 120.00 are equal here even though ToString prints them differently.
            // Adresse and the other typed values count as equal when the references match;
            // otherwise the result is whatever their own Equals returns.
            return 
                (
                    this.ImmeubleId == input.ImmeubleId ||
                    (this.ImmeubleId != null &&
                    this.ImmeubleId.Equals(input.ImmeubleId))
                ) && 
                (
                    this.Type == input.Type ||
                    (this.Type != null &&
                    this.Type.Equals(input.Type))
                ) && 
                (
                    this.Nom == input.Nom ||
                    (this.Nom != null &&
                    this.Nom.Equals(input.Nom))
                ) && 
                (
                    this.Adresse == input.Adresse ||
                    (this.Adresse != null &&
                    this.Adresse.Equals(input.Adresse))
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
                    this.SpfId == input.SpfId ||
                    (this.SpfId != null &&
                    this.SpfId.Equals(input.SpfId))
                ) && 
                (
                    this.IsLotissement == input.IsLotissement ||
                    (this.IsLotissement != null &&
                    this.IsLotissement.Equals(input.IsLotissement))
                ) && 
                (
                    this.LotissementId == input.LotissementId ||
                    (this.LotissementId != null &&
                    this.LotissementId.Equals(input.LotissementId))
                ) && 
                (
                    this.LotissementParcelleNumero == input.LotissementParcelleNumero ||
                    (this.LotissementParcelleNumero != null &&
                    this.LotissementParcelleNumero.Equals(input.LotissementParcelleNumero))
                ) && 
                (
                    this.LotissementTantiemesNombre == input.LotissementTantiemesNombre ||
                    (this.LotissementTantiemesNombre != null &&
                    this.LotissementTantiemesNombre.Equals(input.LotissementTantiemesNombre))
                ) && 
                (
                    this.LotissementTantiemesTotal == input.LotissementTantiemesTotal ||
                    (this.LotissementTantiemesTotal != null &&
                    this.LotissementTantiemesTotal.Equals(input.LotissementTantiemesTotal))
                ) && 
                (
                    this.DerniereValidationDate == input.DerniereValidationDate ||
                    (this.DerniereValidationDate != null &&
                    this.DerniereValidationDate.Equals(input.DerniereValidationDate))
                ) && 
                (
                    this.IsCopropriete == input.IsCopropriete ||
                    (this.IsCopropriete != null &&
                    this.IsCopropriete.Equals(input.IsCopropriete))
                ) && 
                (
                    this.IsCoproprieteAvecEddEnVolume == input.IsCoproprieteAvecEddEnVolume ||
                    (this.IsCoproprieteAvecEddEnVolume != null &&
                    this.IsCoproprieteAvecEddEnVolume.Equals(input.IsCoproprieteAvecEddEnVolume))
                ) && 
                (
                    this.LivreFoncierOfficeId == input.LivreFoncierOfficeId ||
                    (this.LivreFoncierOfficeId != null &&
                    this.LivreFoncierOfficeId.Equals(input.LivreFoncierOfficeId))
                ) && 
                (
                    this.IsCadastreNonRenove == input.IsCadastreNonRenove ||
                    (this.IsCadastreNonRenove != null &&
                    this.IsCadastreNonRenove.Equals(input.IsCadastreNonRenove))
                ) && 
                (
                    this.CadastreNonRenoveLibelle == input.CadastreNonRenoveLibelle ||
                    (this.CadastreNonRenoveLibelle != null &&
                    this.CadastreNonRenoveLibelle.Equals(input.CadastreNonRenoveLibelle))
                ) && 
                (
                    this.IsEditionTantiemes == input.IsEditionTantiemes ||
                    (this.IsEditionTantiemes != null &&
                    this.IsEditionTantiemes.Equals(input.IsEditionTantiemes))
                ) && 
                (
                    this.DescriptionContenant == input.DescriptionContenant ||
                    (this.DescriptionContenant != null &&
                    this.DescriptionContenant.Equals(input.DescriptionContenant))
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
                    this.CoproprieteImmatriculation == input.CoproprieteImmatriculation ||
                    (this.CoproprieteImmatriculation != null &&
                    this.CoproprieteImmatriculation.Equals(input.CoproprieteImmatriculation))
                ) && 
                (
                    this.EdrDescription == input.EdrDescription ||
                    (this.EdrDescription != null &&
                    this.EdrDescription.Equals(input.EdrDescription))
                ) && 
                (
                    this.EdrCoproprieteDescription == input.EdrCoproprieteDescription ||
                    (this.EdrCoproprieteDescription != null &&
                    this.EdrCoproprieteDescription.Equals(input.EdrCoproprieteDescription))
                ) && 
                (
                    this.EdrDivVolumeEtat == input.EdrDivVolumeEtat ||
                    (this.EdrDivVolumeEtat != null &&
                    this.EdrDivVolumeEtat.Equals(input.EdrDivVolumeEtat))
                ) && 
                (
                    this.EdrNumeroLot == input.EdrNumeroLot ||
                    (this.EdrNumeroLot != null &&
                    this.EdrNumeroLot.Equals(input.EdrNumeroLot))
                ) && 
                (
                    this.EdrTantiemesNombre == input.EdrTantiemesNombre ||
                    (this.EdrTantiemesNombre != null &&
                    this.EdrTantiemesNombre.Equals(input.EdrTantiemesNombre))
                ) && 
                (
                    this.EdrTantiemesTotal == input.EdrTantiemesTotal ||
                    (this.EdrTantiemesTotal != null &&
                    this.EdrTantiemesTotal.Equals(input.EdrTantiemesTotal))
                ) && 
                (
                    this.Description == input.Description ||
                    (this.Description != null &&
                    this.Description.Equals(input.Description))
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
                    this.ServitudeDescription == input.ServitudeDescription ||
                    (this.ServitudeDescription != null &&
                    this.ServitudeDescription.Equals(input.ServitudeDescription))
                ) && 
                (
                    this.ChycodePreFusion == input.ChycodePreFusion ||
                    (this.ChycodePreFusion != null &&
                    this.ChycodePreFusion.Equals(input.ChycodePreFusion))
                ) && 
                (
                    this.InteropId == input.InteropId ||
                    (this.InteropId != null &&
                    this.InteropId.Equals(input.InteropId))
                ) && 
                (
                    this.PartenairesId == input.PartenairesId ||
                    this.PartenairesId != null &&
                    input.PartenairesId != null &&
                    this.PartenairesId.SequenceEqual(input.PartenairesId)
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
                    this.GarageType == input.GarageType ||
                    (this.GarageType != null &&
                    this.GarageType.Equals(input.GarageType))
                ) && 
                (
                    this.GarageNombrePlaces == input.GarageNombrePlaces ||
                    (this.GarageNombrePlaces != null &&
                    this.GarageNombrePlaces.Equals(input.GarageNombrePlaces))
                ) && 
                (
                    this.GarageNiveau == input.GarageNiveau ||
                    (this.GarageNiveau != null &&
                    this.GarageNiveau.Equals(input.GarageNiveau))
                ) && 
                (
                    this.GarageUsage == input.GarageUsage ||
                    (this.GarageUsage != null &&
                    this.GarageUsage.Equals(input.GarageUsage))
                ) && 
                (
                    this.GarageTerrainSurface == input.GarageTerrainSurface ||
                    (this.GarageTerrainSurface != null &&
                    this.GarageTerrainSurface.Equals(input.GarageTerrainSurface))
                ) && 
                (
                    this.GarageHasCles == input.GarageHasCles ||
                    (this.GarageHasCles != null &&
                    this.GarageHasCles.Equals(input.GarageHasCles))
                ) && 
                (
                    this.GarageArmoireClesNumero == input.GarageArmoireClesNumero ||
                    (this.GarageArmoireClesNumero != null &&
                    this.GarageArmoireClesNumero.Equals(input.GarageArmoireClesNumero))
                ) && 
                (
                    this.EntierUsage == input.EntierUsage ||
                    (this.EntierUsage != null &&
                    this.EntierUsage.Equals(input.EntierUsage))
                ) && 
                (
                    this.EntierSurface == input.EntierSurface ||
                    (this.EntierSurface != null &&
                    this.EntierSurface.Equals(input.EntierSurface))
                ) && 
                (
                    this.EntierBatimentsNombre == input.EntierBatimentsNombre ||
                    (this.EntierBatimentsNombre != null &&
                    this.EntierBatimentsNombre.Equals(input.EntierBatimentsNombre))
                ) && 
                (
                    this.EntierLogementsNombre == input.EntierLogementsNombre ||
                    (this.EntierLogementsNombre != null &&
                    this.EntierLogementsNombre.Equals(input.EntierLogementsNombre))
                ) && 
                (
                    this.EntierLocauxNombre == input.EntierLocauxNombre ||
                    (this.EntierLocauxNombre != null &&
                    this.EntierLocauxNombre.Equals(input.EntierLocauxNombre))
                ) && 
                (
                    this.EntierGaragesNombre == input.EntierGaragesNombre ||
                    (this.EntierGaragesNombre != null &&
                    this.EntierGaragesNombre.Equals(input.EntierGaragesNombre))
                ) && 
                (
                    this.EntierChauffageType == input.EntierChauffageType ||
                    (this.EntierChauffageType != null &&
                    this.EntierChauffageType.Equals(input.EntierChauffageType))
                ) && 
                (
                    this.EntierHasAscenseur == input.EntierHasAscenseur ||
                    (this.EntierHasAscenseur != null &&
                    this.EntierHasAscenseur.Equals(input.EntierHasAscenseur))
                ) && 
                (
                    this.EntierNiveauxSousSolNombre == input.EntierNiveauxSousSolNombre ||
                    (this.EntierNiveauxSousSolNombre != null &&
                    this.EntierNiveauxSousSolNombre.Equals(input.EntierNiveauxSousSolNombre))
                ) && 
                (
                    this.EntierNiveauxElevationNombre == input.EntierNiveauxElevationNombre ||
                    (this.EntierNiveauxElevationNombre != null &&
                    this.EntierNiveauxElevationNombre.Equals(input.EntierNiveauxElevationNombre))
                ) && 
                (
                    this.EntierSecondaireNiveauxSousSolNombre == input.EntierSecondaireNiveauxSousSolNombre ||
                    (this.EntierSecondaireNiveauxSousSolNombre != null &&
                    this.EntierSecondaireNiveauxSousSolNombre.Equals(input.EntierSecondaireNiveauxSousSolNombre))
                ) && 
                (
                    this.EntierSecondaireNiveauxElevationNombre == input.EntierSecondaireNiveauxElevationNombre ||
                    (this.EntierSecondaireNiveauxElevationNombre != null &&
                    this.EntierSecondaireNiveauxElevationNombre.Equals(input.EntierSecondaireNiveauxElevationNombre))
                ) && 
                (
                    this.EntierTerrainSurface == input.EntierTerrainSurface ||
                    (this.EntierTerrainSurface != null &&
                    this.EntierTerrainSurface.Equals(input.EntierTerrainSurface))
                ) && 
                (
                    this.EntierTotalSurfaceBatie == input.EntierTotalSurfaceBatie ||
                    (this.EntierTotalSurfaceBatie != null &&
                    this.EntierTotalSurfaceBatie.Equals(input.EntierTotalSurfaceBatie))
                ) && 
                (
                    this.EntierHasAireStationnement == input.EntierHasAireStationnement ||
                    (this.EntierHasAireStationnement != null &&
                    this.EntierHasAireStationnement.Equals(input.EntierHasAireStationnement))
                ) && 
                (
                    this.EntierCategorie == input.EntierCategorie ||
                    (this.EntierCategorie != null &&
                    this.EntierCategorie.Equals(input.EntierCategorie))
                ) && 
                (
                    this.EntierHasCles == input.EntierHasCles ||
                    (this.EntierHasCles != null &&
                    this.EntierHasCles.Equals(input.EntierHasCles))
                ) && 
                (
                    this.EntierArmoireClesNumero == input.EntierArmoireClesNumero ||
                    (this.EntierArmoireClesNumero != null &&
                    this.EntierArmoireClesNumero.Equals(input.EntierArmoireClesNumero))
                ) && 
                (
                    this.LocalUsage == input.LocalUsage ||
                    (this.LocalUsage != null &&
                    this.LocalUsage.Equals(input.LocalUsage))
                ) && 
                (
                    this.LocalSurface == input.LocalSurface ||
                    (this.LocalSurface != null &&
                    this.LocalSurface.Equals(input.LocalSurface))
                ) && 
                (
                    this.LocalHasAnnexe == input.LocalHasAnnexe ||
                    (this.LocalHasAnnexe != null &&
                    this.LocalHasAnnexe.Equals(input.LocalHasAnnexe))
                ) && 
                (
                    this.LocalAnnexeSurface == input.LocalAnnexeSurface ||
                    (this.LocalAnnexeSurface != null &&
                    this.LocalAnnexeSurface.Equals(input.LocalAnnexeSurface))
                ) && 
                (
                    this.LocalHasAscenseur == input.LocalHasAscenseur ||
                    (this.LocalHasAscenseur != null &&
                    this.LocalHasAscenseur.Equals(input.LocalHasAscenseur))
                ) && 
                (
                    this.LocalPlacesParkingNombre == input.LocalPlacesParkingNombre ||
                    (this.LocalPlacesParkingNombre != null &&
                    this.LocalPlacesParkingNombre.Equals(input.LocalPlacesParkingNombre))
                ) && 
                (
                    this.LocalEtage == input.LocalEtage ||
                    (this.LocalEtage != null &&
                    this.LocalEtage.Equals(input.LocalEtage))
                ) && 
                (
                    this.LocalHasReserve == input.LocalHasReserve ||
                    (this.LocalHasReserve != null &&
                    this.LocalHasReserve.Equals(input.LocalHasReserve))
                ) && 
                (
                    this.LocalHasCave == input.LocalHasCave ||
                    (this.LocalHasCave != null &&
                    this.LocalHasCave.Equals(input.LocalHasCave))
                ) && 
                (
                    this.LocalHasCellier == input.LocalHasCellier ||
                    (this.LocalHasCellier != null &&
                    this.LocalHasCellier.Equals(input.LocalHasCellier))
                ) && 
                (
                    this.LocalHasVitrine == input.LocalHasVitrine ||
                    (this.LocalHasVitrine != null &&
                    this.LocalHasVitrine.Equals(input.LocalHasVitrine))
                ) && 
                (
                    this.LocalTerrainSurface == input.LocalTerrainSurface ||
                    (this.LocalTerrainSurface != null &&
                    this.LocalTerrainSurface.Equals(input.LocalTerrainSurface))
                ) && 
                (
                    this.LocalIsSurfaceMetree == input.LocalIsSurfaceMetree ||
                    (this.LocalIsSurfaceMetree != null &&
                    this.LocalIsSurfaceMetree.Equals(input.LocalIsSurfaceMetree))
                ) && 
                (
                    this.LocalHasAireStationnement == input.LocalHasAireStationnement ||
                    (this.LocalHasAireStationnement != null &&
                    this.LocalHasAireStationnement.Equals(input.LocalHasAireStationnement))
                ) && 
                (
                    this.LocalHasCles == input.LocalHasCles ||
                    (this.LocalHasCles != null &&
                    this.LocalHasCles.Equals(input.LocalHasCles))
                ) && 
                (
                    this.LocalArmoireClesNumero == input.LocalArmoireClesNumero ||
                    (this.LocalArmoireClesNumero != null &&
                    this.LocalArmoireClesNumero.Equals(input.LocalArmoireClesNumero))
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
                    this.MaisonType == input.MaisonType ||
                    (this.MaisonType != null &&
                    this.MaisonType.Equals(input.MaisonType))
                ) && 
                (
                    this.MaisonUsage == input.MaisonUsage ||
                    (this.MaisonUsage != null &&
                    this.MaisonUsage.Equals(input.MaisonUsage))
                ) && 
                (
                    this.MaisonDestination == input.MaisonDestination ||
                    (this.MaisonDestination != null &&
                    this.MaisonDestination.Equals(input.MaisonDestination))
                ) && 
                (
                    this.MaisonTerrainSurface == input.MaisonTerrainSurface ||
                    (this.MaisonTerrainSurface != null &&
                    this.MaisonTerrainSurface.Equals(input.MaisonTerrainSurface))
                ) && 
                (
                    this.MaisonSurfaceHabitable == input.MaisonSurfaceHabitable ||
                    (this.MaisonSurfaceHabitable != null &&
                    this.MaisonSurfaceHabitable.Equals(input.MaisonSurfaceHabitable))
                ) && 
                (
                    this.MaisonSurfaceMetree == input.MaisonSurfaceMetree ||
                    (this.MaisonSurfaceMetree != null &&
                    this.MaisonSurfaceMetree.Equals(input.MaisonSurfaceMetree))
                ) && 
                (
                    this.MaisonSurfaceAmenageable == input.MaisonSurfaceAmenageable ||
                    (this.MaisonSurfaceAmenageable != null &&
                    this.MaisonSurfaceAmenageable.Equals(input.MaisonSurfaceAmenageable))
                ) && 
                (
                    this.MaisonPiecesPrincipalesNombre == input.MaisonPiecesPrincipalesNombre ||
                    (this.MaisonPiecesPrincipalesNombre != null &&
                    this.MaisonPiecesPrincipalesNombre.Equals(input.MaisonPiecesPrincipalesNombre))
                ) && 
                (
                    this.MaisonSallesBainNombre == input.MaisonSallesBainNombre ||
                    (this.MaisonSallesBainNombre != null &&
                    this.MaisonSallesBainNombre.Equals(input.MaisonSallesBainNombre))
                ) && 
                (
                    this.MaisonWcNombre == input.MaisonWcNombre ||
                    (this.MaisonWcNombre != null &&
                    this.MaisonWcNombre.Equals(input.MaisonWcNombre))
                ) && 
                (
                    this.MaisonGarageNombre == input.MaisonGarageNombre ||
                    (this.MaisonGarageNombre != null &&
                    this.MaisonGarageNombre.Equals(input.MaisonGarageNombre))
                ) && 
                (
                    this.MaisonNiveauxNombre == input.MaisonNiveauxNombre ||
                    (this.MaisonNiveauxNombre != null &&
                    this.MaisonNiveauxNombre.Equals(input.MaisonNiveauxNombre))
                ) && 
                (
                    this.MaisonSousSol == input.MaisonSousSol ||
                    (this.MaisonSousSol != null &&
                    this.MaisonSousSol.Equals(input.MaisonSousSol))
                ) && 
                (
                    this.MaisonEtat == input.MaisonEtat ||
                    (this.MaisonEtat != null &&
                    this.MaisonEtat.Equals(input.MaisonEtat))
                ) && 
                (
                    this.MaisonVue == input.MaisonVue ||
                    (this.MaisonVue != null &&
                    this.MaisonVue.Equals(input.MaisonVue))
                ) && 
                (
                    this.MaisonOrientation == input.MaisonOrientation ||
                    (this.MaisonOrientation != null &&
                    this.MaisonOrientation.Equals(input.MaisonOrientation))
                ) && 
                (
                    this.MaisonDependance == input.MaisonDependance ||
                    (this.MaisonDependance != null &&
                    this.MaisonDependance.Equals(input.MaisonDependance))
                ) && 
                (
                    this.MaisonCave == input.MaisonCave ||
                    (this.MaisonCave != null &&
                    this.MaisonCave.Equals(input.MaisonCave))
                ) && 
                (
                    this.MaisonTerrasse == input.MaisonTerrasse ||
                    (this.MaisonTerrasse != null &&
                    this.MaisonTerrasse.Equals(input.MaisonTerrasse))
                ) && 
                (
                    this.MaisonCellier == input.MaisonCellier ||
                    (this.MaisonCellier != null &&
                    this.MaisonCellier.Equals(input.MaisonCellier))
                ) && 
                (
                    this.MaisonGrenier == input.MaisonGrenier ||
                    (this.MaisonGrenier != null &&
                    this.MaisonGrenier.Equals(input.MaisonGrenier))
                ) && 
                (
                    this.MaisonJardin == input.MaisonJardin ||
                    (this.MaisonJardin != null &&
                    this.MaisonJardin.Equals(input.MaisonJardin))
                ) && 
                (
                    this.MaisonPiscine == input.MaisonPiscine ||
                    (this.MaisonPiscine != null &&
                    this.MaisonPiscine.Equals(input.MaisonPiscine))
                ) && 
                (
                    this.MaisonTennis == input.MaisonTennis ||
                    (this.MaisonTennis != null &&
                    this.MaisonTennis.Equals(input.MaisonTennis))
                ) && 
                (
                    this.MaisonBalcon == input.MaisonBalcon ||
                    (this.MaisonBalcon != null &&
                    this.MaisonBalcon.Equals(input.MaisonBalcon))
                ) && 
                (
                    this.MaisonAnneauAmarrage == input.MaisonAnneauAmarrage ||
                    (this.MaisonAnneauAmarrage != null &&
                    this.MaisonAnneauAmarrage.Equals(input.MaisonAnneauAmarrage))
                ) && 
                (
                    this.MaisonEtang == input.MaisonEtang ||
                    (this.MaisonEtang != null &&
                    this.MaisonEtang.Equals(input.MaisonEtang))
                ) && 
                (
                    this.MaisonPiscineSurface == input.MaisonPiscineSurface ||
                    (this.MaisonPiscineSurface != null &&
                    this.MaisonPiscineSurface.Equals(input.MaisonPiscineSurface))
                ) && 
                (
                    this.MaisonDependancesNombre == input.MaisonDependancesNombre ||
                    (this.MaisonDependancesNombre != null &&
                    this.MaisonDependancesNombre.Equals(input.MaisonDependancesNombre))
                ) && 
                (
                    this.MaisonPerformanceEnergetique == input.MaisonPerformanceEnergetique ||
                    (this.MaisonPerformanceEnergetique != null &&
                    this.MaisonPerformanceEnergetique.Equals(input.MaisonPerformanceEnergetique))
                ) && 
                (
                    this.MaisonEmissionGazEffetSerre == input.MaisonEmissionGazEffetSerre ||
                    (this.MaisonEmissionGazEffetSerre != null &&
                    this.MaisonEmissionGazEffetSerre.Equals(input.MaisonEmissionGazEffetSerre))
                ) && 
                (
                    this.MaisonCarrezSurface == input.MaisonCarrezSurface ||
                    (this.MaisonCarrezSurface != null &&
                    this.MaisonCarrezSurface.Equals(input.MaisonCarrezSurface))
                ) && 
                (
                    this.MaisonLabelConstructionBbc2005 == input.MaisonLabelConstructionBbc2005 ||
                    (this.MaisonLabelConstructionBbc2005 != null &&
                    this.MaisonLabelConstructionBbc2005.Equals(input.MaisonLabelConstructionBbc2005))
                ) && 
                (
                    this.MaisonEnergiePrincipale == input.MaisonEnergiePrincipale ||
                    (this.MaisonEnergiePrincipale != null &&
                    this.MaisonEnergiePrincipale.Equals(input.MaisonEnergiePrincipale))
                ) && 
                (
                    this.MaisonVitrageType == input.MaisonVitrageType ||
                    (this.MaisonVitrageType != null &&
                    this.MaisonVitrageType.Equals(input.MaisonVitrageType))
                ) && 
                (
                    this.MaisonMateriauxGrosOeuvreType == input.MaisonMateriauxGrosOeuvreType ||
                    (this.MaisonMateriauxGrosOeuvreType != null &&
                    this.MaisonMateriauxGrosOeuvreType.Equals(input.MaisonMateriauxGrosOeuvreType))
                ) && 
                (
                    this.MaisonHasChauffeEauSolaire == input.MaisonHasChauffeEauSolaire ||
                    (this.MaisonHasChauffeEauSolaire != null &&
                    this.MaisonHasChauffeEauSolaire.Equals(input.MaisonHasChauffeEauSolaire))
                ) && 
                (
                    this.MaisonHasPanneauxSolaires == input.MaisonHasPanneauxSolaires ||
                    (this.MaisonHasPanneauxSolaires != null &&
                    this.MaisonHasPanneauxSolaires.Equals(input.MaisonHasPanneauxSolaires))
                ) && 
                (
                    this.MaisonHasEnergieBoisBiomasse == input.MaisonHasEnergieBoisBiomasse ||
                    (this.MaisonHasEnergieBoisBiomasse != null &&
                    this.MaisonHasEnergieBoisBiomasse.Equals(input.MaisonHasEnergieBoisBiomasse))
                ) && 
                (
                    this.MaisonHasPompeChaleur == input.MaisonHasPompeChaleur ||
                    (this.MaisonHasPompeChaleur != null &&
                    this.MaisonHasPompeChaleur.Equals(input.MaisonHasPompeChaleur))
                ) && 
                (
                    this.MaisonHasEnergieHydraulique == input.MaisonHasEnergieHydraulique ||
                    (this.MaisonHasEnergieHydraulique != null &&
                    this.MaisonHasEnergieHydraulique.Equals(input.MaisonHasEnergieHydraulique))
                ) && 
                (
                    this.MaisonHasEoliennes == input.MaisonHasEoliennes ||
                    (this.MaisonHasEoliennes != null &&
                    this.MaisonHasEoliennes.Equals(input.MaisonHasEoliennes))
                ) && 
                (
                    this.MaisonHasEnergieAutres == input.MaisonHasEnergieAutres ||
                    (this.MaisonHasEnergieAutres != null &&
                    this.MaisonHasEnergieAutres.Equals(input.MaisonHasEnergieAutres))
                ) && 
                (
                    this.MaisonCombles == input.MaisonCombles ||
                    (this.MaisonCombles != null &&
                    this.MaisonCombles.Equals(input.MaisonCombles))
                ) && 
                (
                    this.MaisonHasCles == input.MaisonHasCles ||
                    (this.MaisonHasCles != null &&
                    this.MaisonHasCles.Equals(input.MaisonHasCles))
                ) && 
                (
                    this.MaisonArmoireClesNumero == input.MaisonArmoireClesNumero ||
                    (this.MaisonArmoireClesNumero != null &&
                    this.MaisonArmoireClesNumero.Equals(input.MaisonArmoireClesNumero))
                ) && 
                (
                    this.MaisonPerformanceEnergetiqueLabel == input.MaisonPerformanceEnergetiqueLabel ||
                    (this.MaisonPerformanceEnergetiqueLabel != null &&
                    this.MaisonPerformanceEnergetiqueLabel.Equals(input.MaisonPerformanceEnergetiqueLabel))
                ) && 
                (
                    this.MaisonPlanLocalUrbanisme == input.MaisonPlanLocalUrbanisme ||
                    (this.MaisonPlanLocalUrbanisme != null &&
                    this.MaisonPlanLocalUrbanisme.Equals(input.MaisonPlanLocalUrbanisme))
                ) && 
                (
                    this.MaisonUrbanismeLibelle == input.MaisonUrbanismeLibelle ||
                    (this.MaisonUrbanismeLibelle != null &&
                    this.MaisonUrbanismeLibelle.Equals(input.MaisonUrbanismeLibelle))
                ) && 
                (
                    this.TerrainIsConstructible == input.TerrainIsConstructible ||
                    (this.TerrainIsConstructible != null &&
                    this.TerrainIsConstructible.Equals(input.TerrainIsConstructible))
                ) && 
                (
                    this.TerrainUsage == input.TerrainUsage ||
                    (this.TerrainUsage != null &&
                    this.TerrainUsage.Equals(input.TerrainUsage))
                ) && 
                (
                    this.TerrainShon == input.TerrainShon ||
                    (this.TerrainShon != null &&
                    this.TerrainShon.Equals(input.TerrainShon))
                ) && 
                (
                    this.TerrainCos == input.TerrainCos ||
                    (this.TerrainCos != null &&
                    this.TerrainCos.Equals(input.TerrainCos))
                ) && 
                (
                    this.TerrainFacadeLargeur == input.TerrainFacadeLargeur ||
                    (this.TerrainFacadeLargeur != null &&
                    this.TerrainFacadeLargeur.Equals(input.TerrainFacadeLargeur))
                ) && 
                (
                    this.TerrainViabilite == input.TerrainViabilite ||
                    (this.TerrainViabilite != null &&
                    this.TerrainViabilite.Equals(input.TerrainViabilite))
                ) && 
                (
                    this.TerrainPlanLocalUrbanisme == input.TerrainPlanLocalUrbanisme ||
                    (this.TerrainPlanLocalUrbanisme != null &&
                    this.TerrainPlanLocalUrbanisme.Equals(input.TerrainPlanLocalUrbanisme))
                ) && 
                (
                    this.TerrainSituation == input.TerrainSituation ||
                    (this.TerrainSituation != null &&
                    this.TerrainSituation.Equals(input.TerrainSituation))
                ) && 
                (
                    this.TerrainSurface == input.TerrainSurface ||
                    (this.TerrainSurface != null &&
                    this.TerrainSurface.Equals(input.TerrainSurface))
                ) && 
                (
                    this.TerrainHasBatimentADemolir == input.TerrainHasBatimentADemolir ||
                    (this.TerrainHasBatimentADemolir != null &&
                    this.TerrainHasBatimentADemolir.Equals(input.TerrainHasBatimentADemolir))
                ) && 
                (
                    this.TerrainLibelleUrbanisme == input.TerrainLibelleUrbanisme ||
                    (this.TerrainLibelleUrbanisme != null &&
                    this.TerrainLibelleUrbanisme.Equals(input.TerrainLibelleUrbanisme))
                ) && 
                (
                    this.TerrainAgricoleNature == input.TerrainAgricoleNature ||
                    (this.TerrainAgricoleNature != null &&
                    this.TerrainAgricoleNature.Equals(input.TerrainAgricoleNature))
                ) && 
                (
                    this.TerrainAgricoleRegimeForestier == input.TerrainAgricoleRegimeForestier ||
                    (this.TerrainAgricoleRegimeForestier != null &&
                    this.TerrainAgricoleRegimeForestier.Equals(input.TerrainAgricoleRegimeForestier))
                ) && 
                (
                    this.TerrainAgricoleBailChassePeche == input.TerrainAgricoleBailChassePeche ||
                    (this.TerrainAgricoleBailChassePeche != null &&
                    this.TerrainAgricoleBailChassePeche.Equals(input.TerrainAgricoleBailChassePeche))
                ) && 
                (
                    this.TerrainAgricoleVigneronAppellation == input.TerrainAgricoleVigneronAppellation ||
                    (this.TerrainAgricoleVigneronAppellation != null &&
                    this.TerrainAgricoleVigneronAppellation.Equals(input.TerrainAgricoleVigneronAppellation))
                ) && 
                (
                    this.TerrainAgricoleVigneronMarque == input.TerrainAgricoleVigneronMarque ||
                    (this.TerrainAgricoleVigneronMarque != null &&
                    this.TerrainAgricoleVigneronMarque.Equals(input.TerrainAgricoleVigneronMarque))
                ) && 
                (
                    this.TerrainAgricoleVigneronAoc == input.TerrainAgricoleVigneronAoc ||
                    (this.TerrainAgricoleVigneronAoc != null &&
                    this.TerrainAgricoleVigneronAoc.Equals(input.TerrainAgricoleVigneronAoc))
                ) && 
                (
                    this.TerrainAgricoleVigneronVdqs == input.TerrainAgricoleVigneronVdqs ||
                    (this.TerrainAgricoleVigneronVdqs != null &&
                    this.TerrainAgricoleVigneronVdqs.Equals(input.TerrainAgricoleVigneronVdqs))
                ) && 
                (
                    this.TerrainAgricoleVigneronVinPays == input.TerrainAgricoleVigneronVinPays ||
                    (this.TerrainAgricoleVigneronVinPays != null &&
                    this.TerrainAgricoleVigneronVinPays.Equals(input.TerrainAgricoleVigneronVinPays))
                ) && 
                (
                    this.TerrainAgricoleVigneronPourcentageRouge == input.TerrainAgricoleVigneronPourcentageRouge ||
                    (this.TerrainAgricoleVigneronPourcentageRouge != null &&
                    this.TerrainAgricoleVigneronPourcentageRouge.Equals(input.TerrainAgricoleVigneronPourcentageRouge))
                ) && 
                (
                    this.TerrainAgricoleVigneronPourcentageBlanc == input.TerrainAgricoleVigneronPourcentageBlanc ||
                    (this.TerrainAgricoleVigneronPourcentageBlanc != null &&
                    this.TerrainAgricoleVigneronPourcentageBlanc.Equals(input.TerrainAgricoleVigneronPourcentageBlanc))
                ) && 
                (
                    this.TerrainAgricoleVigneronAgeMoyen == input.TerrainAgricoleVigneronAgeMoyen ||
                    (this.TerrainAgricoleVigneronAgeMoyen != null &&
                    this.TerrainAgricoleVigneronAgeMoyen.Equals(input.TerrainAgricoleVigneronAgeMoyen))
                ) && 
                (
                    this.TerrainAgricoleVigneronArrachageImminent == input.TerrainAgricoleVigneronArrachageImminent ||
                    (this.TerrainAgricoleVigneronArrachageImminent != null &&
                    this.TerrainAgricoleVigneronArrachageImminent.Equals(input.TerrainAgricoleVigneronArrachageImminent))
                ) && 
                (
                    this.TerrainAgricoleTerreVignesIsZoneAppellation == input.TerrainAgricoleTerreVignesIsZoneAppellation ||
                    (this.TerrainAgricoleTerreVignesIsZoneAppellation != null &&
                    this.TerrainAgricoleTerreVignesIsZoneAppellation.Equals(input.TerrainAgricoleTerreVignesIsZoneAppellation))
                ) && 
                (
                    this.TerrainAgricoleIsGrandePropriete == input.TerrainAgricoleIsGrandePropriete ||
                    (this.TerrainAgricoleIsGrandePropriete != null &&
                    this.TerrainAgricoleIsGrandePropriete.Equals(input.TerrainAgricoleIsGrandePropriete))
                ) && 
                (
                    this.TerrainAgricoleIsNatureTerreAgricole == input.TerrainAgricoleIsNatureTerreAgricole ||
                    (this.TerrainAgricoleIsNatureTerreAgricole != null &&
                    this.TerrainAgricoleIsNatureTerreAgricole.Equals(input.TerrainAgricoleIsNatureTerreAgricole))
                ) && 
                (
                    this.TerrainAgricoleTerreAgricoleSurface == input.TerrainAgricoleTerreAgricoleSurface ||
                    (this.TerrainAgricoleTerreAgricoleSurface != null &&
                    this.TerrainAgricoleTerreAgricoleSurface.Equals(input.TerrainAgricoleTerreAgricoleSurface))
                ) && 
                (
                    this.TerrainAgricoleTerreAgricoleSurfaces == input.TerrainAgricoleTerreAgricoleSurfaces ||
                    (this.TerrainAgricoleTerreAgricoleSurfaces != null &&
                    this.TerrainAgricoleTerreAgricoleSurfaces.Equals(input.TerrainAgricoleTerreAgricoleSurfaces))
                ) && 
                (
                    this.TerrainAgricoleTerreAgricoleDroitProduire == input.TerrainAgricoleTerreAgricoleDroitProduire ||
                    (this.TerrainAgricoleTerreAgricoleDroitProduire != null &&
                    this.TerrainAgricoleTerreAgricoleDroitProduire.Equals(input.TerrainAgricoleTerreAgricoleDroitProduire))
                ) && 
                (
                    this.TerrainAgricoleIsNatureBois == input.TerrainAgricoleIsNatureBois ||
                    (this.TerrainAgricoleIsNatureBois != null &&
                    this.TerrainAgricoleIsNatureBois.Equals(input.TerrainAgricoleIsNatureBois))
                ) && 
                (
                    this.TerrainAgricoleTerreAgricoleSurfaceBois == input.TerrainAgricoleTerreAgricoleSurfaceBois ||
                    (this.TerrainAgricoleTerreAgricoleSurfaceBois != null &&
                    this.TerrainAgricoleTerreAgricoleSurfaceBois.Equals(input.TerrainAgricoleTerreAgricoleSurfaceBois))
                ) && 
                (
                    this.TerrainAgricoleTerreAgricoleTypeBois1 == input.TerrainAgricoleTerreAgricoleTypeBois1 ||
                    (this.TerrainAgricoleTerreAgricoleTypeBois1 != null &&
                    this.TerrainAgricoleTerreAgricoleTypeBois1.Equals(input.TerrainAgricoleTerreAgricoleTypeBois1))
                ) && 
                (
                    this.TerrainAgricoleTerreAgricoleTypeBois2 == input.TerrainAgricoleTerreAgricoleTypeBois2 ||
                    (this.TerrainAgricoleTerreAgricoleTypeBois2 != null &&
                    this.TerrainAgricoleTerreAgricoleTypeBois2.Equals(input.TerrainAgricoleTerreAgricoleTypeBois2))
                ) && 
                (
                    this.TerrainAgricoleTerreAgricoleTypeBois3 == input.TerrainAgricoleTerreAgricoleTypeBois3 ||
                    (this.TerrainAgricoleTerreAgricoleTypeBois3 != null &&
                    this.TerrainAgricoleTerreAgricoleTypeBois3.Equals(input.TerrainAgricoleTerreAgricoleTypeBois3))
                ) && 
                (
                    this.TerrainAgricoleVignesNature == input.TerrainAgricoleVignesNature ||
                    (this.TerrainAgricoleVignesNature != null &&
                    this.TerrainAgricoleVignesNature.Equals(input.TerrainAgricoleVignesNature))
                ) && 
                (
                    this.TerrainAgricoleVignesSurface == input.TerrainAgricoleVignesSurface ||
                    (this.TerrainAgricoleVignesSurface != null &&
                    this.TerrainAgricoleVignesSurface.Equals(input.TerrainAgricoleVignesSurface))
                ) && 
                (
                    this.TerrainAgricoleVignesCepage1 == input.TerrainAgricoleVignesCepage1 ||
                    (this.TerrainAgricoleVignesCepage1 != null &&
                    this.TerrainAgricoleVignesCepage1.Equals(input.TerrainAgricoleVignesCepage1))
                ) && 
                (
                    this.TerrainAgricoleVignesCepage2 == input.TerrainAgricoleVignesCepage2 ||
                    (this.TerrainAgricoleVignesCepage2 != null &&
                    this.TerrainAgricoleVignesCepage2.Equals(input.TerrainAgricoleVignesCepage2))
                ) && 
                (
                    this.TerrainAgricoleVignesCepage3 == input.TerrainAgricoleVignesCepage3 ||
                    (this.TerrainAgricoleVignesCepage3 != null &&
                    this.TerrainAgricoleVignesCepage3.Equals(input.TerrainAgricoleVignesCepage3))
                ) && 
                (
                    this.TerrainAgricoleVignesHasMarque == input.TerrainAgricoleVignesHasMarque ||
                    (this.TerrainAgricoleVignesHasMarque != null &&
                    this.TerrainAgricoleVignesHasMarque.Equals(input.TerrainAgricoleVignesHasMarque))
                ) && 
                (
                    this.TerrainAgricoleVignesIsVinifiePropriete == input.TerrainAgricoleVignesIsVinifiePropriete ||
                    (this.TerrainAgricoleVignesIsVinifiePropriete != null &&
                    this.TerrainAgricoleVignesIsVinifiePropriete.Equals(input.TerrainAgricoleVignesIsVinifiePropriete))
                ) && 
                (
                    this.TerrainAgricoleIsNatureTerreVignes == input.TerrainAgricoleIsNatureTerreVignes ||
                    (this.TerrainAgricoleIsNatureTerreVignes != null &&
                    this.TerrainAgricoleIsNatureTerreVignes.Equals(input.TerrainAgricoleIsNatureTerreVignes))
                ) && 
                (
                    this.TerrainAgricoleTerreVignesSurface == input.TerrainAgricoleTerreVignesSurface ||
                    (this.TerrainAgricoleTerreVignesSurface != null &&
                    this.TerrainAgricoleTerreVignesSurface.Equals(input.TerrainAgricoleTerreVignesSurface))
                ) && 
                (
                    this.TerrainAgricoleTerreVignesPresenceTerreAgricole == input.TerrainAgricoleTerreVignesPresenceTerreAgricole ||
                    (this.TerrainAgricoleTerreVignesPresenceTerreAgricole != null &&
                    this.TerrainAgricoleTerreVignesPresenceTerreAgricole.Equals(input.TerrainAgricoleTerreVignesPresenceTerreAgricole))
                ) && 
                (
                    this.TerrainAgricoleTerreVignesPresenceTerreSurface == input.TerrainAgricoleTerreVignesPresenceTerreSurface ||
                    (this.TerrainAgricoleTerreVignesPresenceTerreSurface != null &&
                    this.TerrainAgricoleTerreVignesPresenceTerreSurface.Equals(input.TerrainAgricoleTerreVignesPresenceTerreSurface))
                ) && 
                (
                    this.TerrainAgricoleTerreVignesPresenceBois == input.TerrainAgricoleTerreVignesPresenceBois ||
                    (this.TerrainAgricoleTerreVignesPresenceBois != null &&
                    this.TerrainAgricoleTerreVignesPresenceBois.Equals(input.TerrainAgricoleTerreVignesPresenceBois))
                ) && 
                (
                    this.TerrainAgricoleTerreVignesPresenceBoisSurface == input.TerrainAgricoleTerreVignesPresenceBoisSurface ||
                    (this.TerrainAgricoleTerreVignesPresenceBoisSurface != null &&
                    this.TerrainAgricoleTerreVignesPresenceBoisSurface.Equals(input.TerrainAgricoleTerreVignesPresenceBoisSurface))
                ) && 
                (
                    this.TerrainAgricoleTypesBois == input.TerrainAgricoleTypesBois ||
                    (this.TerrainAgricoleTypesBois != null &&
                    this.TerrainAgricoleTypesBois.Equals(input.TerrainAgricoleTypesBois))
                ) && 
                (
                    this.TerrainAgricoleTypesCepages == input.TerrainAgricoleTypesCepages ||
                    (this.TerrainAgricoleTypesCepages != null &&
                    this.TerrainAgricoleTypesCepages.Equals(input.TerrainAgricoleTypesCepages))
                ) && 
                (
                    this.TerrainAgricoleBatiHasHabitation == input.TerrainAgricoleBatiHasHabitation ||
                    (this.TerrainAgricoleBatiHasHabitation != null &&
                    this.TerrainAgricoleBatiHasHabitation.Equals(input.TerrainAgricoleBatiHasHabitation))
                ) && 
                (
                    this.TerrainAgricoleBatiSurface == input.TerrainAgricoleBatiSurface ||
                    (this.TerrainAgricoleBatiSurface != null &&
                    this.TerrainAgricoleBatiSurface.Equals(input.TerrainAgricoleBatiSurface))
                ) && 
                (
                    this.TerrainAgricoleBatiSpecialise == input.TerrainAgricoleBatiSpecialise ||
                    (this.TerrainAgricoleBatiSpecialise != null &&
                    this.TerrainAgricoleBatiSpecialise.Equals(input.TerrainAgricoleBatiSpecialise))
                ) && 
                (
                    this.TerrainAgricoleBatiIsExploitation == input.TerrainAgricoleBatiIsExploitation ||
                    (this.TerrainAgricoleBatiIsExploitation != null &&
                    this.TerrainAgricoleBatiIsExploitation.Equals(input.TerrainAgricoleBatiIsExploitation))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The hash starts from a seed of 41 and multiplies by 59 before adding each non-null
            // property, in declaration order. unchecked lets the product wrap instead of throwing
            // when the build checks arithmetic. For example, with only ImmeubleId set the result
            // is 41 * 59 + ImmeubleId.GetHashCode(), which is 2419 plus that hash. Once a few more
            // fields are mixed in, the running value passes int.MaxValue and wraps to a negative
            // number, which is expected.
            unchecked // Overflow is fine, just wrap
            {
                // A record with every property null hashes to exactly 41. Null properties are
                // skipped rather than mixed in as zero, so a record holding only Nom "X" and one
                // holding only Description "X" get the same hash; Equals still tells them apart.
                int hashCode = 41;
                // Decimal values that are equal hash alike whatever their scale, so 5 and 5.00
                // land in the same bucket, which keeps this consistent with Equals.
                if (this.ImmeubleId != null)
                    hashCode = hashCode * 59 + this.ImmeubleId.GetHashCode();
                // Each typed value contributes whatever its own GetHashCode returns, so that
                // type's hashing must agree with its Equals for this method to agree with Equals
                // here.
                if (this.Type != null)
                    hashCode = hashCode * 59 + this.Type.GetHashCode();
                // String hashes are randomized per process on .NET Core. This value is therefore
                // only meaningful inside one run and must not be stored or compared across runs.
                if (this.Nom != null)
                    hashCode = hashCode * 59 + this.Nom.GetHashCode();
                // A null address adds nothing. A non-null one adds JsonAdresse's own hash, which
                // changes whenever the shared address object is modified.
                if (this.Adresse != null)
                    hashCode = hashCode * 59 + this.Adresse.GetHashCode();
                // When ImmeubleId, Type, Nom and Adresse are all null, ConstructionAnnee is the
                // first value mixed in, and the result becomes 41 * 59 + its hash, that is 2419
                // plus the decimal hash of the year.
                if (this.ConstructionAnnee != null)
                    hashCode = hashCode * 59 + this.ConstructionAnnee.GetHashCode();
                // A null ConstructionEpoque is skipped. A non-null one adds its hash even when it
                // equals the underlying type's default.
                if (this.ConstructionEpoque != null)
                    hashCode = hashCode * 59 + this.ConstructionEpoque.GetHashCode();
                // SpfId follows the decimal rule, so 7 and 7.00 add the same amount.
                if (this.SpfId != null)
                    hashCode = hashCode * 59 + this.SpfId.GetHashCode();
                // A bool? adds 1 for true and 0 for false, but false still multiplies the running
                // value by 59. With only IsLotissement set, the result is 2419 for false, 2420 for
                // true and 41 for null.
                if (this.IsLotissement != null)
                    hashCode = hashCode * 59 + this.IsLotissement.GetHashCode();
                // Numeric identifiers contribute the decimal hash, which ignores scale, in step
                // with the value-based comparison in Equals.
                if (this.LotissementId != null)
                    hashCode = hashCode * 59 + this.LotissementId.GetHashCode();
                // The parcel number hashes as a string, so "007" and "7" usually add different
                // amounts, in line with Equals, which tells them apart.
                if (this.LotissementParcelleNumero != null)
                    hashCode = hashCode * 59 + this.LotissementParcelleNumero.GetHashCode();
                // With only the two lotissement tantiemes set, the result is (41 * 59 + hNombre) *
                // 59 + hTotal, which is 142721 + 59 * hNombre + hTotal, wrapped to 32 bits.
                if (this.LotissementTantiemesNombre != null)
                    hashCode = hashCode * 59 + this.LotissementTantiemesNombre.GetHashCode();
                // Swapping the Nombre and Total values changes the result. With hashes 1 and 2 in
                // that order the tail is 59 * 1 + 2 = 61, and swapped it is 59 * 2 + 1 = 119.
                if (this.LotissementTantiemesTotal != null)
                    hashCode = hashCode * 59 + this.LotissementTantiemesTotal.GetHashCode();
                // Text dates hash as strings, so two spellings of the same day usually hash
                // differently, just as they compare unequal.
                if (this.DerniereValidationDate != null)
                    hashCode = hashCode * 59 + this.DerniereValidationDate.GetHashCode();
                // IsCopropriete adds 1 when true and 0 when false, after the multiply.
                if (this.IsCopropriete != null)
                    hashCode = hashCode * 59 + this.IsCopropriete.GetHashCode();
                // IsCoproprieteAvecEddEnVolume contributes the same way, so two records differing
                // only in which of the two copropriete flags is true hash differently.
                if (this.IsCoproprieteAvecEddEnVolume != null)
                    hashCode = hashCode * 59 + this.IsCoproprieteAvecEddEnVolume.GetHashCode();
                // LivreFoncierOfficeId adds its decimal hash, which ignores trailing zeros.
                if (this.LivreFoncierOfficeId != null)
                    hashCode = hashCode * 59 + this.LivreFoncierOfficeId.GetHashCode();
                // IsCadastreNonRenove set to false still shifts the running value by a factor of
                // 59, so false and null give different hashes.
                if (this.IsCadastreNonRenove != null)
                    hashCode = hashCode * 59 + this.IsCadastreNonRenove.GetHashCode();
                // The label hashes as a string, case included.
                if (this.CadastreNonRenoveLibelle != null)
                    hashCode = hashCode * 59 + this.CadastreNonRenoveLibelle.GetHashCode();
                // IsEditionTantiemes hashes as a string, so "true" and "True" add different
                // amounts, unlike a bool?.
                if (this.IsEditionTantiemes != null)
                    hashCode = hashCode * 59 + this.IsEditionTantiemes.GetHashCode();
                // An empty DescriptionContenant is not null, so it still multiplies the running
                // value and adds the empty string's hash. An empty value and a null one usually
                // hash differently.
                if (this.DescriptionContenant != null)
                    hashCode = hashCode * 59 + this.DescriptionContenant.GetHashCode();
                // AcquisitionDate hashes its text, so only identical spellings are guaranteed the
                // same contribution.
                if (this.AcquisitionDate != null)
                    hashCode = hashCode * 59 + this.AcquisitionDate.GetHashCode();
                // AcquisitionPrix values 1500 and 1500.00 add the same amount, in step with
                // Equals, even though ToString prints them differently.
                if (this.AcquisitionPrix != null)
                    hashCode = hashCode * 59 + this.AcquisitionPrix.GetHashCode();
                // CoproprieteImmatriculation hashes with its spaces and dashes included.
                if (this.CoproprieteImmatriculation != null)
                    hashCode = hashCode * 59 + this.CoproprieteImmatriculation.GetHashCode();
                // Multiplying alone, the running value goes 41, 2419, 142721, 8420539, 496811801
                // over the first four non-null members. The fifth multiply passes int.MaxValue
                // (2147483647), so any record with five or more set members has wrapped by then,
                // whatever hashes are added.
                if (this.EdrDescription != null)
                    hashCode = hashCode * 59 + this.EdrDescription.GetHashCode();
                // EdrCoproprieteDescription hashes separately from EdrDescription, so text moved
                // between them changes the result.
                if (this.EdrCoproprieteDescription != null)
                    hashCode = hashCode * 59 + this.EdrCoproprieteDescription.GetHashCode();
                // EdrDivVolumeEtat hashes as text.
                if (this.EdrDivVolumeEtat != null)
                    hashCode = hashCode * 59 + this.EdrDivVolumeEtat.GetHashCode();
                // EdrNumeroLot hashes as text, keeping leading zeros significant.
                if (this.EdrNumeroLot != null)
                    hashCode = hashCode * 59 + this.EdrNumeroLot.GetHashCode();
                // EdrTantiemesNombre adds its decimal hash, which is scale-insensitive.
                if (this.EdrTantiemesNombre != null)
                    hashCode = hashCode * 59 + this.EdrTantiemesNombre.GetHashCode();
                // EdrTantiemesTotal follows Nombre, so swapping the pair changes the hash as in
                // the lotissement example.
                if (this.EdrTantiemesTotal != null)
                    hashCode = hashCode * 59 + this.EdrTantiemesTotal.GetHashCode();
                // Description contributes its string hash at this position in the chain.
                if (this.Description != null)
                    hashCode = hashCode * 59 + this.Description.GetHashCode();
                // Each Reprise string that is null is skipped, so a record carrying only RepriseId
                // and one carrying only RepriseSoft with the same text hash alike. Equals still
                // separates them.
                if (this.RepriseSoft != null)
                    hashCode = hashCode * 59 + this.RepriseSoft.GetHashCode();
                // RepriseCrpcen hashes as text.
                if (this.RepriseCrpcen != null)
                    hashCode = hashCode * 59 + this.RepriseCrpcen.GetHashCode();
                // RepriseId hashes as text, independently of the numeric ImmeubleId.
                if (this.RepriseId != null)
                    hashCode = hashCode * 59 + this.RepriseId.GetHashCode();
                // ServitudeDescription contributes its string hash.
                if (this.ServitudeDescription != null)
                    hashCode = hashCode * 59 + this.ServitudeDescription.GetHashCode();
                // ChycodePreFusion adds a decimal hash.
                if (this.ChycodePreFusion != null)
                    hashCode = hashCode * 59 + this.ChycodePreFusion.GetHashCode();
                // InteropId hashes case-sensitively, matching Equals.
                if (this.InteropId != null)
                    hashCode = hashCode * 59 + this.InteropId.GetHashCode();
                // The list's contribution is computed from its entries, in order, so lists with
                // the same entries hash alike, in step with the comparison in Equals.
                if (this.PartenairesId != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.PartenairesId);
                // From here on, each non-null property multiplies the running value by 59 before
                // its hash is added. Moving a property therefore changes the result for any record
                // where it is set.
                if (this.Designation != null)
                    hashCode = hashCode * 59 + this.Designation.GetHashCode();
                // ValeurLocative adds a decimal hash, so 850 and 850.0 land alike.
                if (this.ValeurLocative != null)
                    hashCode = hashCode * 59 + this.ValeurLocative.GetHashCode();
                // GarageType contributes its own hash. A non-null value equal to the type's
                // default still contributes here, though ToJson leaves it out.
                if (this.GarageType != null)
                    hashCode = hashCode * 59 + this.GarageType.GetHashCode();
                // GarageNombrePlaces hashes as a string, so "3" and "03" usually differ.
                if (this.GarageNombrePlaces != null)
                    hashCode = hashCode * 59 + this.GarageNombrePlaces.GetHashCode();
                // GarageNiveau hashes its text.
                if (this.GarageNiveau != null)
                    hashCode = hashCode * 59 + this.GarageNiveau.GetHashCode();
                // GarageUsage and MaisonUsage are mixed in at different positions, so swapping
                // them changes the result.
                if (this.GarageUsage != null)
                    hashCode = hashCode * 59 + this.GarageUsage.GetHashCode();
                // GarageTerrainSurface adds a scale-insensitive decimal hash.
                if (this.GarageTerrainSurface != null)
                    hashCode = hashCode * 59 + this.GarageTerrainSurface.GetHashCode();
                // GarageHasCles adds 1 for true and 0 for false, after the multiply.
                if (this.GarageHasCles != null)
                    hashCode = hashCode * 59 + this.GarageHasCles.GetHashCode();
                // The cabinet number hashes as text.
                if (this.GarageArmoireClesNumero != null)
                    hashCode = hashCode * 59 + this.GarageArmoireClesNumero.GetHashCode();
                // EntierUsage is a decimal?, so it adds a numeric hash, unlike the JsonUsage
                // members.
                if (this.EntierUsage != null)
                    hashCode = hashCode * 59 + this.EntierUsage.GetHashCode();
                // EntierSurface adds a decimal hash.
                if (this.EntierSurface != null)
                    hashCode = hashCode * 59 + this.EntierSurface.GetHashCode();
                // The four Entier counts hash as strings, so " 2" and "2" usually differ, just as
                // they compare unequal.
                if (this.EntierBatimentsNombre != null)
                    hashCode = hashCode * 59 + this.EntierBatimentsNombre.GetHashCode();
                // EntierLogementsNombre hashes as text.
                if (this.EntierLogementsNombre != null)
                    hashCode = hashCode * 59 + this.EntierLogementsNombre.GetHashCode();
                // EntierLocauxNombre hashes as text.
                if (this.EntierLocauxNombre != null)
                    hashCode = hashCode * 59 + this.EntierLocauxNombre.GetHashCode();
                // EntierGaragesNombre hashes as text.
                if (this.EntierGaragesNombre != null)
                    hashCode = hashCode * 59 + this.EntierGaragesNombre.GetHashCode();
                // EntierChauffageType contributes whatever its own GetHashCode returns.
                if (this.EntierChauffageType != null)
                    hashCode = hashCode * 59 + this.EntierChauffageType.GetHashCode();
                // EntierHasAscenseur contributes JsonPseudoBoolean's hash, not the 0 or 1 a bool?
                // would give.
                if (this.EntierHasAscenseur != null)
                    hashCode = hashCode * 59 + this.EntierHasAscenseur.GetHashCode();
                // The level counts hash as text, main ones before Secondaire ones.
                if (this.EntierNiveauxSousSolNombre != null)
                    hashCode = hashCode * 59 + this.EntierNiveauxSousSolNombre.GetHashCode();
                // EntierNiveauxElevationNombre hashes as text.
                if (this.EntierNiveauxElevationNombre != null)
                    hashCode = hashCode * 59 + this.EntierNiveauxElevationNombre.GetHashCode();
                // The Secondaire counts follow, so the same value placed in the main or the
                // Secondaire member gives a different hash.
                if (this.EntierSecondaireNiveauxSousSolNombre != null)
                    hashCode = hashCode * 59 + this.EntierSecondaireNiveauxSousSolNombre.GetHashCode();
                // EntierSecondaireNiveauxElevationNombre hashes as text.
                if (this.EntierSecondaireNiveauxElevationNombre != null)
                    hashCode = hashCode * 59 + this.EntierSecondaireNiveauxElevationNombre.GetHashCode();
                // EntierTerrainSurface adds a decimal hash.
                if (this.EntierTerrainSurface != null)
                    hashCode = hashCode * 59 + this.EntierTerrainSurface.GetHashCode();
                // EntierTotalSurfaceBatie adds a decimal hash after the terrain surface, so
                // swapping the two values changes the result.
                if (this.EntierTotalSurfaceBatie != null)
                    hashCode = hashCode * 59 + this.EntierTotalSurfaceBatie.GetHashCode();
                // EntierHasAireStationnement contributes its type's hash.
                if (this.EntierHasAireStationnement != null)
                    hashCode = hashCode * 59 + this.EntierHasAireStationnement.GetHashCode();
                // EntierCategorie adds a decimal hash, so 2 and 2.0 agree.
                if (this.EntierCategorie != null)
                    hashCode = hashCode * 59 + this.EntierCategorie.GetHashCode();
                // EntierHasCles adds 1 or 0 after the multiply.
                if (this.EntierHasCles != null)
                    hashCode = hashCode * 59 + this.EntierHasCles.GetHashCode();
                // The Entier cabinet number hashes as text.
                if (this.EntierArmoireClesNumero != null)
                    hashCode = hashCode * 59 + this.EntierArmoireClesNumero.GetHashCode();
                // LocalUsage adds a decimal hash.
                if (this.LocalUsage != null)
                    hashCode = hashCode * 59 + this.LocalUsage.GetHashCode();
                // LocalSurface adds a decimal hash.
                if (this.LocalSurface != null)
                    hashCode = hashCode * 59 + this.LocalSurface.GetHashCode();
                // LocalHasAnnexe contributes its type's hash.
                if (this.LocalHasAnnexe != null)
                    hashCode = hashCode * 59 + this.LocalHasAnnexe.GetHashCode();
                // LocalAnnexeSurface contributes whether or not LocalHasAnnexe is set, since the
                // two are hashed independently.
                if (this.LocalAnnexeSurface != null)
                    hashCode = hashCode * 59 + this.LocalAnnexeSurface.GetHashCode();
                // LocalHasAscenseur contributes JsonPseudoBoolean's hash.
                if (this.LocalHasAscenseur != null)
                    hashCode = hashCode * 59 + this.LocalHasAscenseur.GetHashCode();
                // LocalPlacesParkingNombre hashes as text.
                if (this.LocalPlacesParkingNombre != null)
                    hashCode = hashCode * 59 + this.LocalPlacesParkingNombre.GetHashCode();
                // LocalEtage adds a decimal hash, so -1 and -1.0 agree.
                if (this.LocalEtage != null)
                    hashCode = hashCode * 59 + this.LocalEtage.GetHashCode();
                // The four Local feature flags follow in declaration order, each contributing its
                // type's hash.
                if (this.LocalHasReserve != null)
                    hashCode = hashCode * 59 + this.LocalHasReserve.GetHashCode();
                // LocalHasCave contributes its type's hash.
                if (this.LocalHasCave != null)
                    hashCode = hashCode * 59 + this.LocalHasCave.GetHashCode();
                // LocalHasCellier contributes its type's hash.
                if (this.LocalHasCellier != null)
                    hashCode = hashCode * 59 + this.LocalHasCellier.GetHashCode();
                // LocalHasVitrine contributes its type's hash.
                if (this.LocalHasVitrine != null)
                    hashCode = hashCode * 59 + this.LocalHasVitrine.GetHashCode();
                // LocalTerrainSurface adds a decimal hash.
                if (this.LocalTerrainSurface != null)
                    hashCode = hashCode * 59 + this.LocalTerrainSurface.GetHashCode();
                // LocalIsSurfaceMetree contributes its type's hash.
                if (this.LocalIsSurfaceMetree != null)
                    hashCode = hashCode * 59 + this.LocalIsSurfaceMetree.GetHashCode();
                // LocalHasAireStationnement contributes its type's hash.
                if (this.LocalHasAireStationnement != null)
                    hashCode = hashCode * 59 + this.LocalHasAireStationnement.GetHashCode();
                // LocalHasCles adds 1 for true and 0 for false.
                if (this.LocalHasCles != null)
                    hashCode = hashCode * 59 + this.LocalHasCles.GetHashCode();
                // The Local cabinet number hashes as text.
                if (this.LocalArmoireClesNumero != null)
                    hashCode = hashCode * 59 + this.LocalArmoireClesNumero.GetHashCode();
                // LocalPerformanceEnergetique contributes its own type's hash.
                if (this.LocalPerformanceEnergetique != null)
                    hashCode = hashCode * 59 + this.LocalPerformanceEnergetique.GetHashCode();
                // Once these local-premises fields are mixed in, the running value has normally
                // wrapped many times; only the final int is meaningful.
                if (this.LocalEmissionGazEffetSerre != null)
                    hashCode = hashCode * 59 + this.LocalEmissionGazEffetSerre.GetHashCode();
                // MaisonType hashes as a string, unlike GarageType, which contributes a typed
                // hash.
                if (this.MaisonType != null)
                    hashCode = hashCode * 59 + this.MaisonType.GetHashCode();
                // MaisonUsage contributes JsonUsage's hash.
                if (this.MaisonUsage != null)
                    hashCode = hashCode * 59 + this.MaisonUsage.GetHashCode();
                // MaisonDestination contributes its type's hash.
                if (this.MaisonDestination != null)
                    hashCode = hashCode * 59 + this.MaisonDestination.GetHashCode();
                // MaisonTerrainSurface adds a decimal hash.
                if (this.MaisonTerrainSurface != null)
                    hashCode = hashCode * 59 + this.MaisonTerrainSurface.GetHashCode();
                // MaisonSurfaceHabitable adds a decimal hash.
                if (this.MaisonSurfaceHabitable != null)
                    hashCode = hashCode * 59 + this.MaisonSurfaceHabitable.GetHashCode();
                // MaisonSurfaceMetree contributes JsonPseudoBoolean's hash, not a surface value.
                if (this.MaisonSurfaceMetree != null)
                    hashCode = hashCode * 59 + this.MaisonSurfaceMetree.GetHashCode();
                // MaisonSurfaceAmenageable adds a decimal hash.
                if (this.MaisonSurfaceAmenageable != null)
                    hashCode = hashCode * 59 + this.MaisonSurfaceAmenageable.GetHashCode();
                // The Maison room counts hash as strings.
                if (this.MaisonPiecesPrincipalesNombre != null)
                    hashCode = hashCode * 59 + this.MaisonPiecesPrincipalesNombre.GetHashCode();
                // MaisonSallesBainNombre hashes as text.
                if (this.MaisonSallesBainNombre != null)
                    hashCode = hashCode * 59 + this.MaisonSallesBainNombre.GetHashCode();
                // MaisonWcNombre hashes as text.
                if (this.MaisonWcNombre != null)
                    hashCode = hashCode * 59 + this.MaisonWcNombre.GetHashCode();
                // MaisonGarageNombre hashes as text.
                if (this.MaisonGarageNombre != null)
                    hashCode = hashCode * 59 + this.MaisonGarageNombre.GetHashCode();
                // MaisonNiveauxNombre hashes as text.
                if (this.MaisonNiveauxNombre != null)
                    hashCode = hashCode * 59 + this.MaisonNiveauxNombre.GetHashCode();
                // MaisonSousSol contributes its type's hash.
                if (this.MaisonSousSol != null)
                    hashCode = hashCode * 59 + this.MaisonSousSol.GetHashCode();
                // MaisonEtat contributes its type's hash.
                if (this.MaisonEtat != null)
                    hashCode = hashCode * 59 + this.MaisonEtat.GetHashCode();
                // MaisonVue contributes its type's hash.
                if (this.MaisonVue != null)
                    hashCode = hashCode * 59 + this.MaisonVue.GetHashCode();
                // MaisonOrientation contributes its type's hash.
                if (this.MaisonOrientation != null)
                    hashCode = hashCode * 59 + this.MaisonOrientation.GetHashCode();
                // The eleven Maison feature flags follow in order. Two records that each set a
                // single, different one of them can only hash alike if those two flags' hashes
                // coincide.
                if (this.MaisonDependance != null)
                    hashCode = hashCode * 59 + this.MaisonDependance.GetHashCode();
                // MaisonCave contributes its type's hash.
                if (this.MaisonCave != null)
                    hashCode = hashCode * 59 + this.MaisonCave.GetHashCode();
                // MaisonTerrasse contributes its type's hash.
                if (this.MaisonTerrasse != null)
                    hashCode = hashCode * 59 + this.MaisonTerrasse.GetHashCode();
                // MaisonCellier contributes its type's hash.
                if (this.MaisonCellier != null)
                    hashCode = hashCode * 59 + this.MaisonCellier.GetHashCode();
                // MaisonGrenier contributes its type's hash.
                if (this.MaisonGrenier != null)
                    hashCode = hashCode * 59 + this.MaisonGrenier.GetHashCode();
                // MaisonJardin contributes its type's hash.
                if (this.MaisonJardin != null)
                    hashCode = hashCode * 59 + this.MaisonJardin.GetHashCode();
                // MaisonPiscine contributes its type's hash, independently of
                // MaisonPiscineSurface.
                if (this.MaisonPiscine != null)
                    hashCode = hashCode * 59 + this.MaisonPiscine.GetHashCode();
                // MaisonTennis contributes its type's hash.
                if (this.MaisonTennis != null)
                    hashCode = hashCode * 59 + this.MaisonTennis.GetHashCode();
                // MaisonBalcon contributes its type's hash.
                if (this.MaisonBalcon != null)
                    hashCode = hashCode * 59 + this.MaisonBalcon.GetHashCode();
                // MaisonAnneauAmarrage contributes its type's hash.
                if (this.MaisonAnneauAmarrage != null)
                    hashCode = hashCode * 59 + this.MaisonAnneauAmarrage.GetHashCode();
                // MaisonEtang contributes its type's hash.
                if (this.MaisonEtang != null)
                    hashCode = hashCode * 59 + this.MaisonEtang.GetHashCode();
                // MaisonPiscineSurface adds a decimal hash.
                if (this.MaisonPiscineSurface != null)
                    hashCode = hashCode * 59 + this.MaisonPiscineSurface.GetHashCode();
                // MaisonDependancesNombre adds a decimal hash, so 2 and 2.0 agree, unlike the
                // string counts.
                if (this.MaisonDependancesNombre != null)
                    hashCode = hashCode * 59 + this.MaisonDependancesNombre.GetHashCode();
                // MaisonPerformanceEnergetique contributes its type's hash.
                if (this.MaisonPerformanceEnergetique != null)
                    hashCode = hashCode * 59 + this.MaisonPerformanceEnergetique.GetHashCode();
                // MaisonEmissionGazEffetSerre contributes its type's hash.
                if (this.MaisonEmissionGazEffetSerre != null)
                    hashCode = hashCode * 59 + this.MaisonEmissionGazEffetSerre.GetHashCode();
                // MaisonCarrezSurface adds a decimal hash.
                if (this.MaisonCarrezSurface != null)
                    hashCode = hashCode * 59 + this.MaisonCarrezSurface.GetHashCode();
                // MaisonLabelConstructionBbc2005 contributes JsonPseudoBoolean's hash.
                if (this.MaisonLabelConstructionBbc2005 != null)
                    hashCode = hashCode * 59 + this.MaisonLabelConstructionBbc2005.GetHashCode();
                // MaisonEnergiePrincipale contributes its type's hash.
                if (this.MaisonEnergiePrincipale != null)
                    hashCode = hashCode * 59 + this.MaisonEnergiePrincipale.GetHashCode();
                // MaisonVitrageType contributes its type's hash.
                if (this.MaisonVitrageType != null)
                    hashCode = hashCode * 59 + this.MaisonVitrageType.GetHashCode();
                // MaisonMateriauxGrosOeuvreType contributes its type's hash.
                if (this.MaisonMateriauxGrosOeuvreType != null)
                    hashCode = hashCode * 59 + this.MaisonMateriauxGrosOeuvreType.GetHashCode();
                // The seven energy flags each add 1 or 0. With only the first two set and true,
                // the tail is 59 * 1 + 1 = 60 on top of the multiplied running value.
                if (this.MaisonHasChauffeEauSolaire != null)
                    hashCode = hashCode * 59 + this.MaisonHasChauffeEauSolaire.GetHashCode();
                // MaisonHasPanneauxSolaires adds 1 for true and 0 for false.
                if (this.MaisonHasPanneauxSolaires != null)
                    hashCode = hashCode * 59 + this.MaisonHasPanneauxSolaires.GetHashCode();
                // MaisonHasEnergieBoisBiomasse adds 1 or 0.
                if (this.MaisonHasEnergieBoisBiomasse != null)
                    hashCode = hashCode * 59 + this.MaisonHasEnergieBoisBiomasse.GetHashCode();
                // MaisonHasPompeChaleur adds 1 or 0.
                if (this.MaisonHasPompeChaleur != null)
                    hashCode = hashCode * 59 + this.MaisonHasPompeChaleur.GetHashCode();
                // MaisonHasEnergieHydraulique adds 1 or 0.
                if (this.MaisonHasEnergieHydraulique != null)
                    hashCode = hashCode * 59 + this.MaisonHasEnergieHydraulique.GetHashCode();
                // MaisonHasEoliennes adds 1 or 0.
                if (this.MaisonHasEoliennes != null)
                    hashCode = hashCode * 59 + this.MaisonHasEoliennes.GetHashCode();
                // MaisonHasEnergieAutres adds 1 or 0.
                if (this.MaisonHasEnergieAutres != null)
                    hashCode = hashCode * 59 + this.MaisonHasEnergieAutres.GetHashCode();
                // MaisonCombles contributes JsonPseudoBoolean's hash.
                if (this.MaisonCombles != null)
                    hashCode = hashCode * 59 + this.MaisonCombles.GetHashCode();
                // MaisonHasCles adds 1 or 0.
                if (this.MaisonHasCles != null)
                    hashCode = hashCode * 59 + this.MaisonHasCles.GetHashCode();
                // The Maison cabinet number hashes as text.
                if (this.MaisonArmoireClesNumero != null)
                    hashCode = hashCode * 59 + this.MaisonArmoireClesNumero.GetHashCode();
                // The label hashes as text, separately from the typed
                // MaisonPerformanceEnergetique.
                if (this.MaisonPerformanceEnergetiqueLabel != null)
                    hashCode = hashCode * 59 + this.MaisonPerformanceEnergetiqueLabel.GetHashCode();
                // MaisonPlanLocalUrbanisme adds a decimal hash.
                if (this.MaisonPlanLocalUrbanisme != null)
                    hashCode = hashCode * 59 + this.MaisonPlanLocalUrbanisme.GetHashCode();
                // MaisonUrbanismeLibelle hashes as text.
                if (this.MaisonUrbanismeLibelle != null)
                    hashCode = hashCode * 59 + this.MaisonUrbanismeLibelle.GetHashCode();
                // TerrainIsConstructible adds 1 or 0 after the multiply.
                if (this.TerrainIsConstructible != null)
                    hashCode = hashCode * 59 + this.TerrainIsConstructible.GetHashCode();
                // TerrainUsage adds a decimal hash.
                if (this.TerrainUsage != null)
                    hashCode = hashCode * 59 + this.TerrainUsage.GetHashCode();
                // TerrainShon adds a decimal hash.
                if (this.TerrainShon != null)
                    hashCode = hashCode * 59 + this.TerrainShon.GetHashCode();
                // TerrainCos adds a decimal hash, so 0.35 and 0.350 agree.
                if (this.TerrainCos != null)
                    hashCode = hashCode * 59 + this.TerrainCos.GetHashCode();
                // TerrainFacadeLargeur adds a decimal hash.
                if (this.TerrainFacadeLargeur != null)
                    hashCode = hashCode * 59 + this.TerrainFacadeLargeur.GetHashCode();
                // TerrainViabilite contributes its type's hash.
                if (this.TerrainViabilite != null)
                    hashCode = hashCode * 59 + this.TerrainViabilite.GetHashCode();
                // TerrainPlanLocalUrbanisme adds a decimal hash at a different position from
                // MaisonPlanLocalUrbanisme, so the same value in either member hashes differently.
                if (this.TerrainPlanLocalUrbanisme != null)
                    hashCode = hashCode * 59 + this.TerrainPlanLocalUrbanisme.GetHashCode();
                // TerrainSituation contributes its type's hash.
                if (this.TerrainSituation != null)
                    hashCode = hashCode * 59 + this.TerrainSituation.GetHashCode();
                // TerrainSurface adds a decimal hash.
                if (this.TerrainSurface != null)
                    hashCode = hashCode * 59 + this.TerrainSurface.GetHashCode();
                // TerrainHasBatimentADemolir contributes JsonPseudoBoolean's hash.
                if (this.TerrainHasBatimentADemolir != null)
                    hashCode = hashCode * 59 + this.TerrainHasBatimentADemolir.GetHashCode();
                // TerrainLibelleUrbanisme hashes as text.
                if (this.TerrainLibelleUrbanisme != null)
                    hashCode = hashCode * 59 + this.TerrainLibelleUrbanisme.GetHashCode();
                // TerrainAgricoleNature adds a decimal hash.
                if (this.TerrainAgricoleNature != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleNature.GetHashCode();
                // TerrainAgricoleRegimeForestier adds 1 or 0.
                if (this.TerrainAgricoleRegimeForestier != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleRegimeForestier.GetHashCode();
                // TerrainAgricoleBailChassePeche adds 1 or 0.
                if (this.TerrainAgricoleBailChassePeche != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleBailChassePeche.GetHashCode();
                // The appellation text hashes as a string.
                if (this.TerrainAgricoleVigneronAppellation != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleVigneronAppellation.GetHashCode();
                // The brand text hashes as a string.
                if (this.TerrainAgricoleVigneronMarque != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleVigneronMarque.GetHashCode();
                // Aoc, Vdqs and VinPays follow in that order, each contributing its type's hash.
                if (this.TerrainAgricoleVigneronAoc != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleVigneronAoc.GetHashCode();
                // TerrainAgricoleVigneronVdqs contributes its type's hash.
                if (this.TerrainAgricoleVigneronVdqs != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleVigneronVdqs.GetHashCode();
                // TerrainAgricoleVigneronVinPays contributes its type's hash.
                if (this.TerrainAgricoleVigneronVinPays != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleVigneronVinPays.GetHashCode();
                // PourcentageRouge adds a decimal hash, so 60 and 60.0 agree.
                if (this.TerrainAgricoleVigneronPourcentageRouge != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleVigneronPourcentageRouge.GetHashCode();
                // PourcentageBlanc adds a decimal hash after Rouge.
                if (this.TerrainAgricoleVigneronPourcentageBlanc != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleVigneronPourcentageBlanc.GetHashCode();
                // AgeMoyen hashes as text.
                if (this.TerrainAgricoleVigneronAgeMoyen != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleVigneronAgeMoyen.GetHashCode();
                // ArrachageImminent contributes its type's hash.
                if (this.TerrainAgricoleVigneronArrachageImminent != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleVigneronArrachageImminent.GetHashCode();
                // TerreVignesIsZoneAppellation contributes its type's hash.
                if (this.TerrainAgricoleTerreVignesIsZoneAppellation != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleTerreVignesIsZoneAppellation.GetHashCode();
                // IsGrandePropriete adds 1 or 0.
                if (this.TerrainAgricoleIsGrandePropriete != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleIsGrandePropriete.GetHashCode();
                // IsNatureTerreAgricole contributes its type's hash.
                if (this.TerrainAgricoleIsNatureTerreAgricole != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleIsNatureTerreAgricole.GetHashCode();
                // TerreAgricoleSurface adds a decimal hash.
                if (this.TerrainAgricoleTerreAgricoleSurface != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleTerreAgricoleSurface.GetHashCode();
                // The Surfaces string hashes as text, independently of the numeric surface above.
                if (this.TerrainAgricoleTerreAgricoleSurfaces != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleTerreAgricoleSurfaces.GetHashCode();
                // DroitProduire adds a decimal hash.
                if (this.TerrainAgricoleTerreAgricoleDroitProduire != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleTerreAgricoleDroitProduire.GetHashCode();
                // IsNatureBois contributes its type's hash.
                if (this.TerrainAgricoleIsNatureBois != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleIsNatureBois.GetHashCode();
                // SurfaceBois adds a decimal hash.
                if (this.TerrainAgricoleTerreAgricoleSurfaceBois != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleTerreAgricoleSurfaceBois.GetHashCode();
                // The three TypeBois slots are mixed in order. For slot hashes 1 then 2 after a
                // running value h, the result is 3481h + 61, and swapped it is 3481h + 118.
                if (this.TerrainAgricoleTerreAgricoleTypeBois1 != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleTerreAgricoleTypeBois1.GetHashCode();
                // TypeBois2 adds a decimal hash.
                if (this.TerrainAgricoleTerreAgricoleTypeBois2 != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleTerreAgricoleTypeBois2.GetHashCode();
                // TypeBois3 adds a decimal hash.
                if (this.TerrainAgricoleTerreAgricoleTypeBois3 != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleTerreAgricoleTypeBois3.GetHashCode();
                // VignesNature hashes as text.
                if (this.TerrainAgricoleVignesNature != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleVignesNature.GetHashCode();
                // VignesSurface adds a decimal hash.
                if (this.TerrainAgricoleVignesSurface != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleVignesSurface.GetHashCode();
                // The three Cepage slots are mixed in order, so swapped values change the hash as
                // with the TypeBois slots.
                if (this.TerrainAgricoleVignesCepage1 != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleVignesCepage1.GetHashCode();
                // Cepage2 adds a decimal hash.
                if (this.TerrainAgricoleVignesCepage2 != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleVignesCepage2.GetHashCode();
                // Cepage3 adds a decimal hash.
                if (this.TerrainAgricoleVignesCepage3 != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleVignesCepage3.GetHashCode();
                // VignesHasMarque contributes its type's hash.
                if (this.TerrainAgricoleVignesHasMarque != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleVignesHasMarque.GetHashCode();
                // IsVinifiePropriete contributes its type's hash.
                if (this.TerrainAgricoleVignesIsVinifiePropriete != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleVignesIsVinifiePropriete.GetHashCode();
                // IsNatureTerreVignes contributes its type's hash.
                if (this.TerrainAgricoleIsNatureTerreVignes != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleIsNatureTerreVignes.GetHashCode();
                // TerreVignesSurface adds a decimal hash.
                if (this.TerrainAgricoleTerreVignesSurface != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleTerreVignesSurface.GetHashCode();
                // PresenceTerreAgricole contributes its type's hash.
                if (this.TerrainAgricoleTerreVignesPresenceTerreAgricole != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleTerreVignesPresenceTerreAgricole.GetHashCode();
                // PresenceTerreSurface adds a decimal hash whether or not its flag is set.
                if (this.TerrainAgricoleTerreVignesPresenceTerreSurface != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleTerreVignesPresenceTerreSurface.GetHashCode();
                // PresenceBois contributes its type's hash.
                if (this.TerrainAgricoleTerreVignesPresenceBois != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleTerreVignesPresenceBois.GetHashCode();
                // PresenceBoisSurface adds a decimal hash whether or not its flag is set.
                if (this.TerrainAgricoleTerreVignesPresenceBoisSurface != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleTerreVignesPresenceBoisSurface.GetHashCode();
                // TypesBois hashes as text, independently of the numbered slots.
                if (this.TerrainAgricoleTypesBois != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleTypesBois.GetHashCode();
                // TypesCepages hashes as text.
                if (this.TerrainAgricoleTypesCepages != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleTypesCepages.GetHashCode();
                // BatiHasHabitation contributes its type's hash.
                if (this.TerrainAgricoleBatiHasHabitation != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleBatiHasHabitation.GetHashCode();
                // BatiSurface adds a decimal hash.
                if (this.TerrainAgricoleBatiSurface != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleBatiSurface.GetHashCode();
                // BatiSpecialise hashes as text.
                if (this.TerrainAgricoleBatiSpecialise != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleBatiSpecialise.GetHashCode();
                // This is the last property mixed in; a property added to the class must also be
                // added here and in Equals, or equal records could hash differently.
                if (this.TerrainAgricoleBatiIsExploitation != null)
                    hashCode = hashCode * 59 + this.TerrainAgricoleBatiIsExploitation.GetHashCode();
                // Every property has a public setter, so changing any of them alters this value.
                // An instance placed in a HashSet or used as a Dictionary key must not be modified
                // while it is there, or the entry can no longer be found.
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // This is an explicit interface implementation, reachable only through an
            // IValidatableObject reference such as the one Validator uses. The iterator yields
            // nothing, so every instance passes, including one built with no arguments and every
            // field null.
            yield break;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model
{
    public partial class JsonDonneePvi : IEquatable<JsonDonneePvi>, IValidatableObject
    {
    
        /// <summary>
        /// Gets or Sets NatureBienCede
        /// </summary>
        [DataMember(Name="natureBienCede", EmitDefaultValue=false)]
        public string NatureBienCede { get; set; }
    
        /// <summary>
        /// Gets or Sets SuperficieBienCede
        /// </summary>
        [DataMember(Name="superficieBienCede", EmitDefaultValue=false)]
        public string SuperficieBienCede { get; set; }
    
        /// <summary>
        /// Gets or Sets AdresseBienCede
        /// </summary>
        [DataMember(Name="adresseBienCede", EmitDefaultValue=false)]
        public string AdresseBienCede { get; set; }
    
        /// <summary>
        /// Gets or Sets DesignationCadastraleBienCede
        /// </summary>
        [DataMember(Name="designationCadastraleBienCede", EmitDefaultValue=false)]
        public string DesignationCadastraleBienCede { get; set; }
    
        /// <summary>
        /// Gets or Sets DateDocUrbanismeBienCede
        /// </summary>
        [DataMember(Name="dateDocUrbanismeBienCede", EmitDefaultValue=false)]
        public string DateDocUrbanismeBienCede { get; set; }
    
        /// <summary>
        /// Gets or Sets HectaresCedes
        /// </summary>
        [DataMember(Name="hectaresCedes", EmitDefaultValue=false)]
        public int? HectaresCedes { get; set; }
    
        /// <summary>
        /// Gets or Sets CodeHypo
        /// </summary>
        [DataMember(Name="codeHypo", EmitDefaultValue=false)]
        public int? CodeHypo { get; set; }
    
        /// <summary>
        /// Gets or Sets CodeSages
        /// </summary>
        [DataMember(Name="codeSages", EmitDefaultValue=false)]
        public string CodeSages { get; set; }
    
        /// <summary>
        /// Gets or Sets CodeRepresentant
        /// </summary>
        [DataMember(Name="codeRepresentant", EmitDefaultValue=false)]
        public int? CodeRepresentant { get; set; }
    
        /// <summary>
        /// Gets or Sets TypeRepresentant
        /// </summary>
        [DataMember(Name="typeRepresentant", EmitDefaultValue=false)]
        public int? TypeRepresentant { get; set; }
    
        /// <summary>
        /// Gets or Sets NomRepresentant
        /// </summary>
        [DataMember(Name="nomRepresentant", EmitDefaultValue=false)]
        public string NomRepresentant { get; set; }
    
        /// <summary>
        /// Gets or Sets AdresseRepresentant
        /// </summary>
        [DataMember(Name="adresseRepresentant", EmitDefaultValue=false)]
        public string AdresseRepresentant { get; set; }
    
        /// <summary>
        /// Gets or Sets CodeRepresentePar
        /// </summary>
        [DataMember(Name="codeRepresentePar", EmitDefaultValue=false)]
        public int? CodeRepresentePar { get; set; }
    
        /// <summary>
        /// Gets or Sets TypeRepresentePar
        /// </summary>
        [DataMember(Name="typeRepresentePar", EmitDefaultValue=false)]
        public int? TypeRepresentePar { get; set; }
    
        /// <summary>
        /// Gets or Sets RepresentePar
        /// </summary>
        [DataMember(Name="representePar", EmitDefaultValue=false)]
        public string RepresentePar { get; set; }
    
        /// <summary>
        /// Gets or Sets RepresenteParNom
        /// </summary>
        [DataMember(Name="representeParNom", EmitDefaultValue=false)]
        public string RepresenteParNom { get; set; }
    
        /// <summary>
        /// Gets or Sets RepresenteParPrenom
        /// </summary>
        [DataMember(Name="representeParPrenom", EmitDefaultValue=false)]
        public string RepresenteParPrenom { get; set; }
    
        /// <summary>
        /// Gets or Sets QualiteRepresentePar
        /// </summary>
        [DataMember(Name="qualiteRepresentePar", EmitDefaultValue=false)]
        public string QualiteRepresentePar { get; set; }
    
        /// <summary>
        /// Gets or Sets AdresseRepresentePar
        /// </summary>
        [DataMember(Name="adresseRepresentePar", EmitDefaultValue=false)]
        public string AdresseRepresentePar { get; set; }
    
        /// <summary>
        /// Gets or Sets LieuDeSignature
        /// </summary>
        [DataMember(Name="lieuDeSignature", EmitDefaultValue=false)]
        public string LieuDeSignature { get; set; }
    
        /// <summary>
        /// Gets or Sets DateDeSignature
        /// </summary>
        [DataMember(Name="dateDeSignature", EmitDefaultValue=false)]
        public string DateDeSignature { get; set; }
    
        /// <summary>
        /// Gets or Sets PaysRepresentant
        /// </summary>
        [DataMember(Name="paysRepresentant", EmitDefaultValue=false)]
        public string PaysRepresentant { get; set; }
    
        /// <summary>
        /// Gets or Sets CpRepresentant
        /// </summary>
        [DataMember(Name="cpRepresentant", EmitDefaultValue=false)]
        public string CpRepresentant { get; set; }
    
        /// <summary>
        /// Gets or Sets LocaliteRepresentant
        /// </summary>
        [DataMember(Name="localiteRepresentant", EmitDefaultValue=false)]
        public string LocaliteRepresentant { get; set; }
    
        /// <summary>
        /// Gets or Sets PaysRepresentePar
        /// </summary>
        [DataMember(Name="paysRepresentePar", EmitDefaultValue=false)]
        public string PaysRepresentePar { get; set; }
    
        /// <summary>
        /// Gets or Sets CpRepresentePar
        /// </summary>
        [DataMember(Name="cpRepresentePar", EmitDefaultValue=false)]
        public string CpRepresentePar { get; set; }
    
        /// <summary>
        /// Gets or Sets LocaliteRepresentePar
        /// </summary>
        [DataMember(Name="localiteRepresentePar", EmitDefaultValue=false)]
        public string LocaliteRepresentePar { get; set; }
    
        /// <summary>
        /// Gets or Sets CodesClientAcquereur
        /// </summary>
        [DataMember(Name="codesClientAcquereur", EmitDefaultValue=false)]
        public Dictionary<string, string> CodesClientAcquereur { get; set; }
    
        /// <summary>
        /// Gets or Sets NomCession
        /// </summary>
        [DataMember(Name="nomCession", EmitDefaultValue=false)]
        public string NomCession { get; set; }
    
        /// <summary>
        /// Gets or Sets AdresseCession
        /// </summary>
        [DataMember(Name="adresseCession", EmitDefaultValue=false)]
        public string AdresseCession { get; set; }
    
        /// <summary>
        /// Gets or Sets SirenCession
        /// </summary>
        [DataMember(Name="sirenCession", EmitDefaultValue=false)]
        public string SirenCession { get; set; }
    
        /// <summary>
        /// Gets or Sets ApeCession
        /// </summary>
        [DataMember(Name="apeCession", EmitDefaultValue=false)]
        public string ApeCession { get; set; }
    
        /// <summary>
        /// Gets or Sets TransfertDeProprieteCession
        /// </summary>
        [DataMember(Name="transfertDeProprieteCession", EmitDefaultValue=false)]
        public string TransfertDeProprieteCession { get; set; }
    
        /// <summary>
        /// Gets or Sets LocaliteAcquereur
        /// </summary>
        [DataMember(Name="localiteAcquereur", EmitDefaultValue=false)]
        public string LocaliteAcquereur { get; set; }
    
        /// <summary>
        /// Gets or Sets PaysAcquereur
        /// </summary>
        [DataMember(Name="paysAcquereur", EmitDefaultValue=false)]
        public string PaysAcquereur { get; set; }
    
        /// <summary>
        /// Gets or Sets AcquisitionTitreOnereuxOrig
        /// </summary>
        [DataMember(Name="acquisitionTitreOnereuxOrig", EmitDefaultValue=false)]
        public bool? AcquisitionTitreOnereuxOrig { get; set; }
    
        /// <summary>
        /// Gets or Sets AcquisitionParSuccessionOrig
        /// </summary>
        [DataMember(Name="acquisitionParSuccessionOrig", EmitDefaultValue=false)]
        public bool? AcquisitionParSuccessionOrig { get; set; }
    
        /// <summary>
        /// Gets or Sets AcquisitionParDonationOrig
        /// </summary>
        [DataMember(Name="acquisitionParDonationOrig", EmitDefaultValue=false)]
        public bool? AcquisitionParDonationOrig { get; set; }
    
        /// <summary>
        /// Gets or Sets IndivisionOrig
        /// </summary>
        [DataMember(Name="indivisionOrig", EmitDefaultValue=false)]
        public bool? IndivisionOrig { get; set; }
    
        /// <summary>
        /// Gets or Sets PourcentageIndivisionOrig
        /// </summary>
        [DataMember(Name="pourcentageIndivisionOrig", EmitDefaultValue=false)]
        public double? PourcentageIndivisionOrig { get; set; }
    
        /// <summary>
        /// Gets or Sets DateAcquisitionOrig
        /// </summary>
        [DataMember(Name="dateAcquisitionOrig", EmitDefaultValue=false)]
        public List<JsonDonneeValueHolderOfString> DateAcquisitionOrig { get; set; }
    
        /// <summary>
        /// Gets or Sets DateDebutTravauxOrig
        /// </summary>
        [DataMember(Name="dateDebutTravauxOrig", EmitDefaultValue=false)]
        public List<JsonDonneeValueHolderOfString> DateDebutTravauxOrig { get; set; }
    
        /// <summary>
        /// Gets or Sets DateAcquisitionTerrainOrig
        /// </summary>
        [DataMember(Name="dateAcquisitionTerrainOrig", EmitDefaultValue=false)]
        public List<JsonDonneeValueHolderOfString> DateAcquisitionTerrainOrig { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone10
        /// </summary>
        [DataMember(Name="zone10", EmitDefaultValue=false)]
        public List<JsonDonneeValueHolderOfInteger> Zone10 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone11
        /// </summary>
        [DataMember(Name="zone11", EmitDefaultValue=false)]
        public List<JsonDonneeValueHolderOfInteger> Zone11 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone12
        /// </summary>
        [DataMember(Name="zone12", EmitDefaultValue=false)]
        public List<JsonDonneeValueHolderOfInteger> Zone12 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone13
        /// </summary>
        [DataMember(Name="zone13", EmitDefaultValue=false)]
        public List<JsonDonneeValueHolderOfInteger> Zone13 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone20
        /// </summary>
        [DataMember(Name="zone20", EmitDefaultValue=false)]
        public List<JsonDonneeValueHolderOfInteger> Zone20 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone21
        /// </summary>
        [DataMember(Name="zone21", EmitDefaultValue=false)]
        public List<JsonDonneeValueHolderOfInteger> Zone21 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone22Onereux
        /// </summary>
        [DataMember(Name="zone22Onereux", EmitDefaultValue=false)]
        public List<JsonDonneePaireOfDonneeValueHolderAndDonneeValueHolder> Zone22Onereux { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone22Gratuit
        /// </summary>
        [DataMember(Name="zone22Gratuit", EmitDefaultValue=false)]
        public List<JsonDonneeValueHolderOfInteger> Zone22Gratuit { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone23Imm
        /// </summary>
        [DataMember(Name="zone23Imm", EmitDefaultValue=false)]
        public List<JsonDonneePaireOfDonneeValueHolderAndDonneeValueHolder> Zone23Imm { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone23Tab
        /// </summary>
        [DataMember(Name="zone23Tab", EmitDefaultValue=false)]
        public List<JsonDonneeValueHolderOfInteger> Zone23Tab { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone24
        /// </summary>
        [DataMember(Name="zone24", EmitDefaultValue=false)]
        public List<JsonDonneeValueHolderOfInteger> Zone24 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone25
        /// </summary>
        [DataMember(Name="zone25", EmitDefaultValue=false)]
        public List<JsonDonneeValueHolderOfInteger> Zone25 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone30
        /// </summary>
        [DataMember(Name="zone30", EmitDefaultValue=false)]
        public List<JsonDonneeValueHolderOfInteger> Zone30 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone41
        /// </summary>
        [DataMember(Name="zone41", EmitDefaultValue=false)]
        public List<JsonDonneeValueHolderOfInteger> Zone41 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone42
        /// </summary>
        [DataMember(Name="zone42", EmitDefaultValue=false)]
        public List<JsonDonneeValueHolderOfDouble> Zone42 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone43
        /// </summary>
        [DataMember(Name="zone43", EmitDefaultValue=false)]
        public List<JsonDonneeValueHolderOfInteger> Zone43 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone44Imm
        /// </summary>
        [DataMember(Name="zone44Imm", EmitDefaultValue=false)]
        public List<JsonDonneeValueHolderOfInteger> Zone44Imm { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone44Tab
        /// </summary>
        [DataMember(Name="zone44Tab", EmitDefaultValue=false)]
        public List<JsonDonneeValueHolderOfInteger> Zone44Tab { get; set; }
    
        /// <summary>
        /// Gets or Sets ZoneTotal44Imm
        /// </summary>
        [DataMember(Name="zoneTotal44Imm", EmitDefaultValue=false)]
        public decimal? ZoneTotal44Imm { get; set; }
    
        /// <summary>
        /// Gets or Sets ZoneTotal44Tab
        /// </summary>
        [DataMember(Name="zoneTotal44Tab", EmitDefaultValue=false)]
        public decimal? ZoneTotal44Tab { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone44Bis
        /// </summary>
        [DataMember(Name="zone44Bis", EmitDefaultValue=false)]
        public decimal? Zone44Bis { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone44Ter
        /// </summary>
        [DataMember(Name="zone44Ter", EmitDefaultValue=false)]
        public decimal? Zone44Ter { get; set; }
    
        /// <summary>
        /// Gets or Sets ZoneTaux45
        /// </summary>
        [DataMember(Name="zoneTaux45", EmitDefaultValue=false)]
        public string ZoneTaux45 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone45Imm
        /// </summary>
        [DataMember(Name="zone45Imm", EmitDefaultValue=false)]
        public decimal? Zone45Imm { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone45Tab
        /// </summary>
        [DataMember(Name="zone45Tab", EmitDefaultValue=false)]
        public decimal? Zone45Tab { get; set; }
    
        /// <summary>
        /// Gets or Sets Check45Tab
        /// </summary>
        [DataMember(Name="check45Tab", EmitDefaultValue=false)]
        public bool? Check45Tab { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone46Imm
        /// </summary>
        [DataMember(Name="zone46Imm", EmitDefaultValue=false)]
        public decimal? Zone46Imm { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone46Tab
        /// </summary>
        [DataMember(Name="zone46Tab", EmitDefaultValue=false)]
        public decimal? Zone46Tab { get; set; }
    
        /// <summary>
        /// Gets or Sets ZoneTaux47
        /// </summary>
        [DataMember(Name="zoneTaux47", EmitDefaultValue=false)]
        public string ZoneTaux47 { get; set; }
    
        /// <summary>
        /// Gets or Sets ZoneMontant47
        /// </summary>
        [DataMember(Name="zoneMontant47", EmitDefaultValue=false)]
        public decimal? ZoneMontant47 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone48
        /// </summary>
        [DataMember(Name="zone48", EmitDefaultValue=false)]
        public decimal? Zone48 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone49
        /// </summary>
        [DataMember(Name="zone49", EmitDefaultValue=false)]
        public decimal? Zone49 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone50
        /// </summary>
        [DataMember(Name="zone50", EmitDefaultValue=false)]
        public decimal? Zone50 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone51
        /// </summary>
        [DataMember(Name="zone51", EmitDefaultValue=false)]
        public decimal? Zone51 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone52
        /// </summary>
        [DataMember(Name="zone52", EmitDefaultValue=false)]
        public decimal? Zone52 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone55
        /// </summary>
        [DataMember(Name="zone55", EmitDefaultValue=false)]
        public decimal? Zone55 { get; set; }
    
        /// <summary>
        /// Gets or Sets ZoneChoix61
        /// </summary>
        [DataMember(Name="zoneChoix61", EmitDefaultValue=false)]
        public string ZoneChoix61 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone61
        /// </summary>
        [DataMember(Name="zone61", EmitDefaultValue=false)]
        public decimal? Zone61 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone62ResidentsEEE
        /// </summary>
        [DataMember(Name="zone62ResidentsEEE", EmitDefaultValue=false)]
        public decimal? Zone62ResidentsEEE { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone62AutreEtat
        /// </summary>
        [DataMember(Name="zone62AutreEtat", EmitDefaultValue=false)]
        public decimal? Zone62AutreEtat { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone63
        /// </summary>
        [DataMember(Name="zone63", EmitDefaultValue=false)]
        public decimal? Zone63 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone64
        /// </summary>
        [DataMember(Name="zone64", EmitDefaultValue=false)]
        public decimal? Zone64 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone91
        /// </summary>
        [DataMember(Name="zone91", EmitDefaultValue=false)]
        public List<JsonDonneeValueHolderOfInteger> Zone91 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone92
        /// </summary>
        [DataMember(Name="zone92", EmitDefaultValue=false)]
        public List<JsonDonneeValueHolderOfDouble> Zone92 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone93
        /// </summary>
        [DataMember(Name="zone93", EmitDefaultValue=false)]
        public List<JsonDonneeValueHolderOfInteger> Zone93 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone94
        /// </summary>
        [DataMember(Name="zone94", EmitDefaultValue=false)]
        public List<JsonDonneeValueHolderOfInteger> Zone94 { get; set; }
    
        /// <summary>
        /// Gets or Sets ZoneTotal94
        /// </summary>
        [DataMember(Name="zoneTotal94", EmitDefaultValue=false)]
        public decimal? ZoneTotal94 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone94Bis
        /// </summary>
        [DataMember(Name="zone94Bis", EmitDefaultValue=false)]
        public decimal? Zone94Bis { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone94Ter
        /// </summary>
        [DataMember(Name="zone94Ter", EmitDefaultValue=false)]
        public decimal? Zone94Ter { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone95Imm
        /// </summary>
        [DataMember(Name="zone95Imm", EmitDefaultValue=false)]
        public decimal? Zone95Imm { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone95Tab
        /// </summary>
        [DataMember(Name="zone95Tab", EmitDefaultValue=false)]
        public decimal? Zone95Tab { get; set; }
    
        /// <summary>
        /// Gets or Sets Check95Tab
        /// </summary>
        [DataMember(Name="check95Tab", EmitDefaultValue=false)]
        public bool? Check95Tab { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone96Imm
        /// </summary>
        [DataMember(Name="zone96Imm", EmitDefaultValue=false)]
        public decimal? Zone96Imm { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone96Tab
        /// </summary>
        [DataMember(Name="zone96Tab", EmitDefaultValue=false)]
        public decimal? Zone96Tab { get; set; }
    
        /// <summary>
        /// Gets or Sets ZoneTaux97
        /// </summary>
        [DataMember(Name="zoneTaux97", EmitDefaultValue=false)]
        public string ZoneTaux97 { get; set; }
    
        /// <summary>
        /// Gets or Sets ZoneMontant97
        /// </summary>
        [DataMember(Name="zoneMontant97", EmitDefaultValue=false)]
        public decimal? ZoneMontant97 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone98
        /// </summary>
        [DataMember(Name="zone98", EmitDefaultValue=false)]
        public decimal? Zone98 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone99
        /// </summary>
        [DataMember(Name="zone99", EmitDefaultValue=false)]
        public decimal? Zone99 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone100
        /// </summary>
        [DataMember(Name="zone100", EmitDefaultValue=false)]
        public decimal? Zone100 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone101
        /// </summary>
        [DataMember(Name="zone101", EmitDefaultValue=false)]
        public decimal? Zone101 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone102
        /// </summary>
        [DataMember(Name="zone102", EmitDefaultValue=false)]
        public decimal? Zone102 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone105
        /// </summary>
        [DataMember(Name="zone105", EmitDefaultValue=false)]
        public decimal? Zone105 { get; set; }
    
        /// <summary>
        /// Gets or Sets Check110
        /// </summary>
        [DataMember(Name="check110", EmitDefaultValue=false)]
        public bool? Check110 { get; set; }
    
        /// <summary>
        /// Gets or Sets ZoneChoix110
        /// </summary>
        [DataMember(Name="zoneChoix110", EmitDefaultValue=false)]
        public string ZoneChoix110 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone110
        /// </summary>
        [DataMember(Name="zone110", EmitDefaultValue=false)]
        public decimal? Zone110 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone111
        /// </summary>
        [DataMember(Name="zone111", EmitDefaultValue=false)]
        public decimal? Zone111 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone112
        /// </summary>
        [DataMember(Name="zone112", EmitDefaultValue=false)]
        public decimal? Zone112 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone113
        /// </summary>
        [DataMember(Name="zone113", EmitDefaultValue=false)]
        public decimal? Zone113 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone114
        /// </summary>
        [DataMember(Name="zone114", EmitDefaultValue=false)]
        public decimal? Zone114 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone115
        /// </summary>
        [DataMember(Name="zone115", EmitDefaultValue=false)]
        public decimal? Zone115 { get; set; }
    
        /// <summary>
        /// Gets or Sets ZoneTaux116
        /// </summary>
        [DataMember(Name="zoneTaux116", EmitDefaultValue=false)]
        public decimal? ZoneTaux116 { get; set; }
    
        /// <summary>
        /// Gets or Sets ZoneTaux117
        /// </summary>
        [DataMember(Name="zoneTaux117", EmitDefaultValue=false)]
        public decimal? ZoneTaux117 { get; set; }
    
        /// <summary>
        /// Gets or Sets ZoneMontant116
        /// </summary>
        [DataMember(Name="zoneMontant116", EmitDefaultValue=false)]
        public decimal? ZoneMontant116 { get; set; }
    
        /// <summary>
        /// Gets or Sets ZoneMontant117
        /// </summary>
        [DataMember(Name="zoneMontant117", EmitDefaultValue=false)]
        public decimal? ZoneMontant117 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone118
        /// </summary>
        [DataMember(Name="zone118", EmitDefaultValue=false)]
        public decimal? Zone118 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone120
        /// </summary>
        [DataMember(Name="zone120", EmitDefaultValue=false)]
        public decimal? Zone120 { get; set; }
    
        /// <summary>
        /// Gets or Sets ZoneTotalAPayer
        /// </summary>
        [DataMember(Name="zoneTotalAPayer", EmitDefaultValue=false)]
        public decimal? ZoneTotalAPayer { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone200
        /// </summary>
        [DataMember(Name="zone200", EmitDefaultValue=false)]
        public decimal? Zone200 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone210
        /// </summary>
        [DataMember(Name="zone210", EmitDefaultValue=false)]
        public decimal? Zone210 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone220
        /// </summary>
        [DataMember(Name="zone220", EmitDefaultValue=false)]
        public decimal? Zone220 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone230
        /// </summary>
        [DataMember(Name="zone230", EmitDefaultValue=false)]
        public decimal? Zone230 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone300
        /// </summary>
        [DataMember(Name="zone300", EmitDefaultValue=false)]
        public decimal? Zone300 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone310
        /// </summary>
        [DataMember(Name="zone310", EmitDefaultValue=false)]
        public decimal? Zone310 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone320
        /// </summary>
        [DataMember(Name="zone320", EmitDefaultValue=false)]
        public decimal? Zone320 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone330
        /// </summary>
        [DataMember(Name="zone330", EmitDefaultValue=false)]
        public decimal? Zone330 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone340
        /// </summary>
        [DataMember(Name="zone340", EmitDefaultValue=false)]
        public decimal? Zone340 { get; set; }
    
        /// <summary>
        /// Gets or Sets CorrectionApplicablePrixAcquisition
        /// </summary>
        [DataMember(Name="correctionApplicablePrixAcquisition", EmitDefaultValue=false)]
        public List<JsonCorrectionPrixAcquisition> CorrectionApplicablePrixAcquisition { get; set; }
    
        /// <summary>
        /// Gets or Sets ZoneTotalE
        /// </summary>
        [DataMember(Name="zoneTotalE", EmitDefaultValue=false)]
        public decimal? ZoneTotalE { get; set; }
    
        /// <summary>
        /// Gets or Sets ZoneTotalF
        /// </summary>
        [DataMember(Name="zoneTotalF", EmitDefaultValue=false)]
        public decimal? ZoneTotalF { get; set; }
    
        /// <summary>
        /// Gets or Sets ZoneTotalEF
        /// </summary>
        [DataMember(Name="zoneTotalEF", EmitDefaultValue=false)]
        public decimal? ZoneTotalEF { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone400
        /// </summary>
        [DataMember(Name="zone400", EmitDefaultValue=false)]
        public decimal? Zone400 { get; set; }
    
        /// <summary>
        /// Gets or Sets Check400
        /// </summary>
        [DataMember(Name="check400", EmitDefaultValue=false)]
        public bool? Check400 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone01
        /// </summary>
        [DataMember(Name="zone01", EmitDefaultValue=false)]
        public decimal? Zone01 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone011
        /// </summary>
        [DataMember(Name="zone011", EmitDefaultValue=false)]
        public decimal? Zone011 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone012
        /// </summary>
        [DataMember(Name="zone012", EmitDefaultValue=false)]
        public decimal? Zone012 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone013
        /// </summary>
        [DataMember(Name="zone013", EmitDefaultValue=false)]
        public decimal? Zone013 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone02
        /// </summary>
        [DataMember(Name="zone02", EmitDefaultValue=false)]
        public decimal? Zone02 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone022
        /// </summary>
        [DataMember(Name="zone022", EmitDefaultValue=false)]
        public decimal? Zone022 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone03
        /// </summary>
        [DataMember(Name="zone03", EmitDefaultValue=false)]
        public decimal? Zone03 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone031
        /// </summary>
        [DataMember(Name="zone031", EmitDefaultValue=false)]
        public decimal? Zone031 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone032
        /// </summary>
        [DataMember(Name="zone032", EmitDefaultValue=false)]
        public decimal? Zone032 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone04
        /// </summary>
        [DataMember(Name="zone04", EmitDefaultValue=false)]
        public decimal? Zone04 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone010
        /// </summary>
        [DataMember(Name="zone010", EmitDefaultValue=false)]
        public decimal? Zone010 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone0110
        /// </summary>
        [DataMember(Name="zone0110", EmitDefaultValue=false)]
        public decimal? Zone0110 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone0120
        /// </summary>
        [DataMember(Name="zone0120", EmitDefaultValue=false)]
        public decimal? Zone0120 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone0130
        /// </summary>
        [DataMember(Name="zone0130", EmitDefaultValue=false)]
        public decimal? Zone0130 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone020
        /// </summary>
        [DataMember(Name="zone020", EmitDefaultValue=false)]
        public decimal? Zone020 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone0220
        /// </summary>
        [DataMember(Name="zone0220", EmitDefaultValue=false)]
        public decimal? Zone0220 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone030
        /// </summary>
        [DataMember(Name="zone030", EmitDefaultValue=false)]
        public decimal? Zone030 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone0301
        /// </summary>
        [DataMember(Name="zone0301", EmitDefaultValue=false)]
        public decimal? Zone0301 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone0302
        /// </summary>
        [DataMember(Name="zone0302", EmitDefaultValue=false)]
        public decimal? Zone0302 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone0303
        /// </summary>
        [DataMember(Name="zone0303", EmitDefaultValue=false)]
        public decimal? Zone0303 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone0304
        /// </summary>
        [DataMember(Name="zone0304", EmitDefaultValue=false)]
        public decimal? Zone0304 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone040
        /// </summary>
        [DataMember(Name="zone040", EmitDefaultValue=false)]
        public decimal? Zone040 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone050
        /// </summary>
        [DataMember(Name="zone050", EmitDefaultValue=false)]
        public decimal? Zone050 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone051
        /// </summary>
        [DataMember(Name="zone051", EmitDefaultValue=false)]
        public decimal? Zone051 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone052
        /// </summary>
        [DataMember(Name="zone052", EmitDefaultValue=false)]
        public decimal? Zone052 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone053
        /// </summary>
        [DataMember(Name="zone053", EmitDefaultValue=false)]
        public decimal? Zone053 { get; set; }
    
        /// <summary>
        /// Gets or Sets Zone054
        /// </summary>
        [DataMember(Name="zone054", EmitDefaultValue=false)]
        public decimal? Zone054 { get; set; }
    
        /// <summary>
        /// Gets or Sets Lieu
        /// </summary>
        [DataMember(Name="lieu", EmitDefaultValue=false)]
        public string Lieu { get; set; }
    
        /// <summary>
        /// Gets or Sets DatePVI
        /// </summary>
        [DataMember(Name="datePVI", EmitDefaultValue=false)]
        public string DatePVI { get; set; }
    
        /// <summary>
        /// Gets or Sets AttestationDeSignature
        /// </summary>
        [DataMember(Name="attestationDeSignature", EmitDefaultValue=false)]
        public string AttestationDeSignature { get; set; }
    
        /// <summary>
        /// Gets or Sets Associes
        /// </summary>
        [DataMember(Name="associes", EmitDefaultValue=false)]
        public List<JsonAssociePvi> Associes { get; set; }
    
        /// <summary>
        /// Gets or Sets TotalA
        /// </summary>
        [DataMember(Name="totalA", EmitDefaultValue=false)]
        public decimal? TotalA { get; set; }
    
        /// <summary>
        /// Gets or Sets TotalB
        /// </summary>
        [DataMember(Name="totalB", EmitDefaultValue=false)]
        public decimal? TotalB { get; set; }
    
        /// <summary>
        /// Gets or Sets TotalC
        /// </summary>
        [DataMember(Name="totalC", EmitDefaultValue=false)]
        public decimal? TotalC { get; set; }
    
        /// <summary>
        /// Gets or Sets TotalD
        /// </summary>
        [DataMember(Name="totalD", EmitDefaultValue=false)]
        public decimal? TotalD { get; set; }
    
        /// <summary>
        /// Gets or Sets TotalNonResidents
        /// </summary>
        [DataMember(Name="totalNonResidents", EmitDefaultValue=false)]
        public decimal? TotalNonResidents { get; set; }
    }

}

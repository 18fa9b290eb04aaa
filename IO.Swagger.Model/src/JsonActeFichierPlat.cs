using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace IO.Swagger.Model
{
    /// <summary>
    /// Acte avec ses propriétés et idententifiants pour transfert en FPL
    /// </summary>
    [DataContract]
        public class JsonActeFichierPlat : IEquatable<JsonActeFichierPlat>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonActeFichierPlat" /> class.
        /// </summary>
        /// <param name="acteId">id externe : identifiant de l&#39;acte dans le crm.</param>
        /// <param name="natureId">le code du type deNature : * 4000 : Acte * 4012 : Attestation uniquement.</param>
        /// <param name="sousNatureId">le code du type de SousNature,.</param>
        /// <param name="natureSousNatureLibelle">libelle de la nature de l&#39;acte dupliqué.</param>
        /// <param name="confrere">Le type d&#39;office de l&#39;étude confrère, Notaire par défaut (O_NOTAIRE), parmi les valeurs suivantes : * O_NOTAIRE * O_NOTAIRE_EXTERIEUR * O_NOTAIRE_CNUE * O_NOTAIRE_CENTRALE * O_NOTAIRE_SERVICE_RU * O_NOTAIRE_DELEGUE_PUBLIC * O_NOTAIRE_JUDICIAIRE_EXPERTISE * O_NOTAIRE_ASSOCIE_ETRANGER * O_NOTAIRE_HORS_RESEAU * O_GERANT_GREFFIER * O_HUISSIER.</param>
        /// <param name="confrereNom">Nom de l&#39;étude du confrère, ou de l&#39;Office Notarial par défaut.</param>
        /// <param name="confrereVille">Ville de l&#39;étude ou du bureau, de l&#39;Office Notarial par défaut.</param>
        /// <param name="confrereDepartement">Code Département (obligatoire) de l&#39;étude ou du bureau de l&#39;Office Notarial par défaut.</param>
        /// <param name="datePrevisionnelle">La date de signature prévisionnelle au format AAAAMMJJ.</param>
        /// <param name="capital">montant du capital inclus dans l&#39;acte.</param>
        /// <param name="valeurMobilier">Montant des valeurs mobilière inclus dans l&#39;acte.</param>
        /// <param name="hasMobilier">Indique s&#39;il y a des valeurs mobilières ou non dans l&#39;acte.</param>
        /// <param name="signatureDate">Date de signature à joindre au FPL.</param>
        /// <param name="nombreIntervenantClasse1">.</param>
        /// <param name="nombreIntervenantClasse2">.</param>
        /// <param name="nombreIntervenantClasse3">.</param>
        /// <param name="nombreIntervenantClasse4">.</param>
        /// <param name="nombreIntervenantClasse5">.</param>
        /// <param name="nombreIntervenantClasse6">.</param>
        /// <param name="nombreIntervenantClasse7">.</param>
        /// <param name="nombreIntervenantClasse8">.</param>
        /// <param name="nombreIntervenantClasse9">.</param>
        /// <param name="nombreImmeubleClasse1">.</param>
        /// <param name="nombreImmeubleClasse2">.</param>
        /// <param name="nombreImmeubleClasse3">.</param>
        /// <param name="nombreImmeubleClasse4">.</param>
        /// <param name="nombreImmeubleClasse5">.</param>
        /// <param name="nombreImmeubleClasse6">.</param>
        /// <param name="nombreImmeubleClasse7">.</param>
        /// <param name="nombreImmeubleClasse8">.</param>
        /// <param name="nombreImmeubleClasse9">.</param>
        /// <param name="intervenantPacseEnsembleSeulementClasse1">Pour les classes 1 à 5, indique si les intervenants sont pacsés ENSEMBLE uniquement.</param>
        /// <param name="intervenantPacseEnsembleSeulementClasse2">.</param>
        /// <param name="intervenantPacseEnsembleSeulementClasse3">.</param>
        /// <param name="intervenantPacseEnsembleSeulementClasse4">.</param>
        /// <param name="intervenantPacseEnsembleSeulementClasse5">.</param>
        /// <param name="intervenantPacseEnsembleSeulementClasse6">Pour les classes 6, 7 et 8, indique si le vendeur est pacsé ENSEMBLE uniquement.</param>
        /// <param name="intervenantPacseEnsembleSeulementClasse7">.</param>
        /// <param name="intervenantPacseEnsembleSeulementClasse8">.</param>
        /// <param name="intervenantPacseEnsembleSeulementClasse9">Pour la classe 9, non utilisé.</param>
        /// <param name="sousDossierNumero">Partie entière de l&#39;identifiant DEMAT (DemetId) qui correspondra à l&#39;onglet de l&#39;indexation des affaires dans DEMAT.</param>
        /// <param name="annee">Année de création entrée dans l&#39;indexation simple (dans Demat INDEX1).</param>
        /// <param name="referenceActe">Référence complète de l&#39;acte.</param>
        /// <param name="dateDuJour">La date de constitution prise lors de la création de l&#39;acte au format AAAAMMJJ.</param>
        /// <param name="mobilierLettre">Montant en toute lettre des valeurs mobilière inclus dans l&#39;acte.</param>
        /// <param name="capitalLettre">Montant en toute lettre du capital inclus dans l&#39;acte.</param>
        /// <param name="natureAssocieeId">.</param>
        /// <param name="notaireSignataireInitiales">Initiales du notaire empécheur rédacteur de l&#39;acte.</param>
        /// <param name="notaireSignataireCodePolitesse">le code du titre du Notaire.</param>
        /// <param name="notaireSignatairNom">le nom du notaire signataire de l&#39;acte.</param>
        /// <param name="notaireSecondOuRedacteurAdresse">notaireSecondOuRedacteurAdresse.</param>
        /// <param name="etudeConfrereNom">nom de l&#39;étude rédactrice de l&#39;acte.</param>
        public JsonActeFichierPlat(decimal? acteId = default(decimal?), decimal? natureId = default(decimal?), decimal? sousNatureId = default(decimal?), string natureSousNatureLibelle = default(string), JsonConfrere confrere = default(JsonConfrere), string confrereNom = default(string), string confrereVille = default(string), string confrereDepartement = default(string), string datePrevisionnelle = default(string), decimal? capital = default(decimal?), decimal? valeurMobilier = default(decimal?), bool? hasMobilier = default(bool?), string signatureDate = default(string), decimal? nombreIntervenantClasse1 = default(decimal?), decimal? nombreIntervenantClasse2 = default(decimal?), decimal? nombreIntervenantClasse3 = default(decimal?), decimal? nombreIntervenantClasse4 = default(decimal?), decimal? nombreIntervenantClasse5 = default(decimal?), decimal? nombreIntervenantClasse6 = default(decimal?), decimal? nombreIntervenantClasse7 = default(decimal?), decimal? nombreIntervenantClasse8 = default(decimal?), decimal? nombreIntervenantClasse9 = default(decimal?), decimal? nombreImmeubleClasse1 = default(decimal?), decimal? nombreImmeubleClasse2 = default(decimal?), decimal? nombreImmeubleClasse3 = default(decimal?), decimal? nombreImmeubleClasse4 = default(decimal?), decimal? nombreImmeubleClasse5 = default(decimal?), decimal? nombreImmeubleClasse6 = default(decimal?), decimal? nombreImmeubleClasse7 = default(decimal?), decimal? nombreImmeubleClasse8 = default(decimal?), decimal? nombreImmeubleClasse9 = default(decimal?), bool? intervenantPacseEnsembleSeulementClasse1 = default(bool?), bool? intervenantPacseEnsembleSeulementClasse2 = default(bool?), bool? intervenantPacseEnsembleSeulementClasse3 = default(bool?), bool? intervenantPacseEnsembleSeulementClasse4 = default(bool?), bool? intervenantPacseEnsembleSeulementClasse5 = default(bool?), bool? intervenantPacseEnsembleSeulementClasse6 = default(bool?), bool? intervenantPacseEnsembleSeulementClasse7 = default(bool?), bool? intervenantPacseEnsembleSeulementClasse8 = default(bool?), bool? intervenantPacseEnsembleSeulementClasse9 = default(bool?), decimal? sousDossierNumero = default(decimal?), string annee = default(string), string referenceActe = default(string), string dateDuJour = default(string), string mobilierLettre = default(string), string capitalLettre = default(string), decimal? natureAssocieeId = default(decimal?), string notaireSignataireInitiales = default(string), JsonTitre notaireSignataireCodePolitesse = default(JsonTitre), string notaireSignatairNom = default(string), JsonAdresseFichierPlat notaireSecondOuRedacteurAdresse = default(JsonAdresseFichierPlat), string etudeConfrereNom = default(string))
        {
            // Every parameter is optional and defaults to null, and each is stored as given with
            // no check, so new JsonActeFichierPlat() gives an all-null instance. Eighteen decimal?
            // counts come in a row, then nine bool? flags. A positional call that skips or swaps
            // one of them shifts values into the wrong class without a compile error, so pass them
            // by name.
            this.ActeId = acteId;
            // Any decimal is accepted. The codes listed in the docs, 4000 and 4012, are not
            // enforced here.
            this.NatureId = natureId;
            this.SousNatureId = sousNatureId;
            this.NatureSousNatureLibelle = natureSousNatureLibelle;
            // The defaults named in the docs (O_NOTAIRE, the office's own name, town and
            // department) are not applied here. A null argument leaves the property null, and it
            // is then left out of the JSON.
            this.Confrere = confrere;
            this.ConfrereNom = confrereNom;
            this.ConfrereVille = confrereVille;
            // The department is documented as required, but null is accepted and stored like any
            // other value.
            this.ConfrereDepartement = confrereDepartement;
            // The dates are plain strings passed through unchanged. Keeping the AAAAMMJJ layout of
            // eight digits, year first, is up to the caller.
            this.DatePrevisionnelle = datePrevisionnelle;
            this.Capital = capital;
            this.ValeurMobilier = valeurMobilier;
            // HasMobilier is stored independently of ValeurMobilier. The class does not tie the
            // flag to the amount being present or non-zero.
            this.HasMobilier = hasMobilier;
            this.SignatureDate = signatureDate;
            // The counts are decimal? and accept any value, including fractions or negatives. Null
            // means absent and is omitted from the JSON, whereas 0 is sent as 0.
            this.NombreIntervenantClasse1 = nombreIntervenantClasse1;
            this.NombreIntervenantClasse2 = nombreIntervenantClasse2;
            this.NombreIntervenantClasse3 = nombreIntervenantClasse3;
            this.NombreIntervenantClasse4 = nombreIntervenantClasse4;
            this.NombreIntervenantClasse5 = nombreIntervenantClasse5;
            this.NombreIntervenantClasse6 = nombreIntervenantClasse6;
            this.NombreIntervenantClasse7 = nombreIntervenantClasse7;
            this.NombreIntervenantClasse8 = nombreIntervenantClasse8;
            this.NombreIntervenantClasse9 = nombreIntervenantClasse9;
            // The property counts follow the same rules as the participant counts above: null is
            // omitted and 0 is sent.
            this.NombreImmeubleClasse1 = nombreImmeubleClasse1;
            this.NombreImmeubleClasse2 = nombreImmeubleClasse2;
            this.NombreImmeubleClasse3 = nombreImmeubleClasse3;
            this.NombreImmeubleClasse4 = nombreImmeubleClasse4;
            this.NombreImmeubleClasse5 = nombreImmeubleClasse5;
            this.NombreImmeubleClasse6 = nombreImmeubleClasse6;
            this.NombreImmeubleClasse7 = nombreImmeubleClasse7;
            this.NombreImmeubleClasse8 = nombreImmeubleClasse8;
            this.NombreImmeubleClasse9 = nombreImmeubleClasse9;
            // The flags are three-valued on the wire. Null is left out of the JSON and false is
            // written as false, so "not given" and "no" stay distinct.
            this.IntervenantPacseEnsembleSeulementClasse1 = intervenantPacseEnsembleSeulementClasse1;
            this.IntervenantPacseEnsembleSeulementClasse2 = intervenantPacseEnsembleSeulementClasse2;
            this.IntervenantPacseEnsembleSeulementClasse3 = intervenantPacseEnsembleSeulementClasse3;
            this.IntervenantPacseEnsembleSeulementClasse4 = intervenantPacseEnsembleSeulementClasse4;
            this.IntervenantPacseEnsembleSeulementClasse5 = intervenantPacseEnsembleSeulementClasse5;
            this.IntervenantPacseEnsembleSeulementClasse6 = intervenantPacseEnsembleSeulementClasse6;
            this.IntervenantPacseEnsembleSeulementClasse7 = intervenantPacseEnsembleSeulementClasse7;
            this.IntervenantPacseEnsembleSeulementClasse8 = intervenantPacseEnsembleSeulementClasse8;
            // Per its documentation the class 9 flag is not used, yet it is stored, serialized,
            // compared and hashed like the other eight. A value here makes two otherwise identical
            // instances unequal.
            this.IntervenantPacseEnsembleSeulementClasse9 = intervenantPacseEnsembleSeulementClasse9;
            // Documented as the integer part of the DEMAT identifier but typed decimal?, so a
            // fractional value is stored and sent unchanged.
            this.SousDossierNumero = sousDossierNumero;
            // Annee is a string, so padding or leading zeros are kept as given, and it is compared
            // as text in Equals.
            this.Annee = annee;
            this.ReferenceActe = referenceActe;
            // Like DatePrevisionnelle, this is stored as given with no format check.
            this.DateDuJour = dateDuJour;
            // The amounts in words are stored independently of ValeurMobilier and Capital. Nothing
            // in this class derives one from the other or checks them against each other, so
            // changing Capital leaves CapitalLettre as it was.
            this.MobilierLettre = mobilierLettre;
            this.CapitalLettre = capitalLettre;
            this.NatureAssocieeId = natureAssocieeId;
            this.NotaireSignataireInitiales = notaireSignataireInitiales;
            this.NotaireSignataireCodePolitesse = notaireSignataireCodePolitesse;
            // The JSON key comes from the DataMember Name, "notaireSignatairNom", not from the
            // property name. Renaming the property leaves the wire format unchanged, while
            // changing the Name string changes what the back-office service receives. The same
            // holds for every property.
            this.NotaireSignatairNom = notaireSignatairNom;
            this.NotaireSecondOuRedacteurAdresse = notaireSecondOuRedacteurAdresse;
            // This is the last of 52 assignments, one per parameter, each to the property of the
            // same name. The same list of 52 properties is repeated in ToString, Equals and
            // GetHashCode, and all four need the same change when a property is added.
            this.EtudeConfrereNom = etudeConfrereNom;
        }
        
        /// <summary>
        /// id externe : identifiant de l&#39;acte dans le crm
        /// </summary>
        /// <value>id externe : identifiant de l&#39;acte dans le crm</value>
        [DataMember(Name="acteId", EmitDefaultValue=false)]
        public decimal? ActeId { get; set; }

        /// <summary>
        /// le code du type deNature : * 4000 : Acte * 4012 : Attestation uniquement
        /// </summary>
        /// <value>le code du type deNature : * 4000 : Acte * 4012 : Attestation uniquement</value>
        [DataMember(Name="natureId", EmitDefaultValue=false)]
        public decimal? NatureId { get; set; }

        /// <summary>
        /// le code du type de SousNature
        /// </summary>
        /// <value>le code du type de SousNature</value>
        [DataMember(Name="sousNatureId", EmitDefaultValue=false)]
        public decimal? SousNatureId { get; set; }

        /// <summary>
        /// libelle de la nature de l&#39;acte dupliqué
        /// </summary>
        /// <value>libelle de la nature de l&#39;acte dupliqué</value>
        [DataMember(Name="natureSousNatureLibelle", EmitDefaultValue=false)]
        public string NatureSousNatureLibelle { get; set; }

        /// <summary>
        /// Le type d&#39;office de l&#39;étude confrère, Notaire par défaut (O_NOTAIRE), parmi les valeurs suivantes : * O_NOTAIRE * O_NOTAIRE_EXTERIEUR * O_NOTAIRE_CNUE * O_NOTAIRE_CENTRALE * O_NOTAIRE_SERVICE_RU * O_NOTAIRE_DELEGUE_PUBLIC * O_NOTAIRE_JUDICIAIRE_EXPERTISE * O_NOTAIRE_ASSOCIE_ETRANGER * O_NOTAIRE_HORS_RESEAU * O_GERANT_GREFFIER * O_HUISSIER
        /// </summary>
        /// <value>Le type d&#39;office de l&#39;étude confrère, Notaire par défaut (O_NOTAIRE), parmi les valeurs suivantes : * O_NOTAIRE * O_NOTAIRE_EXTERIEUR * O_NOTAIRE_CNUE * O_NOTAIRE_CENTRALE * O_NOTAIRE_SERVICE_RU * O_NOTAIRE_DELEGUE_PUBLIC * O_NOTAIRE_JUDICIAIRE_EXPERTISE * O_NOTAIRE_ASSOCIE_ETRANGER * O_NOTAIRE_HORS_RESEAU * O_GERANT_GREFFIER * O_HUISSIER</value>
        [DataMember(Name="confrere", EmitDefaultValue=false)]
        public JsonConfrere Confrere { get; set; }

        /// <summary>
        /// Nom de l&#39;étude du confrère, ou de l&#39;Office Notarial par défaut
        /// </summary>
        /// <value>Nom de l&#39;étude du confrère, ou de l&#39;Office Notarial par défaut</value>
        [DataMember(Name="confrereNom", EmitDefaultValue=false)]
        public string ConfrereNom { get; set; }

        /// <summary>
        /// Ville de l&#39;étude ou du bureau, de l&#39;Office Notarial par défaut
        /// </summary>
        /// <value>Ville de l&#39;étude ou du bureau, de l&#39;Office Notarial par défaut</value>
        [DataMember(Name="confrereVille", EmitDefaultValue=false)]
        public string ConfrereVille { get; set; }

        /// <summary>
        /// Code Département (obligatoire) de l&#39;étude ou du bureau de l&#39;Office Notarial par défaut
        /// </summary>
        /// <value>Code Département (obligatoire) de l&#39;étude ou du bureau de l&#39;Office Notarial par défaut</value>
        [DataMember(Name="confrereDepartement", EmitDefaultValue=false)]
        public string ConfrereDepartement { get; set; }

        /// <summary>
        /// La date de signature prévisionnelle au format AAAAMMJJ
        /// </summary>
        /// <value>La date de signature prévisionnelle au format AAAAMMJJ</value>
        [DataMember(Name="datePrevisionnelle", EmitDefaultValue=false)]
        public string DatePrevisionnelle { get; set; }

        /// <summary>
        /// montant du capital inclus dans l&#39;acte
        /// </summary>
        /// <value>montant du capital inclus dans l&#39;acte</value>
        [DataMember(Name="capital", EmitDefaultValue=false)]
        public decimal? Capital { get; set; }

        /// <summary>
        /// Montant des valeurs mobilière inclus dans l&#39;acte
        /// </summary>
        /// <value>Montant des valeurs mobilière inclus dans l&#39;acte</value>
        [DataMember(Name="valeurMobilier", EmitDefaultValue=false)]
        public decimal? ValeurMobilier { get; set; }

        /// <summary>
        /// Indique s&#39;il y a des valeurs mobilières ou non dans l&#39;acte
        /// </summary>
        /// <value>Indique s&#39;il y a des valeurs mobilières ou non dans l&#39;acte</value>
        [DataMember(Name="hasMobilier", EmitDefaultValue=false)]
        public bool? HasMobilier { get; set; }

        /// <summary>
        /// Date de signature à joindre au FPL
        /// </summary>
        /// <value>Date de signature à joindre au FPL</value>
        [DataMember(Name="signatureDate", EmitDefaultValue=false)]
        public string SignatureDate { get; set; }

        /// <summary>
        /// Gets or Sets NombreIntervenantClasse1
        /// </summary>
        [DataMember(Name="nombreIntervenantClasse1", EmitDefaultValue=false)]
        public decimal? NombreIntervenantClasse1 { get; set; }

        /// <summary>
        /// Gets or Sets NombreIntervenantClasse2
        /// </summary>
        [DataMember(Name="nombreIntervenantClasse2", EmitDefaultValue=false)]
        public decimal? NombreIntervenantClasse2 { get; set; }

        /// <summary>
        /// Gets or Sets NombreIntervenantClasse3
        /// </summary>
        [DataMember(Name="nombreIntervenantClasse3", EmitDefaultValue=false)]
        public decimal? NombreIntervenantClasse3 { get; set; }

        /// <summary>
        /// Gets or Sets NombreIntervenantClasse4
        /// </summary>
        [DataMember(Name="nombreIntervenantClasse4", EmitDefaultValue=false)]
        public decimal? NombreIntervenantClasse4 { get; set; }

        /// <summary>
        /// Gets or Sets NombreIntervenantClasse5
        /// </summary>
        [DataMember(Name="nombreIntervenantClasse5", EmitDefaultValue=false)]
        public decimal? NombreIntervenantClasse5 { get; set; }

        /// <summary>
        /// Gets or Sets NombreIntervenantClasse6
        /// </summary>
        [DataMember(Name="nombreIntervenantClasse6", EmitDefaultValue=false)]
        public decimal? NombreIntervenantClasse6 { get; set; }

        /// <summary>
        /// Gets or Sets NombreIntervenantClasse7
        /// </summary>
        [DataMember(Name="nombreIntervenantClasse7", EmitDefaultValue=false)]
        public decimal? NombreIntervenantClasse7 { get; set; }

        /// <summary>
        /// Gets or Sets NombreIntervenantClasse8
        /// </summary>
        [DataMember(Name="nombreIntervenantClasse8", EmitDefaultValue=false)]
        public decimal? NombreIntervenantClasse8 { get; set; }

        /// <summary>
        /// Gets or Sets NombreIntervenantClasse9
        /// </summary>
        [DataMember(Name="nombreIntervenantClasse9", EmitDefaultValue=false)]
        public decimal? NombreIntervenantClasse9 { get; set; }

        /// <summary>
        /// Gets or Sets NombreImmeubleClasse1
        /// </summary>
        [DataMember(Name="nombreImmeubleClasse1", EmitDefaultValue=false)]
        public decimal? NombreImmeubleClasse1 { get; set; }

        /// <summary>
        /// Gets or Sets NombreImmeubleClasse2
        /// </summary>
        [DataMember(Name="nombreImmeubleClasse2", EmitDefaultValue=false)]
        public decimal? NombreImmeubleClasse2 { get; set; }

        /// <summary>
        /// Gets or Sets NombreImmeubleClasse3
        /// </summary>
        [DataMember(Name="nombreImmeubleClasse3", EmitDefaultValue=false)]
        public decimal? NombreImmeubleClasse3 { get; set; }

        /// <summary>
        /// Gets or Sets NombreImmeubleClasse4
        /// </summary>
        [DataMember(Name="nombreImmeubleClasse4", EmitDefaultValue=false)]
        public decimal? NombreImmeubleClasse4 { get; set; }

        /// <summary>
        /// Gets or Sets NombreImmeubleClasse5
        /// </summary>
        [DataMember(Name="nombreImmeubleClasse5", EmitDefaultValue=false)]
        public decimal? NombreImmeubleClasse5 { get; set; }

        /// <summary>
        /// Gets or Sets NombreImmeubleClasse6
        /// </summary>
        [DataMember(Name="nombreImmeubleClasse6", EmitDefaultValue=false)]
        public decimal? NombreImmeubleClasse6 { get; set; }

        /// <summary>
        /// Gets or Sets NombreImmeubleClasse7
        /// </summary>
        [DataMember(Name="nombreImmeubleClasse7", EmitDefaultValue=false)]
        public decimal? NombreImmeubleClasse7 { get; set; }

        /// <summary>
        /// Gets or Sets NombreImmeubleClasse8
        /// </summary>
        [DataMember(Name="nombreImmeubleClasse8", EmitDefaultValue=false)]
        public decimal? NombreImmeubleClasse8 { get; set; }

        /// <summary>
        /// Gets or Sets NombreImmeubleClasse9
        /// </summary>
        [DataMember(Name="nombreImmeubleClasse9", EmitDefaultValue=false)]
        public decimal? NombreImmeubleClasse9 { get; set; }

        /// <summary>
        /// Pour les classes 1 à 5, indique si les intervenants sont pacsés ENSEMBLE uniquement
        /// </summary>
        /// <value>Pour les classes 1 à 5, indique si les intervenants sont pacsés ENSEMBLE uniquement</value>
        [DataMember(Name="intervenantPacseEnsembleSeulementClasse1", EmitDefaultValue=false)]
        public bool? IntervenantPacseEnsembleSeulementClasse1 { get; set; }

        /// <summary>
        /// Gets or Sets IntervenantPacseEnsembleSeulementClasse2
        /// </summary>
        [DataMember(Name="intervenantPacseEnsembleSeulementClasse2", EmitDefaultValue=false)]
        public bool? IntervenantPacseEnsembleSeulementClasse2 { get; set; }

        /// <summary>
        /// Gets or Sets IntervenantPacseEnsembleSeulementClasse3
        /// </summary>
        [DataMember(Name="intervenantPacseEnsembleSeulementClasse3", EmitDefaultValue=false)]
        public bool? IntervenantPacseEnsembleSeulementClasse3 { get; set; }

        /// <summary>
        /// Gets or Sets IntervenantPacseEnsembleSeulementClasse4
        /// </summary>
        [DataMember(Name="intervenantPacseEnsembleSeulementClasse4", EmitDefaultValue=false)]
        public bool? IntervenantPacseEnsembleSeulementClasse4 { get; set; }

        /// <summary>
        /// Gets or Sets IntervenantPacseEnsembleSeulementClasse5
        /// </summary>
        [DataMember(Name="intervenantPacseEnsembleSeulementClasse5", EmitDefaultValue=false)]
        public bool? IntervenantPacseEnsembleSeulementClasse5 { get; set; }

        /// <summary>
        /// Pour les classes 6, 7 et 8, indique si le vendeur est pacsé ENSEMBLE uniquement
        /// </summary>
        /// <value>Pour les classes 6, 7 et 8, indique si le vendeur est pacsé ENSEMBLE uniquement</value>
        [DataMember(Name="intervenantPacseEnsembleSeulementClasse6", EmitDefaultValue=false)]
        public bool? IntervenantPacseEnsembleSeulementClasse6 { get; set; }

        /// <summary>
        /// Gets or Sets IntervenantPacseEnsembleSeulementClasse7
        /// </summary>
        [DataMember(Name="intervenantPacseEnsembleSeulementClasse7", EmitDefaultValue=false)]
        public bool? IntervenantPacseEnsembleSeulementClasse7 { get; set; }

        /// <summary>
        /// Gets or Sets IntervenantPacseEnsembleSeulementClasse8
        /// </summary>
        [DataMember(Name="intervenantPacseEnsembleSeulementClasse8", EmitDefaultValue=false)]
        public bool? IntervenantPacseEnsembleSeulementClasse8 { get; set; }

        /// <summary>
        /// Pour la classe 9, non utilisé
        /// </summary>
        /// <value>Pour la classe 9, non utilisé</value>
        [DataMember(Name="intervenantPacseEnsembleSeulementClasse9", EmitDefaultValue=false)]
        public bool? IntervenantPacseEnsembleSeulementClasse9 { get; set; }

        /// <summary>
        /// Partie entière de l&#39;identifiant DEMAT (DemetId) qui correspondra à l&#39;onglet de l&#39;indexation des affaires dans DEMAT
        /// </summary>
        /// <value>Partie entière de l&#39;identifiant DEMAT (DemetId) qui correspondra à l&#39;onglet de l&#39;indexation des affaires dans DEMAT</value>
        [DataMember(Name="sousDossierNumero", EmitDefaultValue=false)]
        public decimal? SousDossierNumero { get; set; }

        /// <summary>
        /// Année de création entrée dans l&#39;indexation simple (dans Demat INDEX1)
        /// </summary>
        /// <value>Année de création entrée dans l&#39;indexation simple (dans Demat INDEX1)</value>
        [DataMember(Name="annee", EmitDefaultValue=false)]
        public string Annee { get; set; }

        /// <summary>
        /// Référence complète de l&#39;acte
        /// </summary>
        /// <value>Référence complète de l&#39;acte</value>
        [DataMember(Name="referenceActe", EmitDefaultValue=false)]
        public string ReferenceActe { get; set; }

        /// <summary>
        /// La date de constitution prise lors de la création de l&#39;acte au format AAAAMMJJ
        /// </summary>
        /// <value>La date de constitution prise lors de la création de l&#39;acte au format AAAAMMJJ</value>
        [DataMember(Name="dateDuJour", EmitDefaultValue=false)]
        public string DateDuJour { get; set; }

        /// <summary>
        /// Montant en toute lettre des valeurs mobilière inclus dans l&#39;acte
        /// </summary>
        /// <value>Montant en toute lettre des valeurs mobilière inclus dans l&#39;acte</value>
        [DataMember(Name="mobilierLettre", EmitDefaultValue=false)]
        public string MobilierLettre { get; set; }

        /// <summary>
        /// Montant en toute lettre du capital inclus dans l&#39;acte
        /// </summary>
        /// <value>Montant en toute lettre du capital inclus dans l&#39;acte</value>
        [DataMember(Name="capitalLettre", EmitDefaultValue=false)]
        public string CapitalLettre { get; set; }

        /// <summary>
        /// Gets or Sets NatureAssocieeId
        /// </summary>
        [DataMember(Name="natureAssocieeId", EmitDefaultValue=false)]
        public decimal? NatureAssocieeId { get; set; }

        /// <summary>
        /// Initiales du notaire empécheur rédacteur de l&#39;acte
        /// </summary>
        /// <value>Initiales du notaire empécheur rédacteur de l&#39;acte</value>
        [DataMember(Name="notaireSignataireInitiales", EmitDefaultValue=false)]
        public string NotaireSignataireInitiales { get; set; }

        /// <summary>
        /// le code du titre du Notaire
        /// </summary>
        /// <value>le code du titre du Notaire</value>
        [DataMember(Name="notaireSignataireCodePolitesse", EmitDefaultValue=false)]
        public JsonTitre NotaireSignataireCodePolitesse { get; set; }

        /// <summary>
        /// le nom du notaire signataire de l&#39;acte
        /// </summary>
        /// <value>le nom du notaire signataire de l&#39;acte</value>
        [DataMember(Name="notaireSignatairNom", EmitDefaultValue=false)]
        public string NotaireSignatairNom { get; set; }

        /// <summary>
        /// Gets or Sets NotaireSecondOuRedacteurAdresse
        /// </summary>
        [DataMember(Name="notaireSecondOuRedacteurAdresse", EmitDefaultValue=false)]
        public JsonAdresseFichierPlat NotaireSecondOuRedacteurAdresse { get; set; }

        /// <summary>
        /// nom de l&#39;étude rédactrice de l&#39;acte
        /// </summary>
        /// <value>nom de l&#39;étude rédactrice de l&#39;acte</value>
        [DataMember(Name="etudeConfrereNom", EmitDefaultValue=false)]
        public string EtudeConfrereNom { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // This text is for logs and debugging. It is not JSON and is not meant to be parsed;
            // ToJson gives the wire form. Line breaks are "\n" on every platform. A null property
            // prints as an empty value, e.g. "  Capital: " followed by the break, because
            // StringBuilder.Append writes nothing for a null object.
            var sb = new StringBuilder();
            sb.Append("class JsonActeFichierPlat {\n");
            sb.Append("  ActeId: ").Append(ActeId).Append("\n");
            sb.Append("  NatureId: ").Append(NatureId).Append("\n");
            sb.Append("  SousNatureId: ").Append(SousNatureId).Append("\n");
            sb.Append("  NatureSousNatureLibelle: ").Append(NatureSousNatureLibelle).Append("\n");
            // The three nested members are printed through their own ToString, so their layout
            // inside this text depends on those types.
            sb.Append("  Confrere: ").Append(Confrere).Append("\n");
            sb.Append("  ConfrereNom: ").Append(ConfrereNom).Append("\n");
            sb.Append("  ConfrereVille: ").Append(ConfrereVille).Append("\n");
            sb.Append("  ConfrereDepartement: ").Append(ConfrereDepartement).Append("\n");
            sb.Append("  DatePrevisionnelle: ").Append(DatePrevisionnelle).Append("\n");
            // Decimals are appended through object.ToString, which uses the current culture. A
            // Capital of 1234.5 prints as "1234,5" under a French culture and "1234.5" under the
            // invariant one. The flags print as "True" or "False".
            sb.Append("  Capital: ").Append(Capital).Append("\n");
            sb.Append("  ValeurMobilier: ").Append(ValeurMobilier).Append("\n");
            sb.Append("  HasMobilier: ").Append(HasMobilier).Append("\n");
            sb.Append("  SignatureDate: ").Append(SignatureDate).Append("\n");
            sb.Append("  NombreIntervenantClasse1: ").Append(NombreIntervenantClasse1).Append("\n");
            sb.Append("  NombreIntervenantClasse2: ").Append(NombreIntervenantClasse2).Append("\n");
            sb.Append("  NombreIntervenantClasse3: ").Append(NombreIntervenantClasse3).Append("\n");
            sb.Append("  NombreIntervenantClasse4: ").Append(NombreIntervenantClasse4).Append("\n");
            sb.Append("  NombreIntervenantClasse5: ").Append(NombreIntervenantClasse5).Append("\n");
            sb.Append("  NombreIntervenantClasse6: ").Append(NombreIntervenantClasse6).Append("\n");
            sb.Append("  NombreIntervenantClasse7: ").Append(NombreIntervenantClasse7).Append("\n");
            sb.Append("  NombreIntervenantClasse8: ").Append(NombreIntervenantClasse8).Append("\n");
            sb.Append("  NombreIntervenantClasse9: ").Append(NombreIntervenantClasse9).Append("\n");
            sb.Append("  NombreImmeubleClasse1: ").Append(NombreImmeubleClasse1).Append("\n");
            sb.Append("  NombreImmeubleClasse2: ").Append(NombreImmeubleClasse2).Append("\n");
            sb.Append("  NombreImmeubleClasse3: ").Append(NombreImmeubleClasse3).Append("\n");
            sb.Append("  NombreImmeubleClasse4: ").Append(NombreImmeubleClasse4).Append("\n");
            sb.Append("  NombreImmeubleClasse5: ").Append(NombreImmeubleClasse5).Append("\n");
            sb.Append("  NombreImmeubleClasse6: ").Append(NombreImmeubleClasse6).Append("\n");
            sb.Append("  NombreImmeubleClasse7: ").Append(NombreImmeubleClasse7).Append("\n");
            sb.Append("  NombreImmeubleClasse8: ").Append(NombreImmeubleClasse8).Append("\n");
            sb.Append("  NombreImmeubleClasse9: ").Append(NombreImmeubleClasse9).Append("\n");
            sb.Append("  IntervenantPacseEnsembleSeulementClasse1: ").Append(IntervenantPacseEnsembleSeulementClasse1).Append("\n");
            sb.Append("  IntervenantPacseEnsembleSeulementClasse2: ").Append(IntervenantPacseEnsembleSeulementClasse2).Append("\n");
            sb.Append("  IntervenantPacseEnsembleSeulementClasse3: ").Append(IntervenantPacseEnsembleSeulementClasse3).Append("\n");
            sb.Append("  IntervenantPacseEnsembleSeulementClasse4: ").Append(IntervenantPacseEnsembleSeulementClasse4).Append("\n");
            sb.Append("  IntervenantPacseEnsembleSeulementClasse5: ").Append(IntervenantPacseEnsembleSeulementClasse5).Append("\n");
            sb.Append("  IntervenantPacseEnsembleSeulementClasse6: ").Append(IntervenantPacseEnsembleSeulementClasse6).Append("\n");
            sb.Append("  IntervenantPacseEnsembleSeulementClasse7: ").Append(IntervenantPacseEnsembleSeulementClasse7).Append("\n");
            sb.Append("  IntervenantPacseEnsembleSeulementClasse8: ").Append(IntervenantPacseEnsembleSeulementClasse8).Append("\n");
            sb.Append("  IntervenantPacseEnsembleSeulementClasse9: ").Append(IntervenantPacseEnsembleSeulementClasse9).Append("\n");
            sb.Append("  SousDossierNumero: ").Append(SousDossierNumero).Append("\n");
            sb.Append("  Annee: ").Append(Annee).Append("\n");
            sb.Append("  ReferenceActe: ").Append(ReferenceActe).Append("\n");
            sb.Append("  DateDuJour: ").Append(DateDuJour).Append("\n");
            sb.Append("  MobilierLettre: ").Append(MobilierLettre).Append("\n");
            sb.Append("  CapitalLettre: ").Append(CapitalLettre).Append("\n");
            sb.Append("  NatureAssocieeId: ").Append(NatureAssocieeId).Append("\n");
            sb.Append("  NotaireSignataireInitiales: ").Append(NotaireSignataireInitiales).Append("\n");
            sb.Append("  NotaireSignataireCodePolitesse: ").Append(NotaireSignataireCodePolitesse).Append("\n");
            sb.Append("  NotaireSignatairNom: ").Append(NotaireSignatairNom).Append("\n");
            sb.Append("  NotaireSecondOuRedacteurAdresse: ").Append(NotaireSecondOuRedacteurAdresse).Append("\n");
            sb.Append("  EtudeConfrereNom: ").Append(EtudeConfrereNom).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Because the class carries [DataContract], Newtonsoft.Json serializes only members
            // marked [DataMember] and uses their Name values as keys, so a new property without
            // the attribute is left out of the JSON. EmitDefaultValue=false drops a property whose
            // value is null. For the nullable numbers and flags the default is null, not 0 or
            // false, so a count of 0 and a flag set to false are still written. The output is
            // indented over several lines.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast turns null, and any object that is not a JsonActeFichierPlat, into null,
            // which the typed overload rejects. An instance of a derived class passes the cast and
            // is compared on these properties only.
            return this.Equals(input as JsonActeFichierPlat);
        }

        /// <summary>
        /// Returns true if JsonActeFichierPlat instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonActeFichierPlat to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonActeFichierPlat input)
        {
            // A null argument is never equal. There is no reference shortcut, so comparing an
            // instance with itself still walks every property before returning true.
            if (input == null)
                return false;

            // All 52 properties take part, joined by &&, so the first mismatch ends the
            // comparison. Each clause is true when both sides are null, or when the left side's
            // Equals accepts the right; a null on one side only fails. Strings compare ordinally
            // and case-sensitively, so "Paris" differs from "PARIS". Decimals compare by value, so
            // 2.0 and 2.00 match. Every setter is public, so equality and the hash change when a
            // property is set. An instance held as a dictionary key or in a HashSet must not be
            // modified while it is stored.
            return 
                (
                    this.ActeId == input.ActeId ||
                    (this.ActeId != null &&
                    this.ActeId.Equals(input.ActeId))
                ) && 
                (
                    this.NatureId == input.NatureId ||
                    (this.NatureId != null &&
                    this.NatureId.Equals(input.NatureId))
                ) && 
                (
                    this.SousNatureId == input.SousNatureId ||
                    (this.SousNatureId != null &&
                    this.SousNatureId.Equals(input.SousNatureId))
                ) && 
                (
                    this.NatureSousNatureLibelle == input.NatureSousNatureLibelle ||
                    (this.NatureSousNatureLibelle != null &&
                    this.NatureSousNatureLibelle.Equals(input.NatureSousNatureLibelle))
                ) && 
                (
                    this.Confrere == input.Confrere ||
                    (this.Confrere != null &&
                    this.Confrere.Equals(input.Confrere))
                ) && 
                (
                    this.ConfrereNom == input.ConfrereNom ||
                    (this.ConfrereNom != null &&
                    this.ConfrereNom.Equals(input.ConfrereNom))
                ) && 
                (
                    this.ConfrereVille == input.ConfrereVille ||
                    (this.ConfrereVille != null &&
                    this.ConfrereVille.Equals(input.ConfrereVille))
                ) && 
                (
                    this.ConfrereDepartement == input.ConfrereDepartement ||
                    (this.ConfrereDepartement != null &&
                    this.ConfrereDepartement.Equals(input.ConfrereDepartement))
                ) && 
                (
                    this.DatePrevisionnelle == input.DatePrevisionnelle ||
                    (this.DatePrevisionnelle != null &&
                    this.DatePrevisionnelle.Equals(input.DatePrevisionnelle))
                ) && 
                (
                    this.Capital == input.Capital ||
                    (this.Capital != null &&
                    this.Capital.Equals(input.Capital))
                ) && 
                (
                    this.ValeurMobilier == input.ValeurMobilier ||
                    (this.ValeurMobilier != null &&
                    this.ValeurMobilier.Equals(input.ValeurMobilier))
                ) && 
                (
                    this.HasMobilier == input.HasMobilier ||
                    (this.HasMobilier != null &&
                    this.HasMobilier.Equals(input.HasMobilier))
                ) && 
                (
                    this.SignatureDate == input.SignatureDate ||
                    (this.SignatureDate != null &&
                    this.SignatureDate.Equals(input.SignatureDate))
                ) && 
                (
                    this.NombreIntervenantClasse1 == input.NombreIntervenantClasse1 ||
                    (this.NombreIntervenantClasse1 != null &&
                    this.NombreIntervenantClasse1.Equals(input.NombreIntervenantClasse1))
                ) && 
                (
                    this.NombreIntervenantClasse2 == input.NombreIntervenantClasse2 ||
                    (this.NombreIntervenantClasse2 != null &&
                    this.NombreIntervenantClasse2.Equals(input.NombreIntervenantClasse2))
                ) && 
                (
                    this.NombreIntervenantClasse3 == input.NombreIntervenantClasse3 ||
                    (this.NombreIntervenantClasse3 != null &&
                    this.NombreIntervenantClasse3.Equals(input.NombreIntervenantClasse3))
                ) && 
                (
                    this.NombreIntervenantClasse4 == input.NombreIntervenantClasse4 ||
                    (this.NombreIntervenantClasse4 != null &&
                    this.NombreIntervenantClasse4.Equals(input.NombreIntervenantClasse4))
                ) && 
                (
                    this.NombreIntervenantClasse5 == input.NombreIntervenantClasse5 ||
                    (this.NombreIntervenantClasse5 != null &&
                    this.NombreIntervenantClasse5.Equals(input.NombreIntervenantClasse5))
                ) && 
                (
                    this.NombreIntervenantClasse6 == input.NombreIntervenantClasse6 ||
                    (this.NombreIntervenantClasse6 != null &&
                    this.NombreIntervenantClasse6.Equals(input.NombreIntervenantClasse6))
                ) && 
                (
                    this.NombreIntervenantClasse7 == input.NombreIntervenantClasse7 ||
                    (this.NombreIntervenantClasse7 != null &&
                    this.NombreIntervenantClasse7.Equals(input.NombreIntervenantClasse7))
                ) && 
                (
                    this.NombreIntervenantClasse8 == input.NombreIntervenantClasse8 ||
                    (this.NombreIntervenantClasse8 != null &&
                    this.NombreIntervenantClasse8.Equals(input.NombreIntervenantClasse8))
                ) && 
                (
                    this.NombreIntervenantClasse9 == input.NombreIntervenantClasse9 ||
                    (this.NombreIntervenantClasse9 != null &&
                    this.NombreIntervenantClasse9.Equals(input.NombreIntervenantClasse9))
                ) && 
                (
                    this.NombreImmeubleClasse1 == input.NombreImmeubleClasse1 ||
                    (this.NombreImmeubleClasse1 != null &&
                    this.NombreImmeubleClasse1.Equals(input.NombreImmeubleClasse1))
                ) && 
                (
                    this.NombreImmeubleClasse2 == input.NombreImmeubleClasse2 ||
                    (this.NombreImmeubleClasse2 != null &&
                    this.NombreImmeubleClasse2.Equals(input.NombreImmeubleClasse2))
                ) && 
                (
                    this.NombreImmeubleClasse3 == input.NombreImmeubleClasse3 ||
                    (this.NombreImmeubleClasse3 != null &&
                    this.NombreImmeubleClasse3.Equals(input.NombreImmeubleClasse3))
                ) && 
                (
                    this.NombreImmeubleClasse4 == input.NombreImmeubleClasse4 ||
                    (this.NombreImmeubleClasse4 != null &&
                    this.NombreImmeubleClasse4.Equals(input.NombreImmeubleClasse4))
                ) && 
                (
                    this.NombreImmeubleClasse5 == input.NombreImmeubleClasse5 ||
                    (this.NombreImmeubleClasse5 != null &&
                    this.NombreImmeubleClasse5.Equals(input.NombreImmeubleClasse5))
                ) && 
                (
                    this.NombreImmeubleClasse6 == input.NombreImmeubleClasse6 ||
                    (this.NombreImmeubleClasse6 != null &&
                    this.NombreImmeubleClasse6.Equals(input.NombreImmeubleClasse6))
                ) && 
                (
                    this.NombreImmeubleClasse7 == input.NombreImmeubleClasse7 ||
                    (this.NombreImmeubleClasse7 != null &&
                    this.NombreImmeubleClasse7.Equals(input.NombreImmeubleClasse7))
                ) && 
                (
                    this.NombreImmeubleClasse8 == input.NombreImmeubleClasse8 ||
                    (this.NombreImmeubleClasse8 != null &&
                    this.NombreImmeubleClasse8.Equals(input.NombreImmeubleClasse8))
                ) && 
                (
                    this.NombreImmeubleClasse9 == input.NombreImmeubleClasse9 ||
                    (this.NombreImmeubleClasse9 != null &&
                    this.NombreImmeubleClasse9.Equals(input.NombreImmeubleClasse9))
                ) && 
                (
                    this.IntervenantPacseEnsembleSeulementClasse1 == input.IntervenantPacseEnsembleSeulementClasse1 ||
                    (this.IntervenantPacseEnsembleSeulementClasse1 != null &&
                    this.IntervenantPacseEnsembleSeulementClasse1.Equals(input.IntervenantPacseEnsembleSeulementClasse1))
                ) && 
                (
                    this.IntervenantPacseEnsembleSeulementClasse2 == input.IntervenantPacseEnsembleSeulementClasse2 ||
                    (this.IntervenantPacseEnsembleSeulementClasse2 != null &&
                    this.IntervenantPacseEnsembleSeulementClasse2.Equals(input.IntervenantPacseEnsembleSeulementClasse2))
                ) && 
                (
                    this.IntervenantPacseEnsembleSeulementClasse3 == input.IntervenantPacseEnsembleSeulementClasse3 ||
                    (this.IntervenantPacseEnsembleSeulementClasse3 != null &&
                    this.IntervenantPacseEnsembleSeulementClasse3.Equals(input.IntervenantPacseEnsembleSeulementClasse3))
                ) && 
                (
                    this.IntervenantPacseEnsembleSeulementClasse4 == input.IntervenantPacseEnsembleSeulementClasse4 ||
                    (this.IntervenantPacseEnsembleSeulementClasse4 != null &&
                    this.IntervenantPacseEnsembleSeulementClasse4.Equals(input.IntervenantPacseEnsembleSeulementClasse4))
                ) && 
                (
                    this.IntervenantPacseEnsembleSeulementClasse5 == input.IntervenantPacseEnsembleSeulementClasse5 ||
                    (this.IntervenantPacseEnsembleSeulementClasse5 != null &&
                    this.IntervenantPacseEnsembleSeulementClasse5.Equals(input.IntervenantPacseEnsembleSeulementClasse5))
                ) && 
                (
                    this.IntervenantPacseEnsembleSeulementClasse6 == input.IntervenantPacseEnsembleSeulementClasse6 ||
                    (this.IntervenantPacseEnsembleSeulementClasse6 != null &&
                    this.IntervenantPacseEnsembleSeulementClasse6.Equals(input.IntervenantPacseEnsembleSeulementClasse6))
                ) && 
                (
                    this.IntervenantPacseEnsembleSeulementClasse7 == input.IntervenantPacseEnsembleSeulementClasse7 ||
                    (this.IntervenantPacseEnsembleSeulementClasse7 != null &&
                    this.IntervenantPacseEnsembleSeulementClasse7.Equals(input.IntervenantPacseEnsembleSeulementClasse7))
                ) && 
                (
                    this.IntervenantPacseEnsembleSeulementClasse8 == input.IntervenantPacseEnsembleSeulementClasse8 ||
                    (this.IntervenantPacseEnsembleSeulementClasse8 != null &&
                    this.IntervenantPacseEnsembleSeulementClasse8.Equals(input.IntervenantPacseEnsembleSeulementClasse8))
                ) && 
                (
                    this.IntervenantPacseEnsembleSeulementClasse9 == input.IntervenantPacseEnsembleSeulementClasse9 ||
                    (this.IntervenantPacseEnsembleSeulementClasse9 != null &&
                    this.IntervenantPacseEnsembleSeulementClasse9.Equals(input.IntervenantPacseEnsembleSeulementClasse9))
                ) && 
                (
                    this.SousDossierNumero == input.SousDossierNumero ||
                    (this.SousDossierNumero != null &&
                    this.SousDossierNumero.Equals(input.SousDossierNumero))
                ) && 
                (
                    this.Annee == input.Annee ||
                    (this.Annee != null &&
                    this.Annee.Equals(input.Annee))
                ) && 
                (
                    this.ReferenceActe == input.ReferenceActe ||
                    (this.ReferenceActe != null &&
                    this.ReferenceActe.Equals(input.ReferenceActe))
                ) && 
                (
                    this.DateDuJour == input.DateDuJour ||
                    (this.DateDuJour != null &&
                    this.DateDuJour.Equals(input.DateDuJour))
                ) && 
                (
                    this.MobilierLettre == input.MobilierLettre ||
                    (this.MobilierLettre != null &&
                    this.MobilierLettre.Equals(input.MobilierLettre))
                ) && 
                (
                    this.CapitalLettre == input.CapitalLettre ||
                    (this.CapitalLettre != null &&
                    this.CapitalLettre.Equals(input.CapitalLettre))
                ) && 
                (
                    this.NatureAssocieeId == input.NatureAssocieeId ||
                    (this.NatureAssocieeId != null &&
                    this.NatureAssocieeId.Equals(input.NatureAssocieeId))
                ) && 
                (
                    this.NotaireSignataireInitiales == input.NotaireSignataireInitiales ||
                    (this.NotaireSignataireInitiales != null &&
                    this.NotaireSignataireInitiales.Equals(input.NotaireSignataireInitiales))
                ) && 
                (
                    this.NotaireSignataireCodePolitesse == input.NotaireSignataireCodePolitesse ||
                    (this.NotaireSignataireCodePolitesse != null &&
                    this.NotaireSignataireCodePolitesse.Equals(input.NotaireSignataireCodePolitesse))
                ) && 
                (
                    this.NotaireSignatairNom == input.NotaireSignatairNom ||
                    (this.NotaireSignatairNom != null &&
                    this.NotaireSignatairNom.Equals(input.NotaireSignatairNom))
                ) && 
                (
                    this.NotaireSecondOuRedacteurAdresse == input.NotaireSecondOuRedacteurAdresse ||
                    (this.NotaireSecondOuRedacteurAdresse != null &&
                    this.NotaireSecondOuRedacteurAdresse.Equals(input.NotaireSecondOuRedacteurAdresse))
                ) && 
                (
                    this.EtudeConfrereNom == input.EtudeConfrereNom ||
                    (this.EtudeConfrereNom != null &&
                    this.EtudeConfrereNom.Equals(input.EtudeConfrereNom))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The running value is multiplied by 59 once per non-null property. Ignoring the field
            // hashes, 41 * 59 = 2419 and 2419 * 59 = 142721, and three more steps pass
            // int.MaxValue. unchecked makes the value wrap instead of throwing an
            // OverflowException in a build that turns on checked arithmetic.
            unchecked // Overflow is fine, just wrap
            {
                // 41 is the seed, so an instance with every property null hashes to 41. Null
                // properties are skipped rather than mixed in as a placeholder, so position alone
                // does not separate values. An instance with only ActeId = 5 and one with only
                // NatureId = 5 both hash to 41 * 59 + (5m).GetHashCode(). Equals still tells them
                // apart; they only share a bucket.
                int hashCode = 41;
                // Properties enter in the same order as in Equals, and only when non-null. Equal
                // instances have the same null pattern and equal values, so they hash alike. Any
                // property hashed here must also be compared in Equals, otherwise two equal
                // instances could hash differently.
                if (this.ActeId != null)
                    hashCode = hashCode * 59 + this.ActeId.GetHashCode();
                if (this.NatureId != null)
                    hashCode = hashCode * 59 + this.NatureId.GetHashCode();
                if (this.SousNatureId != null)
                    hashCode = hashCode * 59 + this.SousNatureId.GetHashCode();
                if (this.NatureSousNatureLibelle != null)
                    hashCode = hashCode * 59 + this.NatureSousNatureLibelle.GetHashCode();
                if (this.Confrere != null)
                    hashCode = hashCode * 59 + this.Confrere.GetHashCode();
                if (this.ConfrereNom != null)
                    hashCode = hashCode * 59 + this.ConfrereNom.GetHashCode();
                if (this.ConfrereVille != null)
                    hashCode = hashCode * 59 + this.ConfrereVille.GetHashCode();
                if (this.ConfrereDepartement != null)
                    hashCode = hashCode * 59 + this.ConfrereDepartement.GetHashCode();
                if (this.DatePrevisionnelle != null)
                    hashCode = hashCode * 59 + this.DatePrevisionnelle.GetHashCode();
                if (this.Capital != null)
                    hashCode = hashCode * 59 + this.Capital.GetHashCode();
                if (this.ValeurMobilier != null)
                    hashCode = hashCode * 59 + this.ValeurMobilier.GetHashCode();
                if (this.HasMobilier != null)
                    hashCode = hashCode * 59 + this.HasMobilier.GetHashCode();
                if (this.SignatureDate != null)
                    hashCode = hashCode * 59 + this.SignatureDate.GetHashCode();
                if (this.NombreIntervenantClasse1 != null)
                    hashCode = hashCode * 59 + this.NombreIntervenantClasse1.GetHashCode();
                if (this.NombreIntervenantClasse2 != null)
                    hashCode = hashCode * 59 + this.NombreIntervenantClasse2.GetHashCode();
                if (this.NombreIntervenantClasse3 != null)
                    hashCode = hashCode * 59 + this.NombreIntervenantClasse3.GetHashCode();
                if (this.NombreIntervenantClasse4 != null)
                    hashCode = hashCode * 59 + this.NombreIntervenantClasse4.GetHashCode();
                if (this.NombreIntervenantClasse5 != null)
                    hashCode = hashCode * 59 + this.NombreIntervenantClasse5.GetHashCode();
                if (this.NombreIntervenantClasse6 != null)
                    hashCode = hashCode * 59 + this.NombreIntervenantClasse6.GetHashCode();
                if (this.NombreIntervenantClasse7 != null)
                    hashCode = hashCode * 59 + this.NombreIntervenantClasse7.GetHashCode();
                if (this.NombreIntervenantClasse8 != null)
                    hashCode = hashCode * 59 + this.NombreIntervenantClasse8.GetHashCode();
                if (this.NombreIntervenantClasse9 != null)
                    hashCode = hashCode * 59 + this.NombreIntervenantClasse9.GetHashCode();
                if (this.NombreImmeubleClasse1 != null)
                    hashCode = hashCode * 59 + this.NombreImmeubleClasse1.GetHashCode();
                if (this.NombreImmeubleClasse2 != null)
                    hashCode = hashCode * 59 + this.NombreImmeubleClasse2.GetHashCode();
                if (this.NombreImmeubleClasse3 != null)
                    hashCode = hashCode * 59 + this.NombreImmeubleClasse3.GetHashCode();
                if (this.NombreImmeubleClasse4 != null)
                    hashCode = hashCode * 59 + this.NombreImmeubleClasse4.GetHashCode();
                if (this.NombreImmeubleClasse5 != null)
                    hashCode = hashCode * 59 + this.NombreImmeubleClasse5.GetHashCode();
                if (this.NombreImmeubleClasse6 != null)
                    hashCode = hashCode * 59 + this.NombreImmeubleClasse6.GetHashCode();
                if (this.NombreImmeubleClasse7 != null)
                    hashCode = hashCode * 59 + this.NombreImmeubleClasse7.GetHashCode();
                if (this.NombreImmeubleClasse8 != null)
                    hashCode = hashCode * 59 + this.NombreImmeubleClasse8.GetHashCode();
                if (this.NombreImmeubleClasse9 != null)
                    hashCode = hashCode * 59 + this.NombreImmeubleClasse9.GetHashCode();
                if (this.IntervenantPacseEnsembleSeulementClasse1 != null)
                    hashCode = hashCode * 59 + this.IntervenantPacseEnsembleSeulementClasse1.GetHashCode();
                if (this.IntervenantPacseEnsembleSeulementClasse2 != null)
                    hashCode = hashCode * 59 + this.IntervenantPacseEnsembleSeulementClasse2.GetHashCode();
                if (this.IntervenantPacseEnsembleSeulementClasse3 != null)
                    hashCode = hashCode * 59 + this.IntervenantPacseEnsembleSeulementClasse3.GetHashCode();
                if (this.IntervenantPacseEnsembleSeulementClasse4 != null)
                    hashCode = hashCode * 59 + this.IntervenantPacseEnsembleSeulementClasse4.GetHashCode();
                if (this.IntervenantPacseEnsembleSeulementClasse5 != null)
                    hashCode = hashCode * 59 + this.IntervenantPacseEnsembleSeulementClasse5.GetHashCode();
                if (this.IntervenantPacseEnsembleSeulementClasse6 != null)
                    hashCode = hashCode * 59 + this.IntervenantPacseEnsembleSeulementClasse6.GetHashCode();
                if (this.IntervenantPacseEnsembleSeulementClasse7 != null)
                    hashCode = hashCode * 59 + this.IntervenantPacseEnsembleSeulementClasse7.GetHashCode();
                if (this.IntervenantPacseEnsembleSeulementClasse8 != null)
                    hashCode = hashCode * 59 + this.IntervenantPacseEnsembleSeulementClasse8.GetHashCode();
                if (this.IntervenantPacseEnsembleSeulementClasse9 != null)
                    hashCode = hashCode * 59 + this.IntervenantPacseEnsembleSeulementClasse9.GetHashCode();
                if (this.SousDossierNumero != null)
                    hashCode = hashCode * 59 + this.SousDossierNumero.GetHashCode();
                if (this.Annee != null)
                    hashCode = hashCode * 59 + this.Annee.GetHashCode();
                if (this.ReferenceActe != null)
                    hashCode = hashCode * 59 + this.ReferenceActe.GetHashCode();
                if (this.DateDuJour != null)
                    hashCode = hashCode * 59 + this.DateDuJour.GetHashCode();
                if (this.MobilierLettre != null)
                    hashCode = hashCode * 59 + this.MobilierLettre.GetHashCode();
                if (this.CapitalLettre != null)
                    hashCode = hashCode * 59 + this.CapitalLettre.GetHashCode();
                if (this.NatureAssocieeId != null)
                    hashCode = hashCode * 59 + this.NatureAssocieeId.GetHashCode();
                if (this.NotaireSignataireInitiales != null)
                    hashCode = hashCode * 59 + this.NotaireSignataireInitiales.GetHashCode();
                if (this.NotaireSignataireCodePolitesse != null)
                    hashCode = hashCode * 59 + this.NotaireSignataireCodePolitesse.GetHashCode();
                if (this.NotaireSignatairNom != null)
                    hashCode = hashCode * 59 + this.NotaireSignatairNom.GetHashCode();
                if (this.NotaireSecondOuRedacteurAdresse != null)
                    hashCode = hashCode * 59 + this.NotaireSecondOuRedacteurAdresse.GetHashCode();
                if (this.EtudeConfrereNom != null)
                    hashCode = hashCode * 59 + this.EtudeConfrereNom.GetHashCode();
                // The result is not stable across processes. On .NET Core string hashing is
                // randomized per process, so the same data gives a different value between runs
                // and must not be stored or sent anywhere.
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
            // Yields no results, so DataAnnotations validation gets nothing from this method. With
            // no validation attributes on the properties, an instance whose properties are all
            // null validates. The required department and the AAAAMMJJ formats mentioned in the
            // property docs are not checked here. As an explicit interface implementation, it is
            // reached only through IValidatableObject.
            yield break;
        }
    }
}

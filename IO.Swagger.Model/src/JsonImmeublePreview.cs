using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Microsoft.Extensions.Logging;

namespace IO.Swagger.Model
{ 
    /// <summary>
    /// Représentation condensée d&#39;un immeuble
    /// </summary>
    [DataContract]
    public class JsonImmeublePreview :  IEquatable<JsonImmeublePreview>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonImmeublePreview" /> class.
        /// </summary>
        /// <param name="immeubleId">Identifiant de l&#39;immeuble dans la base..</param>
        /// <param name="nom">Nom de l‘immeuble.</param>
        /// <param name="type">Type d’immeuble (Appartement, Barrage, Bâti, Bâtiment, Camping, Casse-Auto, Centrale Production, Centre Ressource, Châiteau, Cimetière, Construction légère, Déchets, Déchetterie, École, Église, Emprise au Sol, Établissement, Hameau, Local TEOM, Local TEOMI, Logements communautaires, Monument, (Des)Affecté, Parking / Liaison ferrée, Passerelle, Pont, Pylône, Salle, Site ou Énergie,Station Production, Station Décomposition, Station Technique, Stockage Réservoir, projets (gestion des projets) ,Opération d&#39;aménagement (Gestion des projets)).</param>
        /// <param name="adresseNumeroVoie">N° dans la voie et le cas échéant suffixe (bis, ter, quarter…).</param>
        /// <param name="adresseExtensionNumeroVoie">Extension de la numérotation dans la voie.</param>
        /// <param name="adresseTypeVoieLong">Nature de la voie associée.</param>
        /// <param name="adresseNomVoie">Le nom de la voie associé.</param>
        /// <param name="adresseComplement">Complément d’information de la localisation.</param>
        /// <param name="adresseCodePostal">Code postal associé à la commune.</param>
        /// <param name="adresseVille">Nom de la commune.</param>
        /// <param name="isCadastre">A true si présence d’un représentetion cadastrale associée à l’resource.</param>
        /// <param name="cadastrePrefixe">Code préfixe de la ville.</param>
        /// <param name="cadastreSection">Section de ville associé à l’ressource.</param>
        /// <param name="cadastreNumero">Numéro cadastral associé à l’ressource.</param>
        /// <param name="cadastreVolumeCode">Code volume associé à l’ressource.</param>
        /// <param name="isCopropriete">A true s’il existe une copropriété associé à l’ressource.</param>
        /// <param name="edrCoproprieteDescription">Indique s’il existe un EDR associé à la copropriété&amp;nbsp;: EDR&#x3D; Etat des Risque, dans ce cas on donne comme valeur le nombre de pages associées à l’EDR.</param>
        /// <param name="lotissementId">Identifiant de l’ensemble immobilier dans la base.</param>
        public JsonImmeublePreview(decimal? immeubleId = default(decimal?), string nom = default(string), JsonTypeImmeuble type = default(JsonTypeImmeuble), string adresseNumeroVoie = default(string), string adresseExtensionNumeroVoie = default(string), string adresseTypeVoieLong = default(string), string adresseNomVoie = default(string), string adresseComplement = default(string), string adresseCodePostal = default(string), string adresseVille = default(string), bool? isCadastre = default(bool?), string cadastrePrefixe = default(string), string cadastreSection = default(string), string cadastreNumero = default(string), string cadastreVolumeCode = default(string), bool? isCopropriete = default(bool?), string edrCoproprieteDescription = default(string), decimal? lotissementId = default(decimal?))
        {
            // All arguments are optional and stored as given, with no checks. Every member has
            // EmitDefaultValue set to false, so a property left null is left out of the ToJson
            // output.
            this.ImmeubleId = immeubleId;
            this.Nom = nom;
            this.Type = type;
            this.AdresseNumeroVoie = adresseNumeroVoie;
            this.AdresseExtensionNumeroVoie = adresseExtensionNumeroVoie;
            this.AdresseTypeVoieLong = adresseTypeVoieLong;
            this.AdresseNomVoie = adresseNomVoie;
            this.AdresseComplement = adresseComplement;
            this.AdresseCodePostal = adresseCodePostal;
            this.AdresseVille = adresseVille;
            // IsCadastre and IsCopropriete are nullable, and only null is dropped from the JSON.
            // An explicit false is still written, just as a decimal id of 0 is.
            this.IsCadastre = isCadastre;
            this.CadastrePrefixe = cadastrePrefixe;
            this.CadastreSection = cadastreSection;
            this.CadastreNumero = cadastreNumero;
            this.CadastreVolumeCode = cadastreVolumeCode;
            this.IsCopropriete = isCopropriete;
            this.EdrCoproprieteDescription = edrCoproprieteDescription;
            this.LotissementId = lotissementId;
        }
        
        /// <summary>
        /// Identifiant de l&#39;immeuble dans la base.
        /// </summary>
        /// <value>Identifiant de l&#39;immeuble dans la base.</value>
        [DataMember(Name="immeubleId", EmitDefaultValue=false)]
        public decimal? ImmeubleId { get; set; }

        /// <summary>
        /// Nom de l‘immeuble
        /// </summary>
        /// <value>Nom de l‘immeuble</value>
        [DataMember(Name="nom", EmitDefaultValue=false)]
        public string Nom { get; set; }

        /// <summary>
        /// Type d’immeuble (Appartement, Barrage, Bâti, Bâtiment, Camping, Casse-Auto, Centrale Production, Centre Ressource, Châiteau, Cimetière, Construction légère, Déchets, Déchetterie, École, Église, Emprise au Sol, Établissement, Hameau, Local TEOM, Local TEOMI, Logements communautaires, Monument, (Des)Affecté, Parking / Liaison ferrée, Passerelle, Pont, Pylône, Salle, Site ou Énergie,Station Production, Station Décomposition, Station Technique, Stockage Réservoir, projets (gestion des projets) ,Opération d&#39;aménagement (Gestion des projets))
        /// </summary>
        /// <value>Type d’immeuble (Appartement, Barrage, Bâti, Bâtiment, Camping, Casse-Auto, Centrale Production, Centre Ressource, Châiteau, Cimetière, Construction légère, Déchets, Déchetterie, École, Église, Emprise au Sol, Établissement, Hameau, Local TEOM, Local TEOMI, Logements communautaires, Monument, (Des)Affecté, Parking / Liaison ferrée, Passerelle, Pont, Pylône, Salle, Site ou Énergie,Station Production, Station Décomposition, Station Technique, Stockage Réservoir, projets (gestion des projets) ,Opération d&#39;aménagement (Gestion des projets))</value>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public JsonTypeImmeuble Type { get; set; }

        /// <summary>
        /// N° dans la voie et le cas échéant suffixe (bis, ter, quarter…)
        /// </summary>
        /// <value>N° dans la voie et le cas échéant suffixe (bis, ter, quarter…)</value>
        [DataMember(Name="adresseNumeroVoie", EmitDefaultValue=false)]
        public string AdresseNumeroVoie { get; set; }

        /// <summary>
        /// Extension de la numérotation dans la voie
        /// </summary>
        /// <value>Extension de la numérotation dans la voie</value>
        [DataMember(Name="adresseExtensionNumeroVoie", EmitDefaultValue=false)]
        public string AdresseExtensionNumeroVoie { get; set; }

        /// <summary>
        /// Nature de la voie associée
        /// </summary>
        /// <value>Nature de la voie associée</value>
        [DataMember(Name="adresseTypeVoieLong", EmitDefaultValue=false)]
        public string AdresseTypeVoieLong { get; set; }

        /// <summary>
        /// Le nom de la voie associé
        /// </summary>
        /// <value>Le nom de la voie associé</value>
        [DataMember(Name="adresseNomVoie", EmitDefaultValue=false)]
        public string AdresseNomVoie { get; set; }

        /// <summary>
        /// Complément d’information de la localisation
        /// </summary>
        /// <value>Complément d’information de la localisation</value>
        [DataMember(Name="adresseComplement", EmitDefaultValue=false)]
        public string AdresseComplement { get; set; }

        /// <summary>
        /// Code postal associé à la commune
        /// </summary>
        /// <value>Code postal associé à la commune</value>
        [DataMember(Name="adresseCodePostal", EmitDefaultValue=false)]
        public string AdresseCodePostal { get; set; }

        /// <summary>
        /// Nom de la commune
        /// </summary>
        /// <value>Nom de la commune</value>
        [DataMember(Name="adresseVille", EmitDefaultValue=false)]
        public string AdresseVille { get; set; }

        /// <summary>
        /// A true si présence d’un représentetion cadastrale associée à l’resource
        /// </summary>
        /// <value>A true si présence d’un représentetion cadastrale associée à l’resource</value>
        [DataMember(Name="isCadastre", EmitDefaultValue=false)]
        public bool? IsCadastre { get; set; }

        /// <summary>
        /// Code préfixe de la ville
        /// </summary>
        /// <value>Code préfixe de la ville</value>
        [DataMember(Name="cadastrePrefixe", EmitDefaultValue=false)]
        public string CadastrePrefixe { get; set; }

        /// <summary>
        /// Section de ville associé à l’ressource
        /// </summary>
        /// <value>Section de ville associé à l’ressource</value>
        [DataMember(Name="cadastreSection", EmitDefaultValue=false)]
        public string CadastreSection { get; set; }

        /// <summary>
        /// Numéro cadastral associé à l’ressource
        /// </summary>
        /// <value>Numéro cadastral associé à l’ressource</value>
        [DataMember(Name="cadastreNumero", EmitDefaultValue=false)]
        public string CadastreNumero { get; set; }

        /// <summary>
        /// Code volume associé à l’ressource
        /// </summary>
        /// <value>Code volume associé à l’ressource</value>
        [DataMember(Name="cadastreVolumeCode", EmitDefaultValue=false)]
        public string CadastreVolumeCode { get; set; }

        /// <summary>
        /// A true s’il existe une copropriété associé à l’ressource
        /// </summary>
        /// <value>A true s’il existe une copropriété associé à l’ressource</value>
        [DataMember(Name="isCopropriete", EmitDefaultValue=false)]
        public bool? IsCopropriete { get; set; }

        /// <summary>
        /// Indique s’il existe un EDR associé à la copropriété&amp;nbsp;: EDR&#x3D; Etat des Risque, dans ce cas on donne comme valeur le nombre de pages associées à l’EDR
        /// </summary>
        /// <value>Indique s’il existe un EDR associé à la copropriété&amp;nbsp;: EDR&#x3D; Etat des Risque, dans ce cas on donne comme valeur le nombre de pages associées à l’EDR</value>
        [DataMember(Name="edrCoproprieteDescription", EmitDefaultValue=false)]
        public string EdrCoproprieteDescription { get; set; }

        /// <summary>
        /// Identifiant de l’ensemble immobilier dans la base.
        /// </summary>
        /// <value>Identifiant de l’ensemble immobilier dans la base.</value>
        [DataMember(Name="lotissementId", EmitDefaultValue=false)]
        public decimal? LotissementId { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds debug text with one "  Name: value" line per property, in declaration order.
            // A null prints as nothing after the colon, as in "  Nom: \n". Decimal ids print with
            // their stored scale, so 5.0m shows as "5.0" even though Equals treats it as equal to
            // 5.
            var sb = new StringBuilder();
            sb.Append("class JsonImmeublePreview {\n");
            sb.Append("  ImmeubleId: ").Append(ImmeubleId).Append("\n");
            sb.Append("  Nom: ").Append(Nom).Append("\n");
            sb.Append("  Type: ").Append(Type).Append("\n");
            sb.Append("  AdresseNumeroVoie: ").Append(AdresseNumeroVoie).Append("\n");
            sb.Append("  AdresseExtensionNumeroVoie: ").Append(AdresseExtensionNumeroVoie).Append("\n");
            sb.Append("  AdresseTypeVoieLong: ").Append(AdresseTypeVoieLong).Append("\n");
            sb.Append("  AdresseNomVoie: ").Append(AdresseNomVoie).Append("\n");
            sb.Append("  AdresseComplement: ").Append(AdresseComplement).Append("\n");
            sb.Append("  AdresseCodePostal: ").Append(AdresseCodePostal).Append("\n");
            sb.Append("  AdresseVille: ").Append(AdresseVille).Append("\n");
            sb.Append("  IsCadastre: ").Append(IsCadastre).Append("\n");
            sb.Append("  CadastrePrefixe: ").Append(CadastrePrefixe).Append("\n");
            sb.Append("  CadastreSection: ").Append(CadastreSection).Append("\n");
            sb.Append("  CadastreNumero: ").Append(CadastreNumero).Append("\n");
            sb.Append("  CadastreVolumeCode: ").Append(CadastreVolumeCode).Append("\n");
            sb.Append("  IsCopropriete: ").Append(IsCopropriete).Append("\n");
            sb.Append("  EdrCoproprieteDescription: ").Append(EdrCoproprieteDescription).Append("\n");
            sb.Append("  LotissementId: ").Append(LotissementId).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes the runtime object with indentation, using the DataMember names
            // (immeubleId, nom, adresseVille and so on) rather than the C# property names. The
            // method is virtual so a derived model can write its own members too.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast gives null both for a null argument and for any unrelated type, and the
            // typed overload turns that null into false. An instance of a derived class passes the
            // cast and is compared on these members only.
            return this.Equals(input as JsonImmeublePreview);
        }

        /// <summary>
        /// Returns true if JsonImmeublePreview instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonImmeublePreview to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonImmeublePreview input)
        {
            if (input == null)
                return false;

            // Members are compared in declaration order, and the first mismatch ends the check.
            // Two nulls count as equal, while a null against a value never does. Strings compare
            // ordinally and case-sensitively, so "Paris" and "PARIS" differ, and so do "75001" and
            // "75001 ". Decimal ids compare by value, so 5 and 5.00 are equal.
            return 
                (
                    this.ImmeubleId == input.ImmeubleId ||
                    (this.ImmeubleId != null &&
                    this.ImmeubleId.Equals(input.ImmeubleId))
                ) && 
                (
                    this.Nom == input.Nom ||
                    (this.Nom != null &&
                    this.Nom.Equals(input.Nom))
                ) && 
                (
                    this.Type == input.Type ||
                    this.Type.Equals(input.Type)
                ) && 
                (
                    this.AdresseNumeroVoie == input.AdresseNumeroVoie ||
                    (this.AdresseNumeroVoie != null &&
                    this.AdresseNumeroVoie.Equals(input.AdresseNumeroVoie))
                ) && 
                (
                    this.AdresseExtensionNumeroVoie == input.AdresseExtensionNumeroVoie ||
                    (this.AdresseExtensionNumeroVoie != null &&
                    this.AdresseExtensionNumeroVoie.Equals(input.AdresseExtensionNumeroVoie))
                ) && 
                (
                    this.AdresseTypeVoieLong == input.AdresseTypeVoieLong ||
                    (this.AdresseTypeVoieLong != null &&
                    this.AdresseTypeVoieLong.Equals(input.AdresseTypeVoieLong))
                ) && 
                (
                    this.AdresseNomVoie == input.AdresseNomVoie ||
                    (this.AdresseNomVoie != null &&
                    this.AdresseNomVoie.Equals(input.AdresseNomVoie))
                ) && 
                (
                    this.AdresseComplement == input.AdresseComplement ||
                    (this.AdresseComplement != null &&
                    this.AdresseComplement.Equals(input.AdresseComplement))
                ) && 
                (
                    this.AdresseCodePostal == input.AdresseCodePostal ||
                    (this.AdresseCodePostal != null &&
                    this.AdresseCodePostal.Equals(input.AdresseCodePostal))
                ) && 
                (
                    this.AdresseVille == input.AdresseVille ||
                    (this.AdresseVille != null &&
                    this.AdresseVille.Equals(input.AdresseVille))
                ) && 
                (
                    this.IsCadastre == input.IsCadastre ||
                    (this.IsCadastre != null &&
                    this.IsCadastre.Equals(input.IsCadastre))
                ) && 
                (
                    this.CadastrePrefixe == input.CadastrePrefixe ||
                    (this.CadastrePrefixe != null &&
                    this.CadastrePrefixe.Equals(input.CadastrePrefixe))
                ) && 
                (
                    this.CadastreSection == input.CadastreSection ||
                    (this.CadastreSection != null &&
                    this.CadastreSection.Equals(input.CadastreSection))
                ) && 
                (
                    this.CadastreNumero == input.CadastreNumero ||
                    (this.CadastreNumero != null &&
                    this.CadastreNumero.Equals(input.CadastreNumero))
                ) && 
                (
                    this.CadastreVolumeCode == input.CadastreVolumeCode ||
                    (this.CadastreVolumeCode != null &&
                    this.CadastreVolumeCode.Equals(input.CadastreVolumeCode))
                ) && 
                (
                    this.IsCopropriete == input.IsCopropriete ||
                    (this.IsCopropriete != null &&
                    this.IsCopropriete.Equals(input.IsCopropriete))
                ) && 
                (
                    this.EdrCoproprieteDescription == input.EdrCoproprieteDescription ||
                    (this.EdrCoproprieteDescription != null &&
                    this.EdrCoproprieteDescription.Equals(input.EdrCoproprieteDescription))
                ) && 
                (
                    this.LotissementId == input.LotissementId ||
                    (this.LotissementId != null &&
                    this.LotissementId.Equals(input.LotissementId))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The hash must agree with Equals. Every member compared there feeds in here, and
            // equal values hash alike, for example 5m and 5.00m. The properties are settable, so
            // changing one after the instance is used as a key in a dictionary or set makes it
            // unfindable there.
            unchecked // Overflow is fine, just wrap
            {
                // Starts at 41, then each member folds in as hash = hash * 59 + memberHash. For
                // example, if only Nom is set, the hash after Nom is 41 * 59 + hNom = 2419 + hNom,
                // and Type then adds its own share on top.
                int hashCode = 41;
                // A null member is skipped rather than contributing a fixed value. So the same
                // text held in different members, such as Nom alone versus AdresseVille alone, can
                // give the same hash, and Equals still tells the two apart.
                if (this.ImmeubleId != null)
                    hashCode = hashCode * 59 + this.ImmeubleId.GetHashCode();
                if (this.Nom != null)
                    hashCode = hashCode * 59 + this.Nom.GetHashCode();
                // Type is mixed in on every call, not only when it has a value, and Equals
                // likewise always compares it.
                hashCode = hashCode * 59 + this.Type.GetHashCode();
                if (this.AdresseNumeroVoie != null)
                    hashCode = hashCode * 59 + this.AdresseNumeroVoie.GetHashCode();
                if (this.AdresseExtensionNumeroVoie != null)
                    hashCode = hashCode * 59 + this.AdresseExtensionNumeroVoie.GetHashCode();
                if (this.AdresseTypeVoieLong != null)
                    hashCode = hashCode * 59 + this.AdresseTypeVoieLong.GetHashCode();
                if (this.AdresseNomVoie != null)
                    hashCode = hashCode * 59 + this.AdresseNomVoie.GetHashCode();
                if (this.AdresseComplement != null)
                    hashCode = hashCode * 59 + this.AdresseComplement.GetHashCode();
                if (this.AdresseCodePostal != null)
                    hashCode = hashCode * 59 + this.AdresseCodePostal.GetHashCode();
                if (this.AdresseVille != null)
                    hashCode = hashCode * 59 + this.AdresseVille.GetHashCode();
                if (this.IsCadastre != null)
                    hashCode = hashCode * 59 + this.IsCadastre.GetHashCode();
                if (this.CadastrePrefixe != null)
                    hashCode = hashCode * 59 + this.CadastrePrefixe.GetHashCode();
                if (this.CadastreSection != null)
                    hashCode = hashCode * 59 + this.CadastreSection.GetHashCode();
                if (this.CadastreNumero != null)
                    hashCode = hashCode * 59 + this.CadastreNumero.GetHashCode();
                if (this.CadastreVolumeCode != null)
                    hashCode = hashCode * 59 + this.CadastreVolumeCode.GetHashCode();
                if (this.IsCopropriete != null)
                    hashCode = hashCode * 59 + this.IsCopropriete.GetHashCode();
                if (this.EdrCoproprieteDescription != null)
                    hashCode = hashCode * 59 + this.EdrCoproprieteDescription.GetHashCode();
                if (this.LotissementId != null)
                    hashCode = hashCode * 59 + this.LotissementId.GetHashCode();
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
            // Always yields no results, so DataAnnotations validation of this object passes
            // whatever it holds. As an explicit interface member, it is reached only through
            // IValidatableObject.
            yield break;
        }
    }
}

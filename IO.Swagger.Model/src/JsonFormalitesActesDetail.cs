/*
 * Carries one detail entry of a formality listing as a data contract with fifteen optional
 * members: display texts, a nested JsonFormalite, a deposit id, three lists, a JsonTELEACTESTYPE
 * value and three nullable display flags. The constructor stores each argument as given, and
 * Newtonsoft.Json serializes the members under the camelCase names in their DataMember attributes.
 * Equals and GetHashCode both walk the members in declaration order. Strings and nullable values
 * are compared by value, lists element by element, and nested objects through their own Equals and
 * GetHashCode. Validate reports nothing, so every combination of set and unset members is
 * accepted.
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

namespace IO.Swagger.Model {
    /// <summary>
    /// JsonFormalitesActesDetail
    /// </summary>
    [DataContract]
        public class JsonFormalitesActesDetail :  IEquatable<JsonFormalitesActesDetail>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonFormalitesActesDetail" /> class.
        /// </summary>
        /// <param name="enteteLibelleDetail">EnteteLibelleDetail.</param>
        /// <param name="ligne1">Ligne1.</param>
        /// <param name="ligne2">Ligne2.</param>
        /// <param name="ligne3">Ligne3.</param>
        /// <param name="droite1">Droite1.</param>
        /// <param name="droite2">Droite2.</param>
        /// <param name="formalite">Formalite.</param>
        /// <param name="depotId">DepotId.</param>
        /// <param name="historique">Historique.</param>
        /// <param name="historiquePourEdition">HistoriquePourEdition.</param>
        /// <param name="plusValues">PlusValues.</param>
        /// <param name="formaliteTeleactesType">FormaliteTeleactesType.</param>
        /// <param name="afficheHistorique">AfficheHistorique.</param>
        /// <param name="affichePlusValues">AffichePlusValues.</param>
        /// <param name="afficheDetailSituationDepot">AfficheDetailSituationDepot.</param>
        public JsonFormalitesActesDetail(string enteteLibelleDetail = null, string ligne1 = null, string ligne2 = null, string ligne3 = null, string droite1 = null, string droite2 = null, JsonFormalite formalite = null, decimal? depotId = null, List<string> historique = null, List<JsonEditionFormaliteDetail> historiquePourEdition = null, List<string> plusValues = null, JsonTELEACTESTYPE formaliteTeleactesType = default(JsonTELEACTESTYPE), bool? afficheHistorique = null, bool? affichePlusValues = null, bool? afficheDetailSituationDepot = null)
        {
            // Every parameter defaults to null, or to default(JsonTELEACTESTYPE) for the type
            // member, so callers can name only what they need. The three lists are assigned by
            // reference, not copied, so later changes a caller makes to a list it passed in show
            // up in this object, in its JSON and in its equality and hash results.
            this.EnteteLibelleDetail = enteteLibelleDetail;
            this.Ligne1 = ligne1;
            this.Ligne2 = ligne2;
            this.Ligne3 = ligne3;
            this.Droite1 = droite1;
            this.Droite2 = droite2;
            this.Formalite = formalite;
            this.DepotId = depotId;
            this.Historique = historique;
            this.HistoriquePourEdition = historiquePourEdition;
            this.PlusValues = plusValues;
            this.FormaliteTeleactesType = formaliteTeleactesType;
            this.AfficheHistorique = afficheHistorique;
            this.AffichePlusValues = affichePlusValues;
            this.AfficheDetailSituationDepot = afficheDetailSituationDepot;
        }
        
        /// <summary>
        /// Gets or Sets EnteteLibelleDetail
        /// </summary>
        [DataMember(Name="enteteLibelleDetail", EmitDefaultValue=false)]
        public string EnteteLibelleDetail { get; set; }

        /// <summary>
        /// Gets or Sets Ligne1
        /// </summary>
        [DataMember(Name="ligne1", EmitDefaultValue=false)]
        public string Ligne1 { get; set; }

        /// <summary>
        /// Gets or Sets Ligne2
        /// </summary>
        [DataMember(Name="ligne2", EmitDefaultValue=false)]
        public string Ligne2 { get; set; }

        /// <summary>
        /// Gets or Sets Ligne3
        /// </summary>
        [DataMember(Name="ligne3", EmitDefaultValue=false)]
        public string Ligne3 { get; set; }

        /// <summary>
        /// Gets or Sets Droite1
        /// </summary>
        [DataMember(Name="droite1", EmitDefaultValue=false)]
        public string Droite1 { get; set; }

        /// <summary>
        /// Gets or Sets Droite2
        /// </summary>
        [DataMember(Name="droite2", EmitDefaultValue=false)]
        public string Droite2 { get; set; }

        /// <summary>
        /// Gets or Sets Formalite
        /// </summary>
        [DataMember(Name="formalite", EmitDefaultValue=false)]
        public JsonFormalite Formalite { get; set; }

        /// <summary>
        /// Gets or Sets DepotId
        /// </summary>
        [DataMember(Name="depotId", EmitDefaultValue=false)]
        public decimal? DepotId { get; set; }

        /// <summary>
        /// Gets or Sets Historique
        /// </summary>
        [DataMember(Name="historique", EmitDefaultValue=false)]
        public List<string> Historique { get; set; }

        /// <summary>
        /// Gets or Sets HistoriquePourEdition
        /// </summary>
        [DataMember(Name="historiquePourEdition", EmitDefaultValue=false)]
        public List<JsonEditionFormaliteDetail> HistoriquePourEdition { get; set; }

        /// <summary>
        /// Gets or Sets PlusValues
        /// </summary>
        [DataMember(Name="plusValues", EmitDefaultValue=false)]
        public List<string> PlusValues { get; set; }

        /// <summary>
        /// Gets or Sets FormaliteTeleactesType
        /// </summary>
        [DataMember(Name="formaliteTeleactesType", EmitDefaultValue=false)]
        public JsonTELEACTESTYPE FormaliteTeleactesType { get; set; }

        /// <summary>
        /// Gets or Sets AfficheHistorique
        /// </summary>
        [DataMember(Name="afficheHistorique", EmitDefaultValue=false)]
        public bool? AfficheHistorique { get; set; }

        /// <summary>
        /// Gets or Sets AffichePlusValues
        /// </summary>
        [DataMember(Name="affichePlusValues", EmitDefaultValue=false)]
        public bool? AffichePlusValues { get; set; }

        /// <summary>
        /// Gets or Sets AfficheDetailSituationDepot
        /// </summary>
        [DataMember(Name="afficheDetailSituationDepot", EmitDefaultValue=false)]
        public bool? AfficheDetailSituationDepot { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The text form is for logs and debugging, one member per line. Null strings and null
            // nullable values append nothing, leaving just the label. The three lists print
            // through List<T>.ToString, which gives the type name rather than the elements, so
            // this text cannot tell two instances with different list contents apart. Formalite
            // prints through its own ToString.
            var sb = new StringBuilder();
            sb.Append("class JsonFormalitesActesDetail {\n");
            sb.Append("  EnteteLibelleDetail: ").Append(EnteteLibelleDetail).Append("\n");
            sb.Append("  Ligne1: ").Append(Ligne1).Append("\n");
            sb.Append("  Ligne2: ").Append(Ligne2).Append("\n");
            sb.Append("  Ligne3: ").Append(Ligne3).Append("\n");
            sb.Append("  Droite1: ").Append(Droite1).Append("\n");
            sb.Append("  Droite2: ").Append(Droite2).Append("\n");
            sb.Append("  Formalite: ").Append(Formalite).Append("\n");
            sb.Append("  DepotId: ").Append(DepotId).Append("\n");
            sb.Append("  Historique: ").Append(Historique).Append("\n");
            sb.Append("  HistoriquePourEdition: ").Append(HistoriquePourEdition).Append("\n");
            sb.Append("  PlusValues: ").Append(PlusValues).Append("\n");
            sb.Append("  FormaliteTeleactesType: ").Append(FormaliteTeleactesType).Append("\n");
            sb.Append("  AfficheHistorique: ").Append(AfficheHistorique).Append("\n");
            sb.Append("  AffichePlusValues: ").Append(AffichePlusValues).Append("\n");
            sb.Append("  AfficheDetailSituationDepot: ").Append(AfficheDetailSituationDepot).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Json.NET honours the DataContract and DataMember attributes, so only the annotated
            // members are written, under their declared names. Because EmitDefaultValue is false,
            // null members are left out of the output instead of being written as null. For
            // example, an instance with only Ligne1 set produces an object holding ligne1 plus
            // whatever the type member serializes to.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast gives null for a null argument or an object of another type, and the
            // typed overload turns that null into false. This overload therefore never throws for
            // a foreign type.
            return this.Equals(input as JsonFormalitesActesDetail);
        }

        /// <summary>
        /// Returns true if JsonFormalitesActesDetail instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonFormalitesActesDetail to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonFormalitesActesDetail input)
        {
            // A null argument is unequal by rule. Passing the same instance is not
            // short-circuited; it goes through the full member comparison below, which then
            // succeeds member by member.
            if (input == null)
                return false;

            // All fifteen clauses must hold, and evaluation stops at the first mismatch in
            // declaration order. In each scalar clause, == covers the case where both sides are
            // null and gives value comparison for strings and nullable values. Equals covers the
            // case where only this side is set, so a null here against a set value is false. For
            // the lists, == is only a reference check, and SequenceEqual then compares elements in
            // order. So ["a","b"] against ["b","a"] is false, and a null list against an empty
            // list is also false. The type member is compared without a null guard, unlike the
            // others.
            return 
                (
                    this.EnteteLibelleDetail == input.EnteteLibelleDetail ||
                    (this.EnteteLibelleDetail != null &&
                    this.EnteteLibelleDetail.Equals(input.EnteteLibelleDetail))
                ) && 
                (
                    this.Ligne1 == input.Ligne1 ||
                    (this.Ligne1 != null &&
                    this.Ligne1.Equals(input.Ligne1))
                ) && 
                (
                    this.Ligne2 == input.Ligne2 ||
                    (this.Ligne2 != null &&
                    this.Ligne2.Equals(input.Ligne2))
                ) && 
                (
                    this.Ligne3 == input.Ligne3 ||
                    (this.Ligne3 != null &&
                    this.Ligne3.Equals(input.Ligne3))
                ) && 
                (
                    this.Droite1 == input.Droite1 ||
                    (this.Droite1 != null &&
                    this.Droite1.Equals(input.Droite1))
                ) && 
                (
                    this.Droite2 == input.Droite2 ||
                    (this.Droite2 != null &&
                    this.Droite2.Equals(input.Droite2))
                ) && 
                (
                    this.Formalite == input.Formalite ||
                    (this.Formalite != null &&
                    this.Formalite.Equals(input.Formalite))
                ) && 
                (
                    this.DepotId == input.DepotId ||
                    (this.DepotId != null &&
                    this.DepotId.Equals(input.DepotId))
                ) && 
                (
                    this.Historique == input.Historique ||
                    this.Historique != null &&
                    input.Historique != null &&
                    this.Historique.SequenceEqual(input.Historique)
                ) && 
                (
                    this.HistoriquePourEdition == input.HistoriquePourEdition ||
                    this.HistoriquePourEdition != null &&
                    input.HistoriquePourEdition != null &&
                    this.HistoriquePourEdition.SequenceEqual(input.HistoriquePourEdition)
                ) && 
                (
                    this.PlusValues == input.PlusValues ||
                    this.PlusValues != null &&
                    input.PlusValues != null &&
                    this.PlusValues.SequenceEqual(input.PlusValues)
                ) && 
                (
                    this.FormaliteTeleactesType == input.FormaliteTeleactesType ||
                    this.FormaliteTeleactesType.Equals(input.FormaliteTeleactesType)
                ) && 
                (
                    this.AfficheHistorique == input.AfficheHistorique ||
                    (this.AfficheHistorique != null &&
                    this.AfficheHistorique.Equals(input.AfficheHistorique))
                ) && 
                (
                    this.AffichePlusValues == input.AffichePlusValues ||
                    (this.AffichePlusValues != null &&
                    this.AffichePlusValues.Equals(input.AffichePlusValues))
                ) && 
                (
                    this.AfficheDetailSituationDepot == input.AfficheDetailSituationDepot ||
                    (this.AfficheDetailSituationDepot != null &&
                    this.AfficheDetailSituationDepot.Equals(input.AfficheDetailSituationDepot))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The arithmetic is wrapped in unchecked so that multiplying by 59 many times may
            // overflow and wrap silently instead of throwing in a checked build.
            unchecked // Overflow is fine, just wrap
            {
                // The hash starts at 41, and each member that contributes does so as hash = hash *
                // 59 + memberHash. For example, if only Ligne1 (hash h) and the type member (hash
                // t) contribute, the result is (41 * 59 + h) * 59 + t = (2419 + h) * 59 + t.
                int hashCode = 41;
                // Null members are skipped rather than mixed in as zero, so an unset member leaves
                // the running value unchanged. The same order of checks repeats for every nullable
                // member below.
                if (this.EnteteLibelleDetail != null)
                    hashCode = hashCode * 59 + this.EnteteLibelleDetail.GetHashCode();
                if (this.Ligne1 != null)
                    hashCode = hashCode * 59 + this.Ligne1.GetHashCode();
                if (this.Ligne2 != null)
                    hashCode = hashCode * 59 + this.Ligne2.GetHashCode();
                if (this.Ligne3 != null)
                    hashCode = hashCode * 59 + this.Ligne3.GetHashCode();
                if (this.Droite1 != null)
                    hashCode = hashCode * 59 + this.Droite1.GetHashCode();
                if (this.Droite2 != null)
                    hashCode = hashCode * 59 + this.Droite2.GetHashCode();
                if (this.Formalite != null)
                    hashCode = hashCode * 59 + this.Formalite.GetHashCode();
                if (this.DepotId != null)
                    hashCode = hashCode * 59 + this.DepotId.GetHashCode();
                // The three lists are hashed with ListHash.Of instead of List<T>.GetHashCode. That
                // method is inherited from object and depends on the list instance, so two lists
                // with the same contents would get different hashes.
                if (this.Historique != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.Historique);
                if (this.HistoriquePourEdition != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.HistoriquePourEdition);
                if (this.PlusValues != null)
                    hashCode = hashCode * 59 + ListHash.Of(this.PlusValues);
                // This member always contributes, with no null check, matching the way Equals
                // compares it without a null guard.
                hashCode = hashCode * 59 + this.FormaliteTeleactesType.GetHashCode();
                if (this.AfficheHistorique != null)
                    hashCode = hashCode * 59 + this.AfficheHistorique.GetHashCode();
                if (this.AffichePlusValues != null)
                    hashCode = hashCode * 59 + this.AffichePlusValues.GetHashCode();
                if (this.AfficheDetailSituationDepot != null)
                    hashCode = hashCode * 59 + this.AfficheDetailSituationDepot.GetHashCode();
                // The returned value depends on which members are set and on their order here.
                // Reordering these steps changes every hash produced, though not the result of
                // Equals.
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
            // Returns an empty sequence, so the DataAnnotations Validator gets no errors from this
            // object. Because no member carries validation attributes, any instance passes
            // validation.
            yield break;
        }
    }
}

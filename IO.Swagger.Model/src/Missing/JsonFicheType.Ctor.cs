/*
 * Gives two models of the API their constructors and serialized properties: JsonFicheType takes
 * eight optional values and JsonDonneesSigneesMentionType takes four, each copied one-to-one into
 * a property. The [DataMember] names set the JSON keys that ToJson writes. Equals and GetHashCode
 * in the other half of each class compare that JSON, so only members marked this way count toward
 * equality.
 */
using System.Runtime.Serialization;

namespace IO.Swagger.Model {
    // The base of the interop fiches (dossier, immeuble, personne, document): its common members.
    public partial class JsonFicheType
    {
        /// <summary>
        /// Every argument defaults to null, so new JsonFicheType() has no property set and
        /// serializes to an empty JSON object, equal to any other empty instance.
        /// </summary>
        public JsonFicheType(object identifiantMetier = default(object), object intitule = default(object), decimal? dateCreation = default(decimal?), decimal? dateModification = default(decimal?), object idPartenaire = default(object), object id = default(object), object commentaire = default(object), object finalite = default(object))
        {
            IdentifiantMetier = identifiantMetier;
            Intitule = intitule;
            DateCreation = dateCreation;
            DateModification = dateModification;
            IdPartenaire = idPartenaire;
            Id = id;
            Commentaire = commentaire;
            Finalite = finalite;
        }

        /// <summary>
        /// EmitDefaultValue = false leaves a null value out of the JSON, so a null and an absent
        /// key are indistinguishable, and both compare equal.
        /// </summary>
        [DataMember(Name = "identifiantMetier", EmitDefaultValue = false)]
        public object IdentifiantMetier { get; set; }

        [DataMember(Name = "intitule", EmitDefaultValue = false)]
        public object Intitule { get; set; }

        /// <summary>
        /// The default of decimal? is null, not 0, so DateCreation = 0 is still written as
        /// "dateCreation": 0 and differs from an unset date.
        /// </summary>
        [DataMember(Name = "dateCreation", EmitDefaultValue = false)]
        public decimal? DateCreation { get; set; }

        [DataMember(Name = "dateModification", EmitDefaultValue = false)]
        public decimal? DateModification { get; set; }

        [DataMember(Name = "idPartenaire", EmitDefaultValue = false)]
        public object IdPartenaire { get; set; }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public object Id { get; set; }

        [DataMember(Name = "commentaire", EmitDefaultValue = false)]
        public object Commentaire { get; set; }

        [DataMember(Name = "finalite", EmitDefaultValue = false)]
        public object Finalite { get; set; }
    }

    // The base of the signed data of an act or a mention.
    public partial class JsonDonneesSigneesMentionType
    {
        /// <summary>
        /// Nested models are stored by reference, so later edits to them change this object's JSON,
        /// equality and hash.
        /// </summary>
        public JsonDonneesSigneesMentionType(JsonMentionPosterieureSigneeType mentionPosterieure = default, JsonMentionMetadonneesType mentionMetadonnees = default, JsonCorpsType corpsMention = default, JsonAnnexesType annexes = default)
        {
            MentionPosterieure = mentionPosterieure;
            MentionMetadonnees = mentionMetadonnees;
            CorpsMention = corpsMention;
            Annexes = annexes;
        }

        [DataMember(Name = "mentionPosterieure", EmitDefaultValue = false)]
        public JsonMentionPosterieureSigneeType MentionPosterieure { get; set; }

        [DataMember(Name = "mentionMetadonnees", EmitDefaultValue = false)]
        public JsonMentionMetadonneesType MentionMetadonnees { get; set; }

        [DataMember(Name = "corpsMention", EmitDefaultValue = false)]
        public JsonCorpsType CorpsMention { get; set; }

        [DataMember(Name = "annexes", EmitDefaultValue = false)]
        public JsonAnnexesType Annexes { get; set; }
    }
}

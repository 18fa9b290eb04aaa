using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model {
    /// <summary>
    /// Identifie un document spécifique à l&#x27;acte : contrat, mandat notarié etc. Il s&#x27;agit d&#x27;une collection ordonnée pour certains type de versions.
    /// </summary>
    [DataContract]
        public class JsonDocumentActeType : JsonFicheType,  IEquatable<JsonDocumentActeType>, IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="JsonDocumentActeType" /> class.
        /// </summary>
        /// <param name="nature">Reécriture de l&#x27;attribut nature. En maj de 3 lettres identifiant le code. Par exemple : [\&quot;CNT\&quot;]  par rapport à quelque chose de standard en minuscule (Obligatoire).</param>
        /// <param name="version">Liste des différentes versions du document. La première version doit toujours accompagner la structure.  Les balises doivent se suivre dans le fichier, sauf si il s&#x27;agit d&#x27;attribut on peut de manière arbitraire choisir l&#x27;ordre. (Obligatoire).</param>
        /// <param name="idPartenaire">Identifiant alphanumérique de l&#x27;acte en provenance du logiciel métier..</param>
        /// <param name="identifiantMetier">identifiantMetier.</param>
        /// <param name="dateCreation">Date de création du document au format AAAAMMJJ.</param>
        /// <param name="dateModification">Date de modification du document au format AAAAMMJJ.</param>
        /// <param name="intitule">intitule.</param>
        /// <param name="commentaires">commentaires.</param>
        /// <param name="finalite">finalite.</param>
        /// <param name="id">Identifiant technique du document..</param>
        public JsonDocumentActeType(List<string> nature = default(List<string>), List<JsonVersion> version = default(List<JsonVersion>), string idPartenaire = default(string), object identifiantMetier = default(object), decimal? dateCreation = default(decimal?), decimal? dateModification = default(decimal?), object intitule = default(object), List<JsonCommentaires> commentaires = default(List<JsonCommentaires>), List<JsonFinalite> finalite = default(List<JsonFinalite>), string id = default(string)) : base(identifiantMetier, intitule, dateCreation, dateModification, idPartenaire, id, commentaires, finalite)
        {
            // Both lists are stored by reference, not copied, so later changes through the
            // caller's lists show up here.
            this.Nature = nature;
            this.Version = version;
        }

        /// <summary>
        /// Reécriture de l&#x27;attribut nature. En maj de 3 lettres identifiant le code. Par exemple : [\&quot;CNT\&quot;]  par rapport à quelque chose de standard en minuscule (Obligatoire)
        /// </summary>
        /// <value>Reécriture de l&#x27;attribut nature. En maj de 3 lettres identifiant le code. Par exemple : [\&quot;CNT\&quot;]  par rapport à quelque chose de standard en minuscule (Obligatoire)</value>
        [DataMember(Name="nature", EmitDefaultValue=false)]
        public List<string> Nature { get; set; }

        /// <summary>
        /// Liste des différentes versions du document. La première version doit toujours accompagner la structure.  Les balises doivent se suivre dans le fichier, sauf si il s&#x27;agit d&#x27;attribut on peut de manière arbitraire choisir l&#x27;ordre. (Obligatoire)
        /// </summary>
        /// <value>Liste des différentes versions du document. La première version doit toujours accompagner la structure.  Les balises doivent se suivre dans le fichier, sauf si il s&#x27;agit d&#x27;attribut on peut de manière arbitraire choisir l&#x27;ordre. (Obligatoire)</value>
        [DataMember(Name="version", EmitDefaultValue=false)]
        public List<JsonVersion> Version { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The base class's text comes first, then Nature and Version. Both lists print through
            // List<T>.ToString, which gives the type name and not the items.
            var sb = new StringBuilder();
            sb.Append("class JsonDocumentActeType {\n");
            // Every newline in the base text is followed by two spaces, which nests it one level
            // deeper. A base text of "class X {\n  A: 1\n}\n" becomes "class X {\n    A: 1\n  }\n
            // ", and the Append of "\n" that follows ends the trailing line, which holds only two
            // spaces.
            sb.Append("  ").Append(base.ToString().Replace("\n", "\n  ")).Append("\n");
            sb.Append("  Nature: ").Append(Nature).Append("\n");
            sb.Append("  Version: ").Append(Version).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public override string ToJson()
        {
            // Serializes the runtime instance, so members declared on JsonFicheType are written
            // along with Nature and Version. Each is under its DataMember name, and null values
            // are omitted.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The argument must be a JsonDocumentActeType, or derive from one. A plain
            // JsonFicheType with matching base fields fails the cast and compares unequal.
            return Equals(input as JsonDocumentActeType);
        }

        /// <summary>
        /// Returns true if JsonDocumentActeType instances are equal
        /// </summary>
        /// <param name="input">Instance of JsonDocumentActeType to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(JsonDocumentActeType input)
        {
            if (input == null)
                return false;

            // The base fields must match before Nature and Version are compared. Both lists are
            // order-sensitive: ["CNT", "MAN"] does not equal ["MAN", "CNT"]. Two null lists are
            // equal, and exactly one null list is unequal.
            return base.Equals(input) && 
                (
                    this.Nature == input.Nature ||
                    this.Nature != null &&
                    input.Nature != null &&
                    this.Nature.SequenceEqual(input.Nature)
                ) && 
                base.Equals(input) && 
                (
                    this.Version == input.Version ||
                    this.Version != null &&
                    input.Version != null &&
                    this.Version.SequenceEqual(input.Version)
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                // The seed is the base class's hash rather than 41, so the inherited fields feed
                // into the result. Nature and Version are then mixed in with multiplier 59, each
                // only when it is not null.
                int hashCode = base.GetHashCode();
                // Nature (List<string>) 
                if (this.Nature != null)
                    hashCode = (hashCode * 59) + ListHash.Of(this.Nature);
                // Version (List<JsonVersion>) 
                if (this.Version != null)
                    hashCode = (hashCode * 59) + ListHash.Of(this.Version);
                return hashCode;
            }
        }
    }

}

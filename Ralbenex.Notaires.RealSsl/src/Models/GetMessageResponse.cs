/*
 * Maps a message body read through Newtonsoft.Json: GetMessageResponse carries the message header
 * fields and a list of PieceJointe, one per attachment. Each JsonProperty fixes the JSON key, so
 * renaming a C# property leaves the wire format unchanged.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Ralbenex.Notaires.RealSsl.Models {
    public class GetMessageResponse {

        [JsonProperty(PropertyName = "msg")]
        public string IdentifiantMessage { get; set; }

        [JsonProperty(PropertyName = "balSource")]
        public string BoitAuLettreSource { get; set; }

        [JsonProperty(PropertyName = "balDest")]
        public string BoitAuLettreDestination { get; set; }

        [JsonProperty(PropertyName = "dmg")]
        public string TypeMessage { get; set; }

        [JsonProperty(PropertyName = "lcl")]
        public string IdentifiantLogiciel { get; set; }
        
        [JsonProperty(PropertyName = "conv")]
        public string IdentifiantConversation { get; set; }
        
        /// <summary>
        /// Kept as the raw string received; nothing here parses it into a date or number.
        /// </summary>
        [JsonProperty(PropertyName = "sauve")]
        public string DateEnvoiMilliseconds { get; set; }
        
        /// <summary>
        /// Typed as string, so the metadata value must arrive as a JSON string; an object or array
        /// under this key makes Newtonsoft fail to read it.
        /// </summary>
        [JsonProperty(PropertyName = "metadata")]
        public string Metadonnees { get; set; }

        [JsonProperty(PropertyName = "pjs")]
        public List<PieceJointe> PiecesJointes { get; set; }
    }

    public class PieceJointe {

        /// <summary>
        /// Plain string constants; Code below is a free string and nothing in this class restricts
        /// it to these values.
        /// </summary>
        public const string Dossier = "dossier";
        public const string AnnexeUsager = "annexeUsager";
        public const string EtatReponse = "etatReponse";
        public const string DocumentCopie = "documentCopie";
        public const string CertificatConservateur = "certificatConservateur";

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string TypeMime { get; set; }
        
        [JsonProperty(PropertyName = "hash")]
        public string Hash { get; set; }

        [JsonProperty(PropertyName = "hashType")]
        public string HashType { get; set; }

        [JsonProperty(PropertyName = "size")]
        public string Size { get; set; }
    }

}

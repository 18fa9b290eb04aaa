/*
 * Declares the office-detail properties of JsonEtude that its other parts read, so the whole class
 * compiles; each is a nullable or reference value mapped to a camel-case JSON name.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace IO.Swagger.Model
{
    // The members of JsonEtude that the other parts of the class print, compare and hash but
    // declare in none of them.
    public partial class JsonEtude
    {
        /// <summary>
        /// DataMember gives the JSON name; with EmitDefaultValue false, a property left null is
        /// left out when serialized.
        /// </summary>
        [DataMember(Name="officeType", EmitDefaultValue=false)]
        public JsonOfficeType? OfficeType { get; set; }

        [DataMember(Name="possedeBureauxAnnexes", EmitDefaultValue=false)]
        public bool? PossedeBureauxAnnexes { get; set; }

        [DataMember(Name="bureauAnnexeList", EmitDefaultValue=false)]
        public List<JsonBureauAnnexe> BureauAnnexeList { get; set; }

        /// <summary>
        /// Values are nullable, so a key can be present with neither true nor false.
        /// </summary>
        [DataMember(Name="projetPiloteMap", EmitDefaultValue=false)]
        public Dictionary<string, bool?> ProjetPiloteMap { get; set; }

        [DataMember(Name="lettreBureau", EmitDefaultValue=false)]
        public string LettreBureau { get; set; }

        [DataMember(Name="denominationActe", EmitDefaultValue=false)]
        public string DenominationActe { get; set; }

        [DataMember(Name="denominationCourrier", EmitDefaultValue=false)]
        public string DenominationCourrier { get; set; }

        [DataMember(Name="crpcen", EmitDefaultValue=false)]
        public string Crpcen { get; set; }

        [DataMember(Name="serveurInternet", EmitDefaultValue=false)]
        public string ServeurInternet { get; set; }

        /// <summary>
        /// The bank details are four separate strings; nothing here checks or joins them.
        /// </summary>
        [DataMember(Name="ribBanqueCode", EmitDefaultValue=false)]
        public string RibBanqueCode { get; set; }

        [DataMember(Name="ribGuichetCode", EmitDefaultValue=false)]
        public string RibGuichetCode { get; set; }

        [DataMember(Name="ribCompteNumero", EmitDefaultValue=false)]
        public string RibCompteNumero { get; set; }

        [DataMember(Name="ribDomiciliation", EmitDefaultValue=false)]
        public string RibDomiciliation { get; set; }

        [DataMember(Name="nomEtabliBancaire", EmitDefaultValue=false)]
        public string NomEtabliBancaire { get; set; }

        /// <summary>
        /// Null when absent; no range is checked here.
        /// </summary>
        [DataMember(Name="maximumSousDossiers", EmitDefaultValue=false)]
        public int? MaximumSousDossiers { get; set; }
    }
}

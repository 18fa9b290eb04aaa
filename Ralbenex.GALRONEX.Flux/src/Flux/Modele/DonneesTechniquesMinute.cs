using Ralbenex.GALRONEX.Interfaces.Flux;
using Ralbenex.GALRONEX.Modele.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Flux.Modele
{
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DonneesTechniquesMinute", Namespace = "http://schemas.datacontract.org/2004/07/Ralbenex.GALRONEX.Flux.Modele")]
    public class DonneesTechniquesMinute : IDonneesTechniquesMinute
    {
        [DataMember]
        public string CrpcenOffice { get; internal set; }
        [DataMember]
        public string NotaireRef { get; internal set; }
        [DataMember]
        public RoleNotaire RoleNotaire { get; internal set; }
        [DataMember]
        public DateTime DateEtablissement { get; internal set; }
        [DataMember]
        public string NumeroChronoOffice { get; internal set; }
        [DataMember]
        public string NumeroChronoMicen { get; internal set; }
        [DataMember]
        public NatureActe Nature { get; internal set; }
        [DataMember]
        public string ClercRef { get; internal set; }
        [DataMember]
        public DateTime? DateDepot { get; internal set; }
        [DataMember]
        public string Objet { get; internal set; }    // Gestion des métadonnées acte 2021
        [DataMember]
        public byte[] DigestControl { get; set; }     // Gestion des métadonnées acte 2021
        [DataMember]
        public byte[] DigestClercControl { get; internal set; }   // Gestion des métadonnées acte 2021


        public DonneesTechniquesMinute() { }
    }
}

using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model 
{
    /// <summary>
    /// Defines JsonRegimeMatrimonialType
    /// </summary>
    [JsonConverter(typeof(TolerantEnumConverter))]
    public enum JsonRegimeMatrimonialType
    { 
        /// <summary>
        /// Enum Ctrduiteauxacquts for Ctrduiteauxacquts
        /// </summary>
        [EnumMember(Value = "Ctrduiteauxacquts")]
        Ctrduiteauxacquts = 1,

        /// <summary>
        /// Enum Ctdemeublesetacquts for Ctdemeublesetacquts
        /// </summary>
        [EnumMember(Value = "Ctdemeublesetacquts")]
        Ctdemeublesetacquts = 2,

        /// <summary>
        /// Enum Ctuniverselle for Ctuniverselle
        /// </summary>
        [EnumMember(Value = "Ctuniverselle")]
        Ctuniverselle = 3,

        /// <summary>
        /// Enum Rgdesparationdebiens for Rgdesparationdebiens
        /// </summary>
        [EnumMember(Value = "Rgdesparationdebiens")]
        Rgdesparationdebiens = 4,

        /// <summary>
        /// Enum Rgdeparticipationauxacquts for Rgdeparticipationauxacquts
        /// </summary>
        [EnumMember(Value = "Rgdeparticipationauxacquts")]
        Rgdeparticipationauxacquts = 5,

        /// <summary>
        /// Enum Ctlgale for Ctlgale
        /// </summary>
        [EnumMember(Value = "Ctlgale")]
        Ctlgale = 6,

        /// <summary>
        /// Enum Ctconventionnelle for Ctconventionnelle
        /// </summary>
        [EnumMember(Value = "Ctconventionnelle")]
        Ctconventionnelle = 7,

        /// <summary>
        /// Enum Pactecivildesolidarit for Pactecivildesolidarit
        /// </summary>
        [EnumMember(Value = "Pactecivildesolidarit")]
        Pactecivildesolidarit = 8,

        /// <summary>
        /// Enum Autre for Autre
        /// </summary>
        [EnumMember(Value = "Autre")]
        Autre = 9
    }

}

/*
 * Eleven values numbered 1 to 11, plus MINUTE as Min (12). Extra member names are aliases that
 * share the numbers of existing members.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using VelveRel.Base.Rest;

namespace IO.Swagger.Model
{
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonDepotType
    {
        [EnumMember(Value = "ACTE")]
        ACTE = 1,

        [EnumMember(Value = "COPIE_AUTHENTIQUE_PAPIER")]
        COPIEAUTHENTIQUEPAPIER = 2,

        [EnumMember(Value = "COPIE_EXECUTOIRE_PAPIER")]
        COPIEEXECUTOIREPAPIER = 3,

        [EnumMember(Value = "COPIE_AUTHENTIQUE_DEMATERIALISEE")]
        COPIEAUTHENTIQUEDEMATERIALISEE = 4,

        [EnumMember(Value = "COPIE_EXECUTOIRE_DEMATERIALISEE")]
        COPIEEXECUTOIREDEMATERIALISEE = 5,

        [EnumMember(Value = "MENTION")]
        MENTION = 6,

        [EnumMember(Value = "COPIE_SIMPLE")]
        COPIESIMPLE = 7,

        [EnumMember(Value = "NOTE")]
        NOTE = 8,

        [EnumMember(Value = "NOTE_2")]
        NOTE2 = 9,

        [EnumMember(Value = "MENTION_2")]
        MENTION2 = 10,

        [EnumMember(Value = "ACTE_DISTANT")]
        ACTEDISTANT = 11,

        // Names of an earlier version of the API that the connector still uses.
        Aae = ACTE,
        /// <summary>
        /// Each alias has no EnumMember attribute and holds its target's number; CopieSimple is 7,
        /// like COPIESIMPLE. The runtime sees one value, so which name ToString returns is not
        /// fixed.
        /// </summary>
        CopieSimple = COPIESIMPLE,
        CopieCert = COPIEAUTHENTIQUEPAPIER,
        CopieCertGrossem = COPIEAUTHENTIQUEDEMATERIALISEE,
        CopieExe = COPIEEXECUTOIREPAPIER,
        CopieExeGrossem = COPIEEXECUTOIREDEMATERIALISEE,
        AtMen = MENTION,
        /// <summary>
        /// Telecopie shares 10 with MENTION2, not 6 with MENTION, which AtMen takes.
        /// </summary>
        Telecopie = MENTION2,
        /// <summary>
        /// Min is the one member after the aliases that has a number of its own, 12, and its own
        /// text, MINUTE.
        /// </summary>
        [EnumMember(Value = "MINUTE")]
        Min = 12
    }
}

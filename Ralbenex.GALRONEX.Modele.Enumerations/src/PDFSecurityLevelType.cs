/*
 * Four PDF security levels built from two choices, certified or not and PDF/A or not, numbered 1
 * to 4 with no zero. The type and every member are marked obsolete with error set, so any
 * reference to them fails the build.
 */
using System;
using Ralbenex.GALRONEX.Modele.Enumerations.Attributes;
using System.Runtime.Serialization;

namespace Ralbenex.GALRONEX.Modele.Enumerations
{
    [DataContract()]
    [Obsolete("Utiliser Ralbenex.Ecosystem", true)]
    public enum PDFSecurityLevelType
    {
        [Description("Non certifié et non PDF/A"), EnumMember]
        [Obsolete("Utiliser Ralbenex.Ecosystem", true)]
        NotCertified_NotPDFA = 1,
        [Description("Certifié et non PDF/A"), EnumMember]
        [Obsolete("Utiliser Ralbenex.Ecosystem", true)]
        Certified_NotPDFA,
        [Description("Non certifié et PDF/A"), EnumMember]
        [Obsolete("Utiliser Ralbenex.Ecosystem", true)]
        NotCertified_PDFA,
        [Description("Certifié et PDF/A"), EnumMember]
        [Obsolete("Utiliser Ralbenex.Ecosystem", true)]
        Certified_PDFA
    }
}

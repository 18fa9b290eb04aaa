using System;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.extractionPdfV4;

namespace Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.extractionPdfV4
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public enum titulaireSexe
    {

        /// <remarks/>
        M,

        /// <remarks/>
        F,

        /// <remarks/>
        I,
    }
}

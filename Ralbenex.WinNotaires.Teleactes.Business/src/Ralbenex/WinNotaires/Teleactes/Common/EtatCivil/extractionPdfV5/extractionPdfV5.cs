using System;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.extractionPdfV5;

namespace Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.extractionPdfV5
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://xml.ants.interieur.gouv.fr/schema", IncludeInSchema = false)]
    public enum ItemsChoiceType
    {

        /// <remarks/>
        commune,

        /// <remarks/>
        crpcen_notaire,

        /// <remarks/>
        date,

        /// <remarks/>
        nom_notaire,

        /// <remarks/>
        texte_libre,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://xml.ants.interieur.gouv.fr/schema", IncludeInSchema = false)]
    public enum ItemsChoiceType1
    {

        /// <remarks/>
        domicile,

        /// <remarks/>
        profession,

        /// <remarks/>
        texte_libre,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://xml.ants.interieur.gouv.fr/schema", IncludeInSchema = false)]
    public enum ItemsChoiceType2
    {

        /// <remarks/>
        nom,

        /// <remarks/>
        prenoms,

        /// <remarks/>
        sexe,

        /// <remarks/>
        texte_libre,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://xml.ants.interieur.gouv.fr/schema", IncludeInSchema = false)]
    public enum ItemsChoiceType3
    {

        /// <remarks/>
        commune,

        /// <remarks/>
        fonction,

        /// <remarks/>
        nom,

        /// <remarks/>
        prenoms,

        /// <remarks/>
        texte_libre,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://xml.ants.interieur.gouv.fr/schema", IncludeInSchema = false)]
    public enum ItemsChoiceType4
    {

        /// <remarks/>
        age,

        /// <remarks/>
        commune,

        /// <remarks/>
        nom,

        /// <remarks/>
        prenoms,

        /// <remarks/>
        profession,

        /// <remarks/>
        texte_libre,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public enum Sexe
    {

        /// <remarks/>
        M,

        /// <remarks/>
        F,

        /// <remarks/>
        I,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public enum YesNo
    {

        /// <remarks/>
        O,

        /// <remarks/>
        N,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public enum conjointFin
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Non (Marié)")]
        NonMarié,

        /// <remarks/>
        Séparé,

        /// <remarks/>
        Divorcé,

        /// <remarks/>
        Veuf,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://xml.ants.interieur.gouv.fr/schema")]
    public enum exUnionDissolution
    {

        /// <remarks/>
        Décès,

        /// <remarks/>
        Divorce,

        /// <remarks/>
        Annulation,
    }

    /// <remarks/>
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

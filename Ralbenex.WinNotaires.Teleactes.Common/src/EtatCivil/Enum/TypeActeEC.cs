/*
 * Act types for civil status requests: checks on birth, marriage and death acts, plus full copies
 * and extracts. XmlSerializer writes each coded member as the three-letter code in its
 * XmlEnumAttribute, and Description holds the display label.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum
{
    [System.Serializable()]
    public enum TypeActeEC
    {   
      /// <summary>
      /// VAN is value 0, so a field never assigned holds VAN rather than Undefined. Marking an act
      /// as not chosen needs an explicit Undefined.
      /// </summary>
      [Description("Vérification Acte de Naissance")]
      [System.Xml.Serialization.XmlEnumAttribute("VAN")]
        VAN,
              
        [Description("Vérification Acte de Mariage")]
        [System.Xml.Serialization.XmlEnumAttribute("VAM")]
        VAM,
        
        [Description("Vérification Acte de Décès")]
        [System.Xml.Serialization.XmlEnumAttribute("VAD")]
        VAD,
        
        [Description("COPIE INTEGRALE ACTE NAISSANCE")]
        [System.Xml.Serialization.XmlEnumAttribute("CAN")]
        CAN,
        
        [Description("EXTRAIT ACTE NAISSANCE SANS FILIATION")]
        [System.Xml.Serialization.XmlEnumAttribute("EAN")]
        EAN,
        
        [Description("EXTRAIT ACTE NAISSANCE AVEC FILIATION")]
        [System.Xml.Serialization.XmlEnumAttribute("EAF")]
        EAF,
        
        [Description("COPIE INTEGRALE ACTE DE MARIAGE")]
        [System.Xml.Serialization.XmlEnumAttribute("CAM")]
        CAM,

        [Description("EXTRAIT ACTE DE MARIAGE SANS FILIATION")]        
        [System.Xml.Serialization.XmlEnumAttribute("EMN")]
        EMN,
        
        [Description("EXTRAIT ACTE DE MARIAGE AVEC FILIATION")]
        [System.Xml.Serialization.XmlEnumAttribute("EMF")]
        EMF,
        
        /// <summary>
        /// The coded members run 0 to 9 in declaration order, so inserting one shifts the later
        /// values. Undefined keeps -1 out of that range.
        /// </summary>
        [Description("COPIE INTEGRALE ACTE DE DECES")]
        [System.Xml.Serialization.XmlEnumAttribute("CAD")]
        CAD,

        // Written for this build: no act type chosen yet (the serialiser then writes no event).
        [Description("Non précisé")]
        Undefined = -1
    }
}

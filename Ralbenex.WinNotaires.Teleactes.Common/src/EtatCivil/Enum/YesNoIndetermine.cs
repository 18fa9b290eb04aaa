/*
 * Yes, no or undetermined value; having no XmlEnum attributes, it serializes as the member names
 * O, N and I.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum
{
    [Serializable()]
    public enum YesNoIndetermine
    {
        [Description("Oui")]
        O,
        
        [Description("Non")]
        N,
        
        [Description("Indeterminé")]
        I
    }
}

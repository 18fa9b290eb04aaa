/*
 * A serializable collection of paragraphs that exposes the first ConstitutionServitude among its
 * items as a computed, non-serialized property.
 */
using System;
using System.Xml.Serialization;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation;


namespace Ralbenex.WinNotaires.Teleactes.Common.Depot
{
  [Serializable()]
  [XmlType(TypeName = "AutresOperationsPublie")]
  public class AutresOperationsPublie : Paragraphes
  {
    [XmlIgnore()]
    public ConstitutionServitude ConstitutionServitude
    {
      get
      {
        // Scans in enumeration order and returns the first match, so any later
        // ConstitutionServitude is ignored.
        foreach (Paragraphe p in this)
          if (p is ConstitutionServitude)
            return p as ConstitutionServitude;
        return null;
      }
    }
  }
}

/*
 * Paragraph collection whose read-only property finds the first CertificatIdentiteParties item,
 * kept out of XML serialization.
 */
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects.Presentation;
using System;
using System.Xml.Serialization;

namespace Ralbenex.WinNotaires.Teleactes.Common.Depot
{
  [Serializable()]
  [XmlType(TypeName = "TexteActeDeuxiemepartie")]
  public class TexteActeDeuxiemepartie : Paragraphes
  {
    [XmlIgnore()]
    public CertificatIdentiteParties CertificatIdentiteParties
    {
      get
      {
        foreach (Paragraphe p in this)
          if (p is CertificatIdentiteParties)
            return p as CertificatIdentiteParties;
        // Null when the collection is empty or holds no CertificatIdentiteParties, so callers must
        // check.
        return null;
      }
    }
  }
}

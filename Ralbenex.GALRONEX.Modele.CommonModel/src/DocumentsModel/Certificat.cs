/*
 * Builds the display text of one signature from its parent id, the signing card's DN and the
 * signing date; CertificatTexte returns the same text as ToString.
 */
using System;
using System.Text;

namespace Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel
{
    public class Certificat
    {
        public string IdParent{ get; set; }
        public string SignatureDN { get; set; }
        public DateTime? SignatureDateTime { get; set; }
        public string CertificatTexte => ToString();
        public string UISignatureDN => IdParent + " : Signé avec la carte dont le DN est [" + SignatureDN + "]";
        /// <summary>
        /// With no date a fixed notice is shown; otherwise the day and month take two digits and
        /// the year four, separated by slashes.
        /// </summary>
        public string UISignatureDateTime => !SignatureDateTime.HasValue ? "(date de signature non trouvée.)" : "en date du " + SignatureDateTime.Value.ToString("dd/MM/yyyy");

        public override string ToString()
        {
            var builder = new StringBuilder();
            builder.Append(UISignatureDN + " " + UISignatureDateTime);
            return builder.ToString();
        }
    }
}

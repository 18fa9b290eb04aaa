/*
 * Holds a list of signatures and looks them up by card DN or by parent id, using ordinal string
 * equality; each lookup returns the first match in list order, or null when nothing matches.
 */
using System.Collections.Generic;
using System.Linq;

namespace Ralbenex.GALRONEX.Modele.CommonModel.DocumentsModel
{
    public class Certificats : List<Certificat>
    {
        public bool ExistDN(string dn)
        {
            return Exists(c => c.SignatureDN == dn);
        }

        public Certificat GetCertificatFromDN(string dn)
        {
            return this.Where( c => c.SignatureDN == dn).FirstOrDefault();
        }

        public Certificat GetCertificatFromIDParent(string idParent)
        {
            return this.Where(c => c.IdParent == idParent).FirstOrDefault();
        }
    }
}

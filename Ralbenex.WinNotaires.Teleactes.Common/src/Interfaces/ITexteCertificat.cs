using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;

namespace Ralbenex.WinNotaires.Teleactes.Common.Interfaces
{
    /// <summary>
    /// Interface permettant de désigner les DAO qui contiennent le texte du certificat de conformité
    /// </summary>
    public interface ITexteCertificat
    {
        /// <summary>
        /// populate certificat
        /// </summary>
        /// <param name="certificat">certificat de conformité</param>
        void FillCertificatConformite(string certificat);
    }
}

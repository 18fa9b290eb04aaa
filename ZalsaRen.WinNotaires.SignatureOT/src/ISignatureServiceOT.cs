using System;

namespace ZalsaRen.WinNotaires.SignatureOT
{
    /// <summary>
    /// Interface pour encapsuler les différents services de signature électronique
    /// </summary>
    public interface ISignatureServiceOT
    {
        /// <summary>
        /// Le service est connecté
        /// </summary>
        bool IsConnected();

        /// <summary>
        /// Le signataire détient les droits pour maquetter
        /// </summary>
        bool IsNotaire();
        
        /// <summary>
        /// signe un flux
        /// </summary>
        /// <param name="xmlStream"></param>
        /// <param name="nodeId"></param>
        /// <returns>le flux signé</returns>
        string AddSignatureCollaborateur(string xmlStream, string nodeId, string identifiant, string ville, string codePostal, int forceLogin);
        /// <summary>
        /// Dépose la balise de signature dans le télacte
        /// </summary>
        /// <param name="xmlStream"></param>
        /// <param name="nodeId"></param>
        /// <returns></returns>
        string AddBaliseSignatureNotaire(string xmlStream, string nodeId, string identifiant, int forceLogin, string ville, string codePostal);
        /// <summary>
        /// Récupere les indications de signatures du prochain envoi
        /// </summary>
        /// <param name="nomPrenom"></param>
        /// <returns></returns>
        string GetIndicationsSignature(string nomPrenom);        
        /// <summary>
        /// Obtient le Distinguished Name du certificat
        /// </summary>
        /// <returns></returns>
        string GetDNFromCertificate();
        /// <summary>
        /// Vérifie l'intégrité du flux
        /// </summary>
        /// <param name="fluxXmlChunk"></param>
        void CheckSignature(string fluxXmlChunk);
        /// <summary>
        /// Vérifie si le certificat est qualifié et appartient a un notaire
        /// Validation ACI : Signature de la déclaration
        /// </summary>
        /// <returns></returns>
        bool IsCertificatQualifieNotaire();
        /// <summary>
        /// Vérifie si le certificat est qualifié
        /// </summary>
        /// <returns></returns>
        bool IsCertificatSignatureQualifie();
        /// <summary>
        /// Obtient le sceau et la signature de la charte graphique
        /// </summary>
        /// <param name="imageSceau"></param>
        /// <param name="imageSignature"></param>
        /// <returns></returns>
        bool GetGifImage(ref Byte[] imageSceau, ref Byte[] imageSignature);
        /// <summary>
        /// Libère la carte, utile pour utiliser SSL client a distance pour Winnot sur Citrix
        /// </summary>
        void ReleaseSession();
    }
}

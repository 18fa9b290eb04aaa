using System;

namespace ZalsaRen.WinNotaires.Signature
{
    public interface ISignatureService : IDisposable
    {
        string IdCarte();
        bool IsConnected();
        bool IsTrustySignInstalled();
        bool IsNotaire();
        string GetDN();
        uint GetSignatureCount(string Flux);
        bool SignDocument(ref string Flux, bool Xades, string identifiant);
        bool SignDocument(ref string Flux, bool Xades, string identifiant, int forceLogin);
        bool SignDocuments(ref string[] Flux, bool Xades, string identifiant);
        bool AddSignatureBaliseNotaire(ref string sFlux, string sNodeName, string sID, int nOccurence,
                                       int forceLogin);
        bool CheckIntegrity(string Flux);
        string GetLastErrorString();
        bool ReleaseSession();
        string Version();

        [System.Security.SuppressUnmanagedCodeSecurity]
        bool SignDocumentWithPolicy(ref string Flux, bool Xades, string identifiant, bool forceLogin,
                                    string ville, string CodePostal);

        string GetCertificatesOID();
        string GetCertificatesOIDExtensions();
        bool IsTrustyPack2();
        bool IsTrustyPack1();
    }
}

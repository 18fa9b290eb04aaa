using System;

namespace ZalsaRen.WinNotaires.Signature
{
    public interface ITrustySignService : IDisposable
    {
        string GetCardDN();
        uint CreateSession();

        uint CreateSession(int forceLogin);

        uint CreateSession(bool forceLogin);

        bool IsTrustySignInstalled();

        bool ReleaseSession();

        uint GetResultCount(uint hResult);

        [System.Security.SuppressUnmanagedCodeSecurity]
        void ReleaseResult(uint hResult);

        [System.Security.SuppressUnmanagedCodeSecurity]
        uint GetResultMaxSize(uint hResult);

        byte[] GetItemResult(uint hResult, uint nIndexBase0);

        [System.Security.SuppressUnmanagedCodeSecurity]
        string XMLExtractDN(string signedData, string signatureID);

        [System.Security.SuppressUnmanagedCodeSecurity]
        uint GetSignatureCount(string signedData);

        [System.Security.SuppressUnmanagedCodeSecurity]
        string GetSignatureID(string signedData);

        bool UnSignDocument(ref string dn, string sourceData, string signedData);

        [System.Security.SuppressUnmanagedCodeSecurity]
        string GetItemResultAsString(uint hResult, uint nIndexBase0);
    }
}

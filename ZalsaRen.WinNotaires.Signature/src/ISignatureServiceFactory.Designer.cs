namespace ZalsaRen.WinNotaires.Signature
{
    public interface ISignatureServiceFactory
    {
        ISignatureService GetSignatureService();
    }
}

/*
 * Hands out one lazily created TrustySignServiceOT per application domain through a static field,
 * and as a MarshalByRefObject it can also be reached by remoting.
 */
using System;

namespace ZalsaRen.WinNotaires.SignatureOT
{
    /// <summary>
    /// Instance unique du service de signature
    /// </summary>
    public class SignatureServiceFactoryOT : MarshalByRefObject, ISignatureServiceFactoryOT
    {
        private static ISignatureServiceOT _signature;
        ISignatureServiceOT ISignatureServiceFactoryOT.GetSignatureService()
        {
            if( _signature == null)
                _signature = new TrustySignServiceOT();

            return _signature;
        }
    }
}

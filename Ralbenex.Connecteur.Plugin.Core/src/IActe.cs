/*
 * Read-only acte view: Intitule, a signature flag, a nullable DateSignature and the IsAAE flag.
 */
using System;

namespace Ralbenex.Connecteur.Plugin.Core
{
    public interface IActe : IBaseObject
    {
        string Intitule { get; }
        Boolean IsSigned { get; }
        DateTime? DateSignature { get; }
        Boolean IsAAE { get; }
    }
}

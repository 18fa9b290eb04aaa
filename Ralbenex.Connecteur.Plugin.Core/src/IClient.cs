/*
 * Read-only client view: Nom, a Prenoms array, a nullable DateDeNaissance and a NomPrenoms string.
 */
using System;

namespace Ralbenex.Connecteur.Plugin.Core
{
    public interface IClient : IBaseObject
    {
        string Nom { get; }
        string[] Prenoms { get; }
        DateTime? DateDeNaissance { get; }
        string NomPrenoms { get; }
    }
}

/*
 * Library entry returned by the five GetBibliothequesGedOnline methods; Libelle is settable.
 */
using System;

namespace Ralbenex.Connecteur.Plugin.Core
{
    public interface IBibliothequesGedOnline : IBaseObject
    {
        String Libelle { get; set; }
    }
}

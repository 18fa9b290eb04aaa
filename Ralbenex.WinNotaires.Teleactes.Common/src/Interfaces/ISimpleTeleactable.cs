/*
 * Contract extending ICodeSagesContainer with document, dossier, act and general numbers, creation
 * and signature dates, a title, signed flow text and a Save call that returns a Boolean. Ruleset
 * is read-only here, while UpdateRuleset and UpdateCodeSages each take an XML data map string.
 * GetVersion returns a VersionProjet, and DateFiltreArtcgi is another read-only date.
 */
using System;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using ZalsaRen.WinNotaires.Common.Adresse;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Business;

namespace Ralbenex.WinNotaires.Teleactes.Common.Interfaces
{
    public interface ISimpleTeleactable : ICodeSagesContainer
    {
        DateTime DateCreation { get; set; }

        decimal NumeroDocument { get; set; }

        decimal NumeroDossier { get; set; }

        decimal NumeroActe { get; set; }

        string Titre { get; set; }

        string Ruleset { get; }

        string FluxSigne { get; set; }

        decimal Numero { get; set; }

        DateTime DateSignature { get; set; }

        Boolean Save();

        void UpdateRuleset(String xmlDataMap);

        void UpdateCodeSages(String xmlDataMap);

        VersionProjet GetVersion();

        DateTime DateFiltreArtcgi { get; }
    }
}

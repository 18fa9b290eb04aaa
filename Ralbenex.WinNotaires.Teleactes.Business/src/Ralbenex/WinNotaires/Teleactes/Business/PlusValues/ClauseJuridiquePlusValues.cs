// Written for this build: the capital-gains clauses of a deed, recognised by the clause key that the deed's bookmark
// holds in its second index (PVI…, TFCTC…, TCTNRC…), and the declaration each one belongs to.
using System;

namespace Ralbenex.WinNotaires.Teleactes.Business.PlusValues
{
    public class ClauseJuridiquePlusValues
    {
        public enum Declaration { Autre, PVI, TFCTC, TCTNRC }

        public static Declaration DeclarationOf(string cle)
        {
            string c = (cle ?? string.Empty).Trim().ToUpperInvariant();
            if (c.StartsWith("TFCTC")) return Declaration.TFCTC;
            if (c.StartsWith("TCTNRC")) return Declaration.TCTNRC;
            if (c.StartsWith("PVI")) return Declaration.PVI;
            return Declaration.Autre;
        }
    }

    public static class ClausesJuridiquesPlusValues
    {
        public static bool Find(string cle)
        {
            return ClauseJuridiquePlusValues.DeclarationOf(cle) != ClauseJuridiquePlusValues.Declaration.Autre;
        }

        public static ClauseJuridiquePlusValues.Declaration DeclarationPVI(string cle) { return Seule(cle, ClauseJuridiquePlusValues.Declaration.PVI); }
        public static ClauseJuridiquePlusValues.Declaration DeclarationTFCTC(string cle) { return Seule(cle, ClauseJuridiquePlusValues.Declaration.TFCTC); }
        public static ClauseJuridiquePlusValues.Declaration DeclarationTCTNRC(string cle) { return Seule(cle, ClauseJuridiquePlusValues.Declaration.TCTNRC); }

        private static ClauseJuridiquePlusValues.Declaration Seule(string cle, ClauseJuridiquePlusValues.Declaration declaration)
        {
            return ClauseJuridiquePlusValues.DeclarationOf(cle) == declaration ? declaration : ClauseJuridiquePlusValues.Declaration.Autre;
        }
    }
}

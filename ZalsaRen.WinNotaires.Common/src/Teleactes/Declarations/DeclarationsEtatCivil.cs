/*
 * Holds, in an internal class, the two URI/prefix pairs that LoadXmlNamespaceManagerEtatCivil also
 * registers, so queries written with these prefixes resolve against that manager.
 */
using ZalsaRen.WinNotaires.Common;
using Ralbenex.Common.Tools;

namespace ZalsaRen.WinNotaires.Common.Teleactes.Declarations
{
    class DeclarationsEtatCivil
    {
        public const string NamespaceStatutDemandeEtScec = "http://appli.real.fr/etatcivil";
        public const string prefixeStatutDemandeEtScec = "tns";

        public const string NamespaceEnveloppeReponse= "http://xml.ants.interieur.gouv.fr/schema";
        public const string prefixeEnveloppeReponse= "xs";
    }
}

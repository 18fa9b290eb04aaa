using System;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum;
using Ralbenex.Common;

namespace Ralbenex.WinNotaires.Teleactes.Common.Interfaces
{
    public interface IPersonneType : ITitulaireEtatCivil, ILibelle, ICloneable
    {
        /// <summary>
        /// pour ETATCIVIL V5
        /// <br />DECESTYPE(IN) : Type de décès ou indication de personne en vie*
        ///<br /> - O : Personne décédée
        ///<br /> - N : Personne en vie
        ///<br /> -
        /// I : Décès inconnu
        /// <br />En l’absence de la donnée DECESTYPE(IN), cela signifie que le Client du Service Acte de Naissance n’a aucune connaissance de l’état vital
        /// de la personne donc cela correspond à une absence d’indication.
        ///<br />Attention*: une personne peut être déclarée dans un acte de Naissance comme étant mentionnée comme décédée,
        /// toujours selon l’article 80 du Code Civil*: “Toutes les fois qu’il y aura, lieu à la rectification d’un acte de l’état civil, il en
        /// sera fait mention en marge de l’acte réformé”.
        /// </summary>
        YesNoIndetermine Decede { get; set; }
    }
}

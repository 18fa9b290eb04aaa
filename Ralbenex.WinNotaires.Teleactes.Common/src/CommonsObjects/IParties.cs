using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using ZalsaRen.WinNotaires.Common.Teleactes;
using Ralbenex.WinNotaires.Teleactes.Common.Depot;
using Ralbenex.WinNotaires.Teleactes.Common.Interfaces;
using ZalsaRen.WinNotaires.Business;
using ZalsaRen.Common.Validation;


namespace Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects
{
    /// <summary>
    /// A list of party containers, with helpers that hold only when every entry is a natural
    /// person.
    /// </summary>
    public interface IParties<T> : IList<T>
        where T : IPersonneContainer
    {
        /// <summary>
        /// Indique si toutes les personnes correspondent à une personne physique
        /// </summary>
        bool AreAllPersonnesPhysique { get; }

        /// <summary>
        /// Also requires each natural person's regime to be filled in.
        /// </summary>
        bool AreAllPersonnesPhysiqueAndRegimeFill { get; }

        /// <summary>
        /// Retourne une chaîne avec les noms des différentes personnes physiques
        /// </summary>
        String NamesIfAreAllPersonnesPhysique { get; }
    }
}

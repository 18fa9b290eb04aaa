using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Common.Extensions;
using Ralbenex.GALRONEX.Modele.CommonModel.Interfaces;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Annuaire
{
    /// <summary>
    /// The holder of a smart card; item of CartesDescription.
    /// </summary>
    public class CarteDescription : ICarteDescription
    {
        #region Proprietes

        [DataMember] public string IdSacre { get; set; }
        [DataMember] public string Nom { get; set; }
        [DataMember] public string Prenom { get; set; }
        [DataMember] public string Mail { get; set; }
        [DataMember] public bool IsCarteNotaire { get; set; }

        /// <summary>Name then first name, lower case and without accents, for the directory search.</summary>
        public string NomPrenomSearchable => $"{Nom} {Prenom}".Trim().ToLowerAndSansAccent();

        #endregion
    }
}

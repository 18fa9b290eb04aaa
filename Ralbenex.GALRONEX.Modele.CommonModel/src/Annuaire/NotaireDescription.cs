/*
 * Holds one person's family name, first name, mail, telephone and fax as unvalidated string
 * properties marked for data-contract serialization, with no logic.
 */
using System.Runtime.Serialization;
using Ralbenex.GALRONEX.Modele.CommonModel.Interfaces;

namespace Ralbenex.GALRONEX.Modele.CommonModel.Annuaire
{
    public class NotaireDescription : INotaireDescription
    {
        #region Proprietes

        [DataMember] public string Nom { get; set; }
        [DataMember] public string Prenom { get; set; }
        [DataMember] public string Mail { get; set; }
        [DataMember] public string Tel { get; set; }
        [DataMember] public string Fax { get; set; }

        #endregion
    }
}

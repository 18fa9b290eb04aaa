/*
 * Describes a holder's civil status (name, given names, sex, birth date and place,
 * RetraitTitulaire flag) as read-write properties; implementers can also be cloned, labelled
 * through ILibelle, and overwritten from another holder with CopyFrom.
 */
using System;
using Ralbenex.Common;
using Ralbenex.WinNotaires.Teleactes.Common.EtatCivil.Enum;

namespace Ralbenex.WinNotaires.Teleactes.Common.Interfaces
{
    /// <summary>
    /// Contrat titulaire etat civil
    /// </summary>
    public interface ITitulaireEtatCivil
        : System.ICloneable
        , ILibelle
    {
        #region props
        string Nom { get; set; }
        string Prenoms { get; set; }
        Sexe Sexe { get; set; }
        /// <summary>
        /// The birth date is kept as three separate strings, so a partial date can be stored and
        /// any parsing or range check falls to implementers.
        /// </summary>
        string JourNaissance { get; set; }
        string MoisNaissance { get; set; }
        string AnneeNaissance { get; set; }
        string Libelle_paysNaissance { get; set; }
        string Code_communeNaissance { get; set; }
        string Libelle_communeNaissance { get; set; }
        string DepartementNaissance { get; set; }
        bool RetraitTitulaire { get; set; }
        #endregion

        /// <summary>
        /// Copie d'un autre titulaire
        /// </summary>
        /// <param name="source"></param>
        void CopyFrom(ITitulaireEtatCivil source);
    }
}

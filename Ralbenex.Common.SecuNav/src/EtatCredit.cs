/*
 * EtatCredit is a stored lookup row, keyed by a byte, holding the label of one credit state.
 * Credit loads it lazily from its IdEtatCredit, and ToString returns the label so a state displays
 * as text.
 */
using System;
using System.ComponentModel;
using Ralbenex.Common.SecuNav;

namespace Ralbenex.Common.SecuNav
{
  using Common = Ralbenex.Common.Data;

  /// <summary>
  /// Description résumée de EtatCredit.
  /// </summary>
  [Serializable]
  [Common.StorageInfo("secunav.ETAT_CREDIT", "ID_ETAT_CREDIT", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
  public class EtatCredit : Common.StoredObject<EtatCredit, byte>
  {
    #region Attributs privés

    private string _libelle;

    #endregion

    #region Constructeur

    /// <summary>
    /// Constructeur par défaut de l'objet. 
    /// </summary>
    public EtatCredit()
    {

    }

    #endregion


    #region Propriétés publiques

    [Common.StorageInfo("LIBELLE")]
    public string Libelle
    {
      get
      {
        return _libelle;
      }
      set
      {
        // Notifies only on a real change of label.
        if (value != _libelle)
        {
          _libelle = value;
          NotifyChange("Libelle");
        }
      }
    }

    public override string ToString()
    {
      // Returns null when no label has been set.
      return this.Libelle;
    }

    #endregion
  }
}

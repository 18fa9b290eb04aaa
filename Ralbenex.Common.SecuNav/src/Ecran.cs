using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ralbenex.Common.Data;
using System.IO;
using System.Drawing;
using Ralbenex.Common.Collections;
using System.ComponentModel;

namespace Ralbenex.Common.SecuNav
{
  /// <summary>
  /// Cette classe permet de gèrer les écrans (secunav.ECRAN).
  /// </summary>
  [StorageInfo("secunav.ECRAN", "ID_ECRAN", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
  [Serializable]
  public class Ecran : StoredObject<Ecran, System.Guid>
  {
    #region Fields
    private string _code;
    private string _titre;
    private string _libelleSession;
    private string _libelleHistorique;
    private byte[] _icone;
    private string _assemblyUsercontrol;
    private string _typeUsercontrol;
    /// <summary>
    /// New screens are open to everyone and show the save and refresh icons until set otherwise.
    /// </summary>
    private bool _toutLeMonde = true;
    private bool _isSaveIconEnabled = true;
    private bool _isRefreshIconEnabled = true;
    private string _idModuleStocke;
    /// <summary>
    /// Guid.Empty is the no-default-element value checked by the ElementNavigationDefaut getter.
    /// </summary>
    private Guid _idElementNavigationDefaut = Guid.Empty;

    private Module _module;
    private ElementNavigation _elementNavigationDefaut;
    private static StoredObjectList<Ecran> _ecrans;
    private StoredObjectList<ElementNavigation> _elementsNavigationReferants;
    private StoredObjectList<ElementNavigation> _elementsNavigation;
    private StoredObjectList<Favori> _favoris;
    private StoredObjectList<Droit> _droitsEcran;

    #endregion

    #region Constructors

    public Ecran()
    {
    }

    #endregion

    #region Properties

    /// <summary>
    /// Obtient ou définit le code de l'écran (CODE).
    /// </summary>
    [StorageInfo("CODE")]
    public string Code
    {
      get { return this._code; }
      set
      {
        if (value != this._code)
        {
          this._code = value;
          NotifyChange("Code");
        }
      }
    }

    /// <summary>
    /// Obtient ou définit le titre de l'écran (TITRE).
    /// </summary>
    [StorageInfo("TITRE")]
    public string Titre
    {
      get { return this._titre; }
      set
      {
        this._titre = value;
        NotifyChange("Titre");
      }
    }

    /// <summary>
    /// Obtient ou définit le libellé avec lequel l'user control
    /// est affiché dans la barre de session (LIBELLE_SESSION).
    /// </summary>
    [StorageInfo("LIBELLE_SESSION")]
    public string LibelleSession
    {
      get { return this._libelleSession; }
      set
      {
        this._libelleSession = value;
        NotifyChange("LibelleSession");
      }
    }

    /// <summary>
    /// Obtient ou définit le libellé avec lequel l'user control
    /// est affiché dans l'historique de navigation (LIBELLE_HISTORIQUE).
    /// </summary>
    [StorageInfo("LIBELLE_HISTORIQUE")]
    public string LibelleHistorique
    {
      get { return this._libelleHistorique; }
      set
      {
        this._libelleHistorique = value;
        NotifyChange("LibelleHistorique");
      }
    }

    /// <summary>
    /// Obtient ou définit l'icone de l'user control (ICONE).
    /// </summary>
    [StorageInfo("ICONE")]
    private byte[] Icone
    {
      get { return this._icone; }
      set
      {
        if (value != this._icone)
        {
          this._icone = value;
          NotifyChange("Icone");
        }
      }
    }

    /// <summary>
    /// Obtient ou définit l'image de l'icone de l'user control.
    /// </summary>
    [ClonageInfo(false)]
    public Image ImageIcone
    {
      get
      {
        if (Icone != null)
        {
          // The stream is left open while the image is returned, as GDI+ requires an open stream
          // for the image's lifetime.
          MemoryStream ms = new MemoryStream(Icone);
          return Image.FromStream(ms);
        }
        else
        {
          return null;
        }
      }
      set
      {
        if (value != null)
        {
          try
          {
            using (MemoryStream ms = new MemoryStream())
            {
              // The image is re-encoded in its original format, and the 100000-byte limit applies
              // to those encoded bytes, not to the pixel size.
              value.Save(ms, value.RawFormat);
              if (ms.Length > 100000L)
              {
                throw new SecuNavException("Votre image est trop grosse, choisissez une autre image de taille adaptée pour une icone.");
              }
              this.Icone = ms.ToArray();
              NotifyChange("ImageIcone");
            }
          }
          catch (Exception)
          {
            throw;
          }
        }
        else
        {
          // Setting null clears the stored bytes; the getter then returns null.
          this.Icone = null;
        }
      }
    }

    /// <summary>
    /// Obtient ou définit le nom de la dll dans laquelle l'user control
    /// est embarqué (ASSEMBLY_USERCONTROL).
    /// </summary>
    [StorageInfo("ASSEMBLY_USERCONTROL")]
    public string AssemblyUsercontrol
    {
      get { return this._assemblyUsercontrol; }
      set
      {
        if (value != this._assemblyUsercontrol)
        {
          this._assemblyUsercontrol = value;
          NotifyChange("AssemblyUsercontrol");
        }
      }
    }

    /// <summary>
    /// Obtient ou définit le type complet de l'user control (TYPE_USERCONTROL).
    /// </summary>
    [StorageInfo("TYPE_USERCONTROL")]
    public string TypeUsercontrol
    {
      get { return this._typeUsercontrol; }
      set
      {
        if (value != this._typeUsercontrol)
        {
          this._typeUsercontrol = value;
          NotifyChange("TypeUsercontrol");
        }
      }
    }

    /// <summary>
    /// Obtient ou définit si tout le monde à accès à cet écran (TOUT_LE_MONDE).
    /// </summary>
    [StorageInfo("TOUT_LE_MONDE")]
    public bool ToutLeMonde
    {
      get { return this._toutLeMonde; }
      set
      {
        this._toutLeMonde = value;
        NotifyChange("ToutLeMonde");
      }
    }

    /// <summary>
    /// Obtient ou définit si le bouton de sauvegarde des modifications devra
    /// apparaitre dans les barres de session de secunav et de sim-agil (IsSaveIconEnabled).
    /// </summary>
    [StorageInfo("IsSaveIconEnabled")]
    public bool IsSaveIconEnabled
    {
      get { return this._isSaveIconEnabled; }
      set
      {
        if (value != this._isSaveIconEnabled)
        {
          this._isSaveIconEnabled = value;
          NotifyChange("IsSaveIconEnabled");
        }
      }
    }

    /// <summary>
    /// Obtient ou définit si le bouton de rafraichissement des données de l'IHM
    /// apparaitre dans les barres de session de secunav et de sim-agil (IsRefreshIconEnabled).
    /// </summary>
    [StorageInfo("IsRefreshIconEnabled")]
    public bool IsRefreshIconEnabled
    {
      get { return this._isRefreshIconEnabled; }
      set
      {
        if (value != this._isRefreshIconEnabled)
        {
          this._isRefreshIconEnabled = value;
          NotifyChange("IsRefreshIconEnabled");
        }
      }
    }

    /// <summary>
    /// Obtient ou définit l'identifiant unique du module associé à l' écran (ID_MODULE).
    /// </summary>
    [StorageInfo("ID_MODULE")]
    public string IdModuleStocke
    {
      get { return this._idModuleStocke; }
      set
      {
        if (value != this._idModuleStocke)
        {
          this._idModuleStocke = value;
          // Changing the stored module Id drops the loaded Module so the next read loads the
          // matching one.
          this._module = null;
          NotifyChange("IdModuleStocke");
        }
      }
    }

    /// <summary>
    /// Obtient ou définit le Module associé à l'écran.
    /// </summary>
    [PropertyStorageInfo(true, "IdModuleStocke")]
    public Module Module
    {
      get
      {
        // The module is reloaded on each read while it stays null, including when _idModuleStocke
        // is null, unless lazy loading is turned off.
        if (this._module == null && !this.DontLazyLoad)
        {
          this._module = Module.LoadInstanceFromId(_idModuleStocke);
        }
        return this._module;
      }
      set
      {
        this._module = value;
        // The id is taken from the same object as _module, so the two never disagree; null clears
        // both.
        if (_module != null)
        {
          this._idModuleStocke = value.Id;
        }
        else
        {
          this._idModuleStocke = null;
        }
        NotifyChange("IdModuleStocke");
      }
    }

    /// <summary>
    /// Obtient ou définit l'identifiant unique de l'élément de navigation par défaut (ID_ELEMENT_NAVIGATION_DEFAUT).
    /// </summary>
    [StorageInfo("ID_ELEMENT_NAVIGATION_DEFAUT")]
    public System.Guid IdElementNavigationDefaut
    {
      get { return this._idElementNavigationDefaut; }
      set
      {
        if (value != this._idElementNavigationDefaut)
        {
          this._idElementNavigationDefaut = value;
          // The cached element is dropped so the next read loads the one for the new Id.
          _elementNavigationDefaut = null;
          NotifyChange("IdElementNavigationDefaut");
        }
      }
    }

    /// <summary>
    /// Obtient ou définit l'élément de navigation par défaut.
    /// </summary>
    [PropertyStorageInfo(true, "IdElementNavigationDefaut")]
    public ElementNavigation ElementNavigationDefaut
    {
      get
      {
        // Guid.Empty means no default element, so no load is attempted for it.
        if (this._elementNavigationDefaut == null && _idElementNavigationDefaut != Guid.Empty && !this.DontLazyLoad)
        {
          this._elementNavigationDefaut = this.LoadLinkedInstanceFromId<ElementNavigation, Guid>(_idElementNavigationDefaut);
        }
        return this._elementNavigationDefaut;
      }
      set
      {
        // Setting the same instance again does nothing and raises no change.
        if (value != this._elementNavigationDefaut)
        {
          this._elementNavigationDefaut = value;
          if (_elementNavigationDefaut != null)
          {
            this._idElementNavigationDefaut = _elementNavigationDefaut.Id;
          }
          else
          {
            this._idElementNavigationDefaut = Guid.Empty;
          }
          NotifyChange("IdElementNavigationDefaut");
        }
      }
    }

    /// <summary>
    /// Cache partagé par tous les écrans en mémoire.
    /// </summary>
    public static StoredObjectList<Ecran> Ecrans
    {
      // A null or empty cache triggers a full reload, so after ViderCacheEcrans the next access
      // reads every screen from the database again.
      get
      {
        if (_ecrans == null)
        {
          _ecrans = Ecran.LoadAll();
        }
        else if (_ecrans.Count == 0)
        {
          _ecrans = Ecran.LoadAll();
        }
        return _ecrans;
      }
    }

    /// <summary>
    /// Obtient la liste des "ELEMENTS NAVIGATION" qui référencent cet écran.
    /// </summary>
    [PropertyStorageInfo(true)]
    public StoredObjectList<ElementNavigation> ElementsNavigationReferants
    {
      get
      {
        if (this._elementsNavigationReferants == null && !this.DontLazyLoad)
        {
          _elementsNavigationReferants = LoadCollection<ElementNavigation>("ID_ECRAN_DESTINATION");
        }
        return this._elementsNavigationReferants;
      }
      set
      {
        // The old list is detached from this parent before replacement; no change notification is
        // raised.
        if (value != this._elementsNavigationReferants)
        {
          if (_elementsNavigationReferants != null)
          {
            _elementsNavigationReferants.ParentObject = null;
          }
          this._elementsNavigationReferants = value;
        }
      }
    }

    /// <summary>
    /// Obtient la liste des "ELEMENTS NAVIGATION" qui sont liés à cet écran.
    /// </summary>
    /// <remarks>
    /// La liste est filtrée de telle sorte que seuls les éléments qui n'ont pas de parent sont retournés.
    /// L'arborescence des éléments navigations est accessible via la méthode <see cref="ElementNavigation.ChargerElementsNavigationsFils">ElementNavigation.ChargerElementsNavigationsFils</see>.
    /// </remarks>
    [PropertyStorageInfo(true)]
    public StoredObjectList<ElementNavigation> ElementsNavigation
    {
      get
      {
        if (_elementsNavigation == null && !this.DontLazyLoad)
        {
          // If this screen's Id is not in the cache, the loop never matches and
          // _elementsNavigation stays null.
          if (Ecran.Ecrans != null)
          {
            foreach (Ecran ecran in Ecran.Ecrans)
            {
              // The tree is loaded only for the instance held in the shared cache; any other
              // instance with the same Id gets a clone of that tree instead of querying again.
              if (ecran.Id == this.Id)
              {
                if (ecran == this)
                {
                  // Branche utilisée pour MSSQL 2000 et antérieur :
                  // (Utilisation de CTE, non supportées en 2000)
                  if (DatabaseUtil.GetSQLServerVersionNumber(Ralbenex.Common.Data.DataManager.GetConnectionString(typeof(ElementNavigation)).ConnectionString) <= 8)
                  {
                    // Chargement de tous les éléments de navigation
                    StoredObjectList<ElementNavigation> elementsNav = StoredObject<ElementNavigation>.LoadCollection("ID_MODULE IS NULL", "ORDRE");

                    // Filtre les éléments pour ne garder que ceux qui appartiennent à cet écran
                    this._elementsNavigation = new StoredObjectList<ElementNavigation>(elementsNav.FindAll(en => en.IdEcran == this.Id));

                    // Charge récursivement les éléments de navigation
                    foreach (ElementNavigation elNav in _elementsNavigation)
                    {
                      // Property-change events are suppressed while the tree is attached, so
                      // setting Ecran and loading children does not mark elements as modified;
                      // they are switched back on once the subtree is built.
                      elNav.RaisePropertyChangedEvents = false;
                      elNav.Ecran = this;

                      ElementNavigation.ChargerElementsNavigationRecursivement(elNav, elementsNav);
                      elNav.RaisePropertyChangedEvents = true;
                    }
                  }
                  // MSSQL 2005 et > supportent les CTE :
                  else
                  {
                    // Chargement de toute la hierarchie d'une traite
                    StringBuilder sb = new StringBuilder();
                    // The recursive CTE starts from the rows whose ID_ECRAN is this screen and
                    // then repeatedly joins children on ID_ELEMENT_NAVIGATION_PARENT, so the whole
                    // subtree comes back in one query.
                    sb.Append(" with ELEMNAV([ID_ELEMENT_NAVIGATION], [LIBELLE], [CODE], [ORDRE], [GARDE_CONTEXTE], [DEPILE], [TOUT_LE_MONDE], [VISIBLE_SI_INACCESSIBLE], [COMMENTAIRE], [ID_ELEMENT_NAVIGATION_PARENT], [ID_ECRAN_DESTINATION], [ID_MODULE], [ID_ECRAN], [ID_DROIT], [DATE_CREATION], [DATE_DERNIERE_MODIF]) ");
                    sb.Append(" AS ");
                    sb.Append(" ( ");
                    sb.Append(" select [ID_ELEMENT_NAVIGATION], [LIBELLE], [CODE], [ORDRE], [GARDE_CONTEXTE], [DEPILE], [TOUT_LE_MONDE], [VISIBLE_SI_INACCESSIBLE], [COMMENTAIRE], [ID_ELEMENT_NAVIGATION_PARENT], [ID_ECRAN_DESTINATION], [ID_MODULE], [ID_ECRAN], [ID_DROIT], [DATE_CREATION], [DATE_DERNIERE_MODIF] from secunav.ELEMENT_NAVIGATION where ID_ECRAN ='");
                    sb.Append(this.Id);
                    sb.Append("' ");
                    sb.Append(" UNION ALL ");
                    sb.Append(" select en.[ID_ELEMENT_NAVIGATION], en.[LIBELLE], en.[CODE], en.[ORDRE], en.[GARDE_CONTEXTE], en.[DEPILE], en.[TOUT_LE_MONDE], en.[VISIBLE_SI_INACCESSIBLE], en.[COMMENTAIRE], en.[ID_ELEMENT_NAVIGATION_PARENT], en.[ID_ECRAN_DESTINATION], en.[ID_MODULE], en.[ID_ECRAN], en.[ID_DROIT], en.[DATE_CREATION], en.[DATE_DERNIERE_MODIF] ");
                    sb.Append(" from secunav.ELEMENT_NAVIGATION en ");
                    sb.Append(" inner join ELEMNAV parent ON en.ID_ELEMENT_NAVIGATION_PARENT = parent.ID_ELEMENT_NAVIGATION ");
                    sb.Append(" ) ");
                    // Ordering by parent and then ORDRE keeps siblings in display order when the
                    // recursive loader builds each level.
                    sb.Append(" select [ID_ELEMENT_NAVIGATION], [LIBELLE], [CODE], [ORDRE], [GARDE_CONTEXTE], [DEPILE], [TOUT_LE_MONDE], [VISIBLE_SI_INACCESSIBLE], [COMMENTAIRE], [ID_ELEMENT_NAVIGATION_PARENT], [ID_ECRAN_DESTINATION], [ID_MODULE], [ID_ECRAN], [ID_DROIT], [DATE_CREATION], [DATE_DERNIERE_MODIF] from ELEMNAV ORDER BY ID_ELEMENT_NAVIGATION_PARENT, ORDRE ");
                    StoredObjectList<ElementNavigation> elementsNav = StoredObject<ElementNavigation>.LoadCollection(sb.ToString(), false, null, null, string.Empty);
                    // Only rows with no parent become roots; their descendants stay in elementsNav
                    // and are attached by ChargerElementsNavigationRecursivement.
                    this._elementsNavigation = new StoredObjectList<ElementNavigation>(elementsNav.FindAll(en => en.IdElementNavigationParent == Guid.Empty));

                    foreach (ElementNavigation elNav in _elementsNavigation)
                    {
                      elNav.RaisePropertyChangedEvents = false;
                      elNav.Ecran = this;

                      ElementNavigation.ChargerElementsNavigationRecursivement(elNav, elementsNav);
                      elNav.RaisePropertyChangedEvents = true;
                    }
                  }
                }
                else
                {
                  // The link pair maps the cached screen to this instance so that the cloned
                  // elements point back to this Ecran rather than to the cached one.
                  List<System.Collections.DictionaryEntry> links = new List<System.Collections.DictionaryEntry>();
                  links.Add(new System.Collections.DictionaryEntry(ecran, this));
                  this._elementsNavigation = (StoredObjectList<ElementNavigation>)ecran.ElementsNavigation.Clone(links);
                }
                break;
              }
            }
          }

          // The handler is hooked only when a list was obtained, so reordering on add, delete,
          // move or reset applies to loaded trees alone.
          if (this._elementsNavigation != null)
          {
            this._elementsNavigation.ListChanged += new ItemListChangedEventHandler<ElementNavigation>(_elementsNavigation_ListChanged);
          }
        }
        return this._elementsNavigation;
      }
      set
      {
        if (value != this._elementsNavigation)
        {
          if (_elementsNavigation != null)
          {
            // The handler is detached from the old list before replacement so edits to the
            // discarded list no longer reorder elements.
            this._elementsNavigation.ListChanged -= new ItemListChangedEventHandler<ElementNavigation>(_elementsNavigation_ListChanged);
            _elementsNavigation.ParentObject = null;
          }
          this._elementsNavigation = value;
          if (value != null)
          {
            this._elementsNavigation.ListChanged += new ItemListChangedEventHandler<ElementNavigation>(_elementsNavigation_ListChanged);
            NotifyChange();
          }
        }
      }
    }

    /// <summary>
    /// Obtient les favoris qui pointent sur cet écran.
    /// </summary>
    [PropertyStorageInfo(true)]
    public StoredObjectList<Favori> Favoris
    {
      get
      {
        if (_favoris == null && !this.DontLazyLoad)
        {
          _favoris = LoadCollection<Favori>();
        }
        return this._favoris;
      }
      set
      {
        this._favoris = value;
      }
    }

    /// <summary>
    /// Obtient les droits spécifiques qu'une personne doit avoir pour accèder à cet écran.
    /// </summary>
    [PropertyStorageInfo(true)]
    public StoredObjectList<Droit> DroitsEcran
    {
      get
      {
        if (_droitsEcran == null && !this.DontLazyLoad)
        {
          // The rights are read through a stored procedure keyed by this screen's Id rather than
          // by a column filter.
          _droitsEcran = StoredObject<Droit>.LoadCollection("secunav.S_DroitsPourEcran", true, new string[] { "@IdEcran" }, new object[] { this.Id }, string.Empty);
          if (this._droitsEcran != null)
          {
            // Any change to the rights list marks this screen as changed under DroitsEcran.
            this._droitsEcran.ListChanged += new ItemListChangedEventHandler<Droit>(delegate(RalbenexList<Droit> sender, ItemListChangedEventArgs<Droit> e)
            {
              this.NotifyChange("DroitsEcran");
            });
            this._droitsEcran.ChangeSaved += new StoredObjectList<Droit>.ChangeSavedEventHandler(droitsEcran_ChangeSaved);
          }
        }
        return this._droitsEcran;
      }
      set
      {
        this._droitsEcran = value;
      }
    }

    #endregion

    /// <summary>
    /// Rights added to or removed from DroitsEcran are saved through the link procedures instead of
    /// the default save; Handled tells the list the change is already stored.
    /// </summary>
    void droitsEcran_ChangeSaved(StoredObjectList<Droit> sender, Data.ChangeSavedEventArgs<Droit> e)
    {
      if (e.ItemChangedType == System.ComponentModel.ListChangedType.ItemAdded)
      {
        try
        {
          // A right that is not yet in the database is saved first, so the link insert refers to
          // an existing row.
          if (!e.ChangedItem.CreatedInDb)
          {
            e.ChangedItem.Save();
          }

          ExecuteCommand("secunav.I_AjouteDroitEcran", true, new string[] { "@IdDroit", "@IdEcran" }, new object[] { e.ChangedItem.Id, this.Id });
          e.Handled = true;
        }
        catch (RecordAlreadyExistsException) { }
        catch (Exception ex)
        {
          throw new SecuNavException(string.Format("Erreur lors de l'ajout du droit {0} pour l'écran {1}.", e.ChangedItem.Libelle, this.Titre), ex);
        }
      }
      else if (e.ItemChangedType == System.ComponentModel.ListChangedType.ItemDeleted)
      {
        try
        {
          ExecuteCommand("secunav.D_SupprimeDroitEcran", true, new string[] { "@IdDroit", "@IdEcran" }, new object[] { e.ChangedItem.Id, this.Id });
          e.Handled = true;
        }
        catch (Exception ex)
        {
          throw new SecuNavException(string.Format("Erreur lors de la suppression du droit {0} pour l'utilisateur {1}.", e.ChangedItem.Libelle, this.Titre), ex);
        }
      }
    }

    /// <summary>
    /// Gère en interne les changements intervenus sur la liste des ElementsNavigation associés à l'écran.
    /// </summary>
    private void _elementsNavigation_ListChanged(RalbenexList<ElementNavigation> sender, ItemListChangedEventArgs<ElementNavigation> e)
    {
      if (e.ItemChangedType == System.ComponentModel.ListChangedType.ItemAdded
        || e.ItemChangedType == System.ComponentModel.ListChangedType.ItemDeleted
        || e.ItemChangedType == System.ComponentModel.ListChangedType.ItemMoved
         || e.ItemChangedType == System.ComponentModel.ListChangedType.Reset)
      {
        ElementNavigation.Ordonner(_elementsNavigation, e.ItemChangedType, e.ChangedItem);
      }
    }

    /// <summary>
    /// Charge de manière récursive les éléments de navigation de chacun des écrans.
    /// </summary>
    private void ChargerElementsNavigationsFils()
    {
      foreach (ElementNavigation el in ElementsNavigation)
      {
        el.ChargerElementsNavigationsFils();
      }
    }

    /// <summary>
    /// Retourne le code de l'écran.
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      return Code;
    }

    /// <summary>
    /// Permet de supprimer l'instance courante dans la base de données.
    /// </summary>
    /// <param name="transaction">Objet de type <see cref="DataTransaction"/> dans lequel doit s'exécuter l'opération.</param>
    public override void Delete(DataTransaction transaction)
    {
      // Mise à null id_ecran_destination
      StoredObjectList<ElementNavigation> elnavr = LoadCollection<ElementNavigation>("ID_ECRAN_DESTINATION");
      foreach (ElementNavigation elnav in elnavr)
      {
        elnav.IdEcranDestination = Guid.Empty;
      }

      // Supprime les éléments de navigation de l'écran
      StoredObjectList<ElementNavigation> elnavs = LoadCollection<ElementNavigation>("ID_ECRAN");
      foreach (ElementNavigation elnav in elnavs)
      {
        elnav.Delete(transaction);
      }
      elnavr.Save(transaction);

      // Supprime l'Ecran
      base.Delete(transaction);
    }

    /// <summary>
    /// Obtient l'instance de l'écran en prenant en compte le cache.
    /// </summary>
    /// <param name="idEcran">Identifiant de l'écran.</param>
    /// <returns>Ecran</returns>
    public static Ecran LoadInstanceFromId(System.Guid idEcran)
    {
      // The cache is searched first so callers share one instance per Id; a database hit is added
      // to the cache so later calls return that same object.
      foreach (Ecran elEcran in Ecrans)
      {
        if (elEcran.Id == idEcran)
        {
          return elEcran;
        }
      }

      Ecran xEcran = Ecran.LoadInstanceFromId<Ecran>(idEcran);
      if (xEcran != null)
      {
        Ecrans.Add(xEcran);
      }
      return xEcran;
    }

    /// <summary>
    /// Obtient un écran à partir du library name du module et du code
    /// de l'écran.
    /// </summary>
    /// <param name="codeModule">Le library name du module.</param>
    /// <param name="codeEcran">Le code de l'écran.</param>
    /// <returns>Retourne l'écran.</returns>
    public static Ecran LoadInstanceFromCode(string codeModule, string codeEcran)
    {
      foreach (Ecran elEcran in Ecrans)
      {
        // IdModuleStocke is compared with codeModule directly, so the module parameter must be the
        // stored ID_MODULE value.
        if (elEcran.IdModuleStocke == codeModule && elEcran.Code == codeEcran)
        {
          return elEcran;
        }
      }

      // Both values go through SQLUtil.ToSql before being concatenated into the filter.
      Ecran xEcran = Ecran.LoadInstanceFromCustomFilter("ID_MODULE = " + SQLUtil.ToSql(codeModule) + " AND CODE = " + SQLUtil.ToSql(codeEcran));
      if (xEcran != null)
      {
        Ecrans.Add(xEcran);
      }
      return xEcran;
    }

    /// <summary>
    /// Screens of the module are loaded from the database, then each entry already cached is
    /// swapped for the cached instance and the others are added to the cache, so both lists share
    /// the same objects.
    /// </summary>
    internal static StoredObjectList<Ecran> LoadCollectionPourModule(Module module)
    {
      StoredObjectList<Ecran> ecrans = module.LoadCollection<Ecran>();
      bool ecranEnCache = false;
      if (ecrans != null)
      {
        for (int i = 0; i < ecrans.Count; i++)
        {
          Ecran ecran = ecrans[i];
          ecranEnCache = false;
          foreach (Ecran ecranCache in Ecrans)
          {
            if (ecran.Id == ecranCache.Id)
            {
              // remplace l'écran de la liste par l'écran déjà en cache
              ecrans[i] = ecranCache;
              ecranEnCache = true;
              break;
            }
          }
          if (!ecranEnCache)
          {
            // On ajoute l'écran au cache
            Ecrans.Add(ecran);
          }
        }
      }
      return ecrans;
    }

    /// <summary>
    /// Vide le cache des Ecrans.
    /// </summary>
    /// <remarks>Permet de forcer un rechargement et d'appliquer les dernières modifications sur la navigation.</remarks>
    public static void ViderCacheEcrans()
    {
      if (_ecrans != null)
      {
        _ecrans.Clear();
      }
    }

    /// <summary>
    /// Ajoute l'instance de l'écran courant au cache.
    /// </summary>
    public void AjouterAuCache()
    {
      _ecrans.Add(this);
    }
  }
}

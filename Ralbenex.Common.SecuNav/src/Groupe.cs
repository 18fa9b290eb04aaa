using System;
using System.Collections.Generic;
using Ralbenex.Common.Data;
using Ralbenex.Common.Collections;

namespace Ralbenex.Common.SecuNav
{
    /// <summary>
    /// <para>
    /// Classe représentant un groupe.
    /// Un groupe regroupe des utilisateurs et des droits.
    /// </para>
    /// </summary>
    [StorageInfo("SecuNav.GROUPE", "ID_GROUPE", "Ralbenex.Common.SecuNav.Authentification", "Ralbenex.Common.SecuNav", "DATE_CREATION", "DATE_DERNIERE_MODIF")]
    [Serializable]
    public class Groupe : StoredObject<Groupe, Guid>
    {
        # region Champs

        /// <summary>
        /// Le nom du groupe.
        /// </summary>
        private string _nom;
        
        /// <summary>
        /// Le code du groupe.
        /// </summary>
        private string _code;

        /// <summary>
        /// La description du groupe.
        /// </summary>
        private string _description;
        
        /// <summary>
        /// Les utilisateurs membres de ce groupe.
        /// </summary>
        private StoredObjectList<Utilisateur> _utilisateurs;

        /// <summary>
        /// Les utilisateurs du groupe par périmètre.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        private PerimetreCollection<Utilisateur> _utilisateursPerimetres;
        
        /// <summary>
        /// Liste des droits du groupe
        /// </summary>
        private StoredObjectList<Droit> _droits;

        # endregion

        # region Propriétés

        /// <summary>
        /// Obtient ou définit le nom du groupe.
        /// </summary>
        [StorageInfo("NOM")]
        public string Nom
        {
            get { return _nom; }
            set
            {
                _nom = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit le code du groupe.
        /// </summary>
        [StorageInfo("CODE")]
        public string Code
        {
            get { return _code; }
            set
            {
                _code = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit la description du groupe.
        /// </summary>
        [StorageInfo("DESCRIPTION")]
        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                NotifyChange();
            }
        }

        /// <summary>
        /// Obtient ou définit les utilisateurs membres de ce groupe.
        /// </summary>
        [PropertyStorageInfo(true)]
        public StoredObjectList<Utilisateur> Utilisateurs
        {
            get
            {
                if (_utilisateurs == null)
                {
                    ChargerUtilisateurs();
                }

                return _utilisateurs;
            }
            set
            {
                _utilisateurs = value;
                if (_utilisateurs != null)
                {
                    // The handlers are attached to each new list. Assigning the same list again
                    // would attach them a second time, and each change would then be saved twice.
                    _utilisateurs.ListChanged += new ItemListChangedEventHandler<Utilisateur>(delegate(RalbenexList<Utilisateur> sender, ItemListChangedEventArgs<Utilisateur> e) { NotifyChange("Utilisateurs"); });
                    _utilisateurs.ChangeSaved += new StoredObjectList<Utilisateur>.ChangeSavedEventHandler(_utilisateurs_ChangeSaved);
                }
            }
        }

        /// <summary>
        /// Obtient ou définit les utilisateurs du groupe par périmètre.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public PerimetreCollection<Utilisateur> UtilisateursPerimetres
        {
            get
            {
                if (_utilisateursPerimetres == null)
                {
                    ChargerUtilisateurs();
                }

                return _utilisateursPerimetres;
            }
            set
            {
                _utilisateursPerimetres = value;
                if (_utilisateursPerimetres != null)
                {
                    _utilisateursPerimetres.DictionaryChanged += new EventHandler(delegate(object sender, EventArgs e) { NotifyChange("UtilisateursPerimetres"); });
                    _utilisateursPerimetres.ChangeSaved += new EventHandler<ChangeSavedEventArgs<Utilisateur>>(_utilisateursPerimetres_ChangeSaved);
                }
            }
        }
        
        /// <summary>
        /// Obtient ou définit les droits du groupe
        /// </summary>
        [PropertyStorageInfo(true)]
        public StoredObjectList<Droit> Droits
        {
            get
            {
                // Rights are loaded only when lazy loading is on. The handlers are attached here,
                // and also when the list is first loaded, so that additions and removals are
                // persisted.
                if (_droits == null && !this.DontLazyLoad)
                {
                    _droits = StoredObject<Droit>.LoadCollection("secunav.S_DroitsPourGroupe", true, new string[] { "@IdGroupe" }, new object[] { this.Id }, string.Empty);

                    if (_droits != null)
                    {
                        _droits.ListChanged += new ItemListChangedEventHandler<Droit>(delegate(RalbenexList<Droit> sender, ItemListChangedEventArgs<Droit> e) { NotifyChange("Droits"); });
                        _droits.ChangeSaved += new StoredObjectList<Droit>.ChangeSavedEventHandler(droits_ChangeSaved);
                    }
                }
                
                return _droits;
            }
            set
            {
                // A list assigned here gets no handlers, so its later additions and removals are
                // not saved to the database.
                _droits = value;
            }
        }
        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public Groupe()
        {
        }

        # endregion

        # region Méthodes Privées

        /// <summary>
        /// Permet d'enregistrer un droit.
        /// </summary>
        /// <param name="sender">La liste des droits.</param>
        /// <param name="e">Les arguments de l'évènement.</param>
        private void droits_ChangeSaved(StoredObjectList<Droit> sender, ChangeSavedEventArgs<Droit> e)
        {
            if (e.ItemChangedType == System.ComponentModel.ListChangedType.ItemAdded)
            {
                try
                {
                    // The right is saved first so that its Id exists before the group-right link
                    // row is inserted.
                    if (!e.ChangedItem.CreatedInDb)
                        e.ChangedItem.Save();

                    ExecuteCommand("secunav.I_AjouteDroitGroupe", true, new string[] { "@IdDroit", "@IdGroupe" }, new object[] { e.ChangedItem.Id, this.Id });
                    // Handled is set only after the link row is written. If the row already
                    // exists, Handled stays false.
                    e.Handled = true;
                }
                catch (RecordAlreadyExistsException)
                { 
                    // Objet déjà créé
                }
                catch (Exception ex)
                {
                    throw new SecuNavException(string.Format("Erreur lors de l'ajout du droit {0} au groupe {1}.", e.ChangedItem.Libelle, this.Nom), ex);
                }
            }
            else if (e.ItemChangedType == System.ComponentModel.ListChangedType.ItemDeleted)
            {
                try
                {
                    ExecuteCommand("secunav.D_SupprimeDroitGroupe", true, new string[] { "@IdDroit", "@IdGroupe" }, new object[] { e.ChangedItem.Id, this.Id });
                    e.Handled = true;
                }
                catch (Exception ex)
                {
                    throw new SecuNavException(string.Format("Erreur lors de la suppression du droit {0} pour le groupe {1}.", e.ChangedItem.Libelle, this.Nom), ex);
                }
            }
        }

        /// <summary>
        /// Permet de charger les utilisateurs d'un groupe.
        /// </summary>
        private void ChargerUtilisateurs()
        {
            try
            {
                // When lazy loading is off, both fields stay null, and each later read of
                // Utilisateurs or UtilisateursPerimetres tries the load again.
                if (this.DontLazyLoad)
                    return;

                // Members come back in a single result and are sorted into the two collections by
                // InfosComplementaires: "GLOBAL" marks global membership, and any other value is
                // used as the code of a scope (périmètre).
                StoredObjectList<Utilisateur> utilisateurs = StoredObject<Utilisateur>.LoadCollection("secunav.S_UtilisateursPourGroupe",
                    true,
                    new string[] { "@IdGroupe" },
                    new object[] { Id },
                    "PERIMETRE.CODE");

                // Both collections are assigned through the property setters so that their change
                // and save handlers are attached. Assigning the fields directly would leave later
                // edits unpersisted.
                this.Utilisateurs = new StoredObjectList<Utilisateur>();
                this.UtilisateursPerimetres = new PerimetreCollection<Utilisateur>();

                if (utilisateurs != null)
                {
                    foreach (Utilisateur utilisateur in utilisateurs)
                    {
                        // Items are added with false, so loading them does not raise a change that
                        // would be saved back as a new membership.
                        if (utilisateur.InfosComplementaires == "GLOBAL")
                            _utilisateurs.Add(utilisateur, false);
                        else
                            _utilisateursPerimetres[(string)utilisateur.InfosComplementaires].Add(utilisateur, false);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new SecuNavException("Erreur lors du chargement des utilisateurs du groupe \"" + this.ToString() + "\"", ex);
            }
        }

        /// <summary>
        /// Méthode permettant d'enregistrer la suppression d'un utilisateur dans le groupe.
        /// </summary>
        /// <param name="utilisateur">L'utilisateur à enregistrer.</param>
        private void EnregistrerSuppressionUtilisateur(Utilisateur utilisateur, string codePerimetre)
        {
            try
            {
                if (string.IsNullOrEmpty(codePerimetre))
                    codePerimetre = "GLOBAL";

                ExecuteCommand("secunav.D_SupprimeUtilisateurMembre",
                    true,
                    new string[] { "@IdGroupe", "@IdUtilisateur", "@CodePerimetre" },
                    new object[] { Id, utilisateur.Id, codePerimetre });
            }
            catch (Exception ex)
            {
                throw new SecuNavException(string.Format("Erreur lors de la suppression de l'utilisateur {0} du groupe {1}.", utilisateur.NomAffiche, this.Nom), ex);
            }
        }

        /// <summary>
        /// Méthode permettant d'enregistrer un utilisateur dans le groupe.
        /// </summary>
        /// <param name="utilisateur">L'utilisateur à enregistrer.</param>
        private void EnregistrerAjoutUtilisateur(Utilisateur utilisateur, string codePerimetre)
        {
            try
            {
                // The user must exist in the database before the membership row that refers to its
                // Id can be inserted.
                if (!utilisateur.CreatedInDb)
                    utilisateur.Save();

                // A null or empty scope means global membership and is stored under the same
                // "GLOBAL" code that ChargerUtilisateurs reads back.
                if (string.IsNullOrEmpty(codePerimetre))
                    codePerimetre = "GLOBAL";

                ExecuteCommand("secunav.I_AjouteUtilisateurMembre",
                    true,
                    new string[] { "@IdGroupe", "@IdUtilisateur", "@CodePerimetre" },
                    new object[] { Id, utilisateur.Id, codePerimetre });
            }
            catch (RecordAlreadyExistsException)
            {
                // Lance cette exception si l'utilisateur est déjà membre du groupe
            }
            catch (Exception ex)
            {
                throw new SecuNavException(string.Format("Erreur lors de l'ajout de l'utilisateur {0} dans le groupe {1}.", utilisateur.NomAffiche, this.Nom), ex);
            }
        }

        /// <summary>
        /// Méthode permettant d'enregistrer les modifications dans la liste des utilisateurs par périmètre.
        /// </summary>
        /// <param name="sender">La liste des utilisateurs.</param>
        /// <param name="e">Les arguments de l'évènement.</param>
        private void _utilisateursPerimetres_ChangeSaved(object sender, ChangeSavedEventArgs<Utilisateur> e)
        {
            switch (e.ItemChangedType)
            {
                case System.ComponentModel.ListChangedType.ItemAdded:
                // ItemChanged is stored as an insert too. The insert ignores
                // RecordAlreadyExistsException, so repeating it for an existing member has no
                // effect.
                case System.ComponentModel.ListChangedType.ItemChanged:
                    // The scope code is read from the collection while it is saving, so this
                    // handler is only meaningful while UtilisateursPerimetres.Save is running.
                    this.EnregistrerAjoutUtilisateur(e.ChangedItem, this.UtilisateursPerimetres.CodePerimetreEnCoursDenregistrement);
                    e.Handled = true;
                    break;

                case System.ComponentModel.ListChangedType.ItemDeleted:
                    this.EnregistrerSuppressionUtilisateur(e.ChangedItem, this.UtilisateursPerimetres.CodePerimetreEnCoursDenregistrement);
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Méthode permettant d'enregistrer les modifications dans la liste des utilisateurs.
        /// </summary>
        /// <param name="sender">La liste des utilisateurs.</param>
        /// <param name="e">Les arguments de l'évènement.</param>
        private void _utilisateurs_ChangeSaved(StoredObjectList<Utilisateur> sender, ChangeSavedEventArgs<Utilisateur> e)
        {
            switch (e.ItemChangedType)
            {
                case System.ComponentModel.ListChangedType.ItemAdded:
                // Changes to the global list are stored with a null scope, which is recorded as
                // "GLOBAL".
                case System.ComponentModel.ListChangedType.ItemChanged:
                    this.EnregistrerAjoutUtilisateur(e.ChangedItem, null);
                    e.Handled = true;
                    break;

                case System.ComponentModel.ListChangedType.ItemDeleted:
                    this.EnregistrerSuppressionUtilisateur(e.ChangedItem, null);
                    e.Handled = true;
                    break;
            }
        }
        # endregion

        # region Méthodes

        /// <summary>
        /// <para>
        /// Effectue des tests sur les propriétés avant d'enregistrer l'objet par appel à base.Save().
        /// </para>
        /// </summary>
        public override void Save()
        {
            try
            {
                if (string.IsNullOrEmpty(Nom))
                    throw new SecuNavException("Un groupe ne peut pas être créé sans nom.");

                // Both branches save the same way. Only the first save of a new group writes the
                // creation to the log.
                if (!CreatedInDb)
                {
                    base.Save(null);
                    // Scoped members are saved after the group, because their membership rows
                    // refer to the group's Id.
                    this.UtilisateursPerimetres.Save(null);

                    Log.Write("SecuNav : Module sécurité", string.Format("Le groupe \"{0}\" a été créé.", Nom), LogType.Information);
                }
                else
                {
                    base.Save(null);
                    this.UtilisateursPerimetres.Save(null);
                }
            }
            catch (Exception e)
            {
                throw new SecuNavException(string.Format("Erreur lors de l'enregistrement du groupe \"{0}\"", Nom), e);
            }
        }

        /// <summary>
        /// <para>
        /// Enregistre l'objet et les utilisateurs par périmètre dans la transaction donnée.
        /// </para>
        /// </summary>
        public override void Save(global::Ralbenex.Common.Data.DataTransaction transaction)
        {
            base.Save(transaction);
            this.UtilisateursPerimetres.Save(transaction);
        }

        /// <summary>
        /// Méthode surchargée -- voir classe de base.
        /// </summary>
        /// <returns>Le nom du groupe.</returns>
        public override string ToString()
        {
            return Nom;
        }

        /// <summary>
        /// <para>
        /// Méthode permettant de charger la liste des utilisateurs non membres du groupe.
        /// </para>
        /// </summary>
        /// <returns>
        /// La liste des utilisateurs non membres du groupe.
        /// </returns>
        public StoredObjectList<Utilisateur> ObtenirUtilisateursNonMembres()
        {
            try
            {
                // The helper with false turns lazy loading on for the duration of the block, so
                // Utilisateurs is loaded from the database here.
                using (DontLazyLoadHelper helper = new DontLazyLoadHelper(this, false))
                {
                    StoredObjectList<Utilisateur> tousLesUtilisateurs = StoredObject<Utilisateur>.LoadAll();

                    foreach (Utilisateur utilisateurDuGroupe in Utilisateurs)
                    {
                        // Users are removed through the list's own equality test. Two separate
                        // instances are only removed if Utilisateur treats them as equal.
                        tousLesUtilisateurs.Remove(utilisateurDuGroupe);
                    }

                    return tousLesUtilisateurs;
                }
            }
            catch (Exception e)
            {
                throw new SecuNavException(string.Format("Erreur lors du chargement des utilisateurs non membres pour le groupe \"{0}\"", Nom), e);
            }
        }

        /// <summary>
        /// <para>
        /// Méthode permettant d'obtenir les droits que le groupe ne possède pas.
        /// </para>
        /// </summary>
        /// <param name="idModule">L'identifiant du module.</param>
        /// <returns>Une liste de droits <see cref="Droit"/></returns>
        public StoredObjectList<Droit> ObtenirDroitsQueLeGroupeNePossedePas(string idModule)
        {
            try
            {
                using (DontLazyLoadHelper helper = new DontLazyLoadHelper(this, false))
                {
                    StoredObjectList<Droit> droitsNonPossdesParLeGroupe = new StoredObjectList<Droit>();
                    StoredObjectList<Droit> tousLesDroits = Droit.LoadAll();

                    foreach (Droit droit in tousLesDroits)
                    {
                        // Content rights and rights granted to everyone are left out, so they are
                        // never offered for assignment to the group.
                        if (!droit.SurContenu && idModule == droit.IdModule && !Droits.Contains(droit) && !droit.ToutLeMonde)
                            droitsNonPossdesParLeGroupe.Add(droit);
                    }

                    return droitsNonPossdesParLeGroupe;
                }
            }
            catch (Exception e)
            {
                throw new SecuNavException(string.Format("Erreur lors de l'obtention des droits que le groupe \"{0}\" ne possède pas pour le module \"{1}\"", Nom, idModule), e);
            }
        }

        /// <summary>
        /// <para>
        /// Méthode permettant d'obtenir les droits que le groupe possède.
        /// </para>
        /// </summary>
        /// <param name="idModule">L'identifiant du module.</param>
        /// <returns>Une liste de droits <see cref="Droit"/></returns>
        public StoredObjectList<Droit> ObtenirDroitsGroupeSurFonctionalite(string idModule)
        {
            try
            {
                using (DontLazyLoadHelper helper = new DontLazyLoadHelper(this, false))
                {
                    StoredObjectList<Droit> liste = new StoredObjectList<Droit>();
                    StoredObjectList<Droit> totalDroits = Droit.LoadAll();

                    foreach (Droit droit in totalDroits)
                    {
                        // Content rights are excluded here as well, even when the group holds
                        // them.
                        if (!droit.SurContenu && idModule == droit.IdModule && Droits.Contains(droit))
                            liste.Add(droit);
                    }

                    return liste;
                }
            }
            catch (Exception e)
            {
                throw new SecuNavException(string.Format("Erreur lors de l'obtention des droits de l'utilisateur \"{0}\" pour le module \"{1}\"", Nom, idModule), e);
            }
        }

        /// <summary>
        /// Méthode de suppression.
        /// </summary>
        public override void Delete()
        {
            try
            {
                base.Delete();
                Log.Write("SecuNav : Module sécurité", string.Format("Le groupe \"{0}\" a été supprimé.", Nom), LogType.Information);
            }
            catch (Exception ex)
            {
                throw new SecuNavException(string.Format("Erreur lors de la suppression du groupe \"{0}\"", Nom), ex);
            }
        }

        /// <summary>
        /// Obtenir une donnée du groupe d'utilisateurs par sa clé
        /// </summary>
        /// <param name="cle">La clé de la donnée</param>
        /// <param name="codeModule">Le code du module demandeur</param>
        /// <returns>La valeur de la donnée</returns>
        public string ObtenirDonnee(string cle, string codeModule)
        {
            StoredObjectList<Donnee> liste = Donnee.LoadDonneesGroupeFromCle(cle, Id, codeModule);

            if (liste == null || liste.Count == 0)
                return null;

            return liste[0].Valeur;
        }

        /// <summary>
        /// Obtenir une donnée du groupe d'utilisateurs par sa clé
        /// </summary>
        /// <param name="cle">La clé de la donnée</param>
        /// <param name="codeModule">Le code du module demandeur</param>
        /// <returns>La liste des valeurs associées à la donnée</returns>
        public List<String> ObtenirDonnees(string cle, string codeModule)
        {
            StoredObjectList<Donnee> liste = Donnee.LoadDonneesGroupeFromCle(cle, Id, codeModule);

            List<String> ret = new List<string>();

            if(liste != null)
                foreach (Donnee donnee in liste)
                {
                    ret.Add(donnee.Valeur);
                }

            return ret;
        }

        /// <summary>
        /// Méthode permettant de mettre à jour une donnée groupe. si la donnée n'existe pas elle est crée
        /// </summary>
        /// <param name="cle">clé de la donnée</param>
        /// <param name="valeur">valeur de la donnée</param>
        /// <param name="codeModule">code du module</param>
        public void MettreAJourDonnee(string cle, string valeur, string codeModule)
        {
            try
            {
                StoredObjectList<Donnee> liste = Donnee.LoadDonneesGroupeFromCle(cle, Id, codeModule);

                // The code reads Count directly, so it relies on the loader returning an empty
                // list rather than null when no value exists.
                if (liste.Count == 0)
                {
                    Donnee donnee = new Donnee();
                    donnee.Groupe = this;
                    donnee.Cle = cle;
                    donnee.Valeur = valeur;
                    donnee.IdModule = codeModule;

                    donnee.Save();
                }
                else
                {
                    if (liste[0].Valeur != valeur)
                    {
                        liste[0].Valeur = valeur;
                        liste[0].Save();
                    }

                    // After the update, any extra values for the same key are deleted, so the key
                    // ends up with a single value. For example, with 3 rows, rows 1 and 2 are
                    // deleted.
                    for (int i = 1; i < liste.Count; i++)
                    {
                        liste[i].Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                throw new SecuNavException(string.Format("Erreur lors de la mise à jour de la donnée groupe ayant pour clé \"{0}\" dans le module ayant pour code \"{1}\" pour le groupe \"{2}\"", cle, codeModule, Nom), ex);
            }
        }

        /// <summary>
        /// Méthode permettant de mettre à jour une donnée groupe pour le groupe courant, idModule et la clé donnés
        /// Elle supprime de fait toutes les données dont la valeur n'est pas dans la liste associée 
        /// </summary>
        /// <param name="cle">La clé de la donnée</param>
        /// <param name="valeurs">La liste des valeurs associées à la donnée, si la valeur n'existe pas elle est créée</param>
        /// <param name="codeModule">Le code du module</param>
        public void MettreAJourDonnees(string cle, ICollection<string> valeurs, string codeModule)
        {
            try
            {
                StoredObjectList<Donnee> liste = Donnee.LoadDonneesGroupeFromCle(cle, Id, codeModule);

                // The matched values are removed from the caller's collection, so after the call
                // it holds only the values that were newly created. A read-only collection fails
                // here.
                foreach (Donnee donnee in liste)
                {
                    if (valeurs.Contains(donnee.Valeur))
                    {
                        // Each stored row uses up one occurrence. If the value "a" is stored twice
                        // and given once, the second "a" row is deleted.
                        valeurs.Remove(donnee.Valeur);
                    }
                    else
                    {
                        donnee.Delete();
                    }
                }

                foreach (string valeur in valeurs)
                {
                    Donnee donnee = new Donnee();
                    donnee.Groupe = this;
                    donnee.Cle = cle;
                    donnee.Valeur = valeur;
                    donnee.IdModule = codeModule;

                    donnee.Save();
                }
            }
            catch (Exception ex)
            {
                throw new SecuNavException(string.Format("Erreur lors de la mise à jour des données groupe ayant pour clé \"{0}\" dans le module ayant pour code \"{1}\" pour le groupe \"{2}\"", cle, codeModule, Nom), ex);
            }
        }

        /// <summary>
        /// Méthode permettant de supprimer les données groupe pour le groupe courant, le module et la clé donnés
        /// </summary>
        /// <param name="cle">La clé de la donnée</param>
        /// <param name="codeModule">Le code du module</param>
        public void SupprimerDonnees(string cle, string codeModule)
        {
            try
            {
                // Every value for the key, module and group is deleted in a single filtered
                // delete, with no row loaded first.
                StoredObject<Donnee>.DeleteCollection("CLE = " + SQLUtil.ToSql(cle) + " AND ID_MODULE = " + SQLUtil.ToSql(codeModule) + 
                    " AND ID_GROUPE = "+SQLUtil.ObjectValueToSqlString(this.Id));
            }
            catch (Exception ex)
            {
                throw new SecuNavException(string.Format("Erreur lors de la suppression des données groupe ayant pour clé \"{0}\" dans le module ayant pour code \"{1}\" pour le groupe \"{2}\"", cle, codeModule, Nom), ex);
            }
        }

        /// <summary>
        /// Charge un groupe à partir de son code.
        /// </summary>
        /// <param name="codeGroupe">Le code du groupe à charger.</param>
        /// <returns>Un groupe.</returns>
        public static Groupe LoadFromCode(string codeGroupe)
        {
            try
            {
                return LoadInstanceFromCustomFilter("CODE = " + SQLUtil.ToSql(codeGroupe));
            }
            catch (Exception e)
            {
                throw new SecuNavException(string.Format("Erreur lors de l'enregistrement du groupe \"{0}\"", codeGroupe), e);
            }
        }

        /// <summary>
        /// <para>
        /// Méthode pour obtenir les utilisateurs du groupe dans et au
        /// dessus du périmètre spécifié.
        /// </para>
        /// </summary>
        /// <param name="codePerimetre">Le code du périmètre.</param>
        /// <returns>
        /// La liste des utilisateurs du groupe dans et au dessus du périmètre spécifié.
        /// </returns>
        public StoredObjectList<Utilisateur> ObtenirUtilisateursPerimetreRecursiveAscendant(string codePerimetre)
        {
            using (DontLazyLoadHelper helper = new DontLazyLoadHelper(this, false))
            {
                StoredObjectList<Utilisateur> utilisateurs = null;
                Perimetre perimetreEnCours = Perimetre.LoadFromCode(codePerimetre);

                if (perimetreEnCours != null)
                {
                    // The result is a copy of the scope's list, so the parent scopes' users are
                    // not added into UtilisateursPerimetres itself. The method returns null when
                    // the code is unknown.
                    utilisateurs = new StoredObjectList<Utilisateur>(new List<Utilisateur>(UtilisateursPerimetres[codePerimetre]));

                    // The loop climbs the parent chain until it reaches a scope with no parent. A
                    // cycle in that chain would never end.
                    while (perimetreEnCours.IdPerimetreParent != null)
                    {
                        perimetreEnCours = perimetreEnCours.PerimetreParent;
                        
                        StoredObjectList<Utilisateur> utilisateursPerimetre = UtilisateursPerimetres[perimetreEnCours.Code];

                        foreach (Utilisateur utilisateur in utilisateursPerimetre)
                        {
                            if (!utilisateurs.Contains(utilisateur))
                                utilisateurs.Add(utilisateur);
                        }
                    }
                }

                return utilisateurs;
            }
        }

        /// <summary>
        /// <para>
        /// Méthode pour obtenir les utilisateurs du groupe dans et au
        /// dessous du périmètre spécifié.
        /// </para>
        /// </summary>
        /// <param name="codePerimetre">Le code du périmètre.</param>
        /// <returns>
        /// La liste des utilisateurs du groupe dans et au dessous du périmètre spécifié.
        /// </returns>
        public StoredObjectList<Utilisateur> ObtenirUtilisateursPerimetreRecursiveDescendant(string codePerimetre)
        {
            using (DontLazyLoadHelper helper = new DontLazyLoadHelper(this, false))
            {
                StoredObjectList<Utilisateur> utilisateurs = null;
                Perimetre perimetreEnCours = Perimetre.LoadFromCode(codePerimetre);

                if (perimetreEnCours != null)
                {
                    utilisateurs = new StoredObjectList<Utilisateur>(new List<Utilisateur>(UtilisateursPerimetres[codePerimetre]));

                    foreach (Perimetre enfant in perimetreEnCours.Perimetres)
                    {
                        // Each child is handled recursively, and every level merges its children
                        // into a copy of its list, so the scope lists themselves are left as they
                        // are.
                        StoredObjectList<Utilisateur> utilisateursPerimetre = ObtenirUtilisateursPerimetreRecursiveDescendant(enfant.Code);

                        foreach (Utilisateur utilisateur in utilisateursPerimetre)
                        {
                            if (!utilisateurs.Contains(utilisateur))
                                utilisateurs.Add(utilisateur);
                        }
                    }
                }

                return utilisateurs;
            }
        }

        /// <summary>
        /// Méthode permettant d'obtenir les périmètres appartenant au groupe pour un utilisateur
        /// </summary>
        /// <param name="utilisateur">L'utilisateur</param>
        /// <returns>La liste des périmètres</returns>
        public List<Perimetre> ObtenirPerimetresAppartenanceAuGroupe(Utilisateur utilisateur)
        {
            using (DontLazyLoadHelper helper = new DontLazyLoadHelper(this, false))
            {
                List<Perimetre> ret = new List<Perimetre>();

                // A global member belongs to the group in every scope, so all scopes are returned.
                if (Utilisateurs.Contains(utilisateur))
                {
                    foreach (Perimetre perim in Perimetre.LoadAll())
                    {
                        ret.Add(perim);
                    }

                    return ret;
                }

                foreach (string code in UtilisateursPerimetres.Keys)
                {
                    foreach (Utilisateur utilisateurDuPerim in UtilisateursPerimetres[code])
                    {
                        if (utilisateur.Equals(utilisateurDuPerim))
                        {
                            ret.Add(Perimetre.LoadFromCode(code));
                            // One match is enough for a scope. The break only leaves the inner
                            // loop, so the remaining scopes are still checked.
                            break;
                        }
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// Retourne tous les utilisateurs du groupe, sans distinction de périmètre
        /// </summary>
        /// <returns>La liste des utilisateurs du groupe</returns>
        public StoredObjectList<Utilisateur> ObtenirTousLesUtilisateurQuelqueSoitLePerimetre()
        {
            using (DontLazyLoadHelper helper = new DontLazyLoadHelper(this, false))
            {
                StoredObjectList<Utilisateur> ret = new StoredObjectList<Utilisateur>();

                foreach (Utilisateur user in Utilisateurs)
                {
                    ret.Add(user);
                }

                // Users are de-duplicated across the scopes. Global members are added first
                // without any check.
                foreach (StoredObjectList<Utilisateur> autresUtilisateurs in UtilisateursPerimetres.Values)
                {
                    foreach (Utilisateur user in autresUtilisateurs)
                    {
                        if (!ret.Contains(user))
                            ret.Add(user);
                    }
                }

                return ret;
            }
        }

        # endregion
    }
}

/*
 * Builds the form variables for a form as two lists of groups: available and selected. Each group
 * holds the clients or property objects of one variable type. Factories start from a single
 * property object or from a dossier, optionally narrowed by an act. The dossier path fills the
 * available list from the dossier's acts and clients, and the act path then adds the act's own
 * parties and properties to the selected list. Every addition goes through
 * AjouterVariableFormulaire, which merges into the group of that type and takes the same items out
 * of the other list. Callers read the result through GetVariableSelectionnee and NumberOf.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZalsaRen.Common;
using ZalsaRen.WinNotaires.Business;
using Ralbenex.WinNotaires.PervalBien.Ged;
using System.Collections.ObjectModel;
using System.Collections;
using System.Windows.Data;
using Ralbenex.GED.Metier;
using ZalsaRen.WinNotaires.Business.Perval;
using Ralbenex.WinNotaires.Business.Models;
using ZalsaRen.WinNotaires.Common;

namespace Ralbenex.WinNotaires.Business.Formulaire
{
    /// <summary>
    /// Instances come only from the static factories because the constructor is private.
    /// CreateFromBien leaves Dossier, Acte and FormulaireDB null, so code reading them must allow
    /// for that.
    /// </summary>
    public class VariablesFormulaire : NotifyPropertyChangeBase
    {
        #region Constructeur

        private VariablesFormulaire()
        {
            this.ItemsDisponiblesCollection = new ObservableCollection<VariableFomulaireModel>();
            // Each view wraps the observable collection created just before it, so the collection
            // must exist before the view is built. Adding or removing groups in the collection
            // shows up in the bound view.
            this.ItemsDisponiblesView = new ListCollectionView(ItemsDisponiblesCollection);
            this.ItemsSelectionnesCollection = new ObservableCollection<VariableFomulaireModel>();
            this.ItemsSelectionnesView = new ListCollectionView(ItemsSelectionnesCollection);
            // This fires only when whole groups are added to or removed from the selected list.
            // Items added inside an existing group's ItemsCollection do not raise it.
            this.ItemsSelectionnesCollection.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(ItemsSelectionnesCollection_CollectionChanged);
        }

        private void ItemsSelectionnesCollection_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Re-announces the selected list property so bindings on it re-read the collection
            // after a group is added or removed.
            NotifyPropertyChanged("ItemsSelectionnesCollection");
        }

        #endregion

        #region Factory

        /// <summary>
        /// With HasBiens false, both lists stay empty. Otherwise the selected list gets a single
        /// Biens group holding po, and the available list stays empty.
        /// </summary>
        public static VariablesFormulaire CreateFromBien(IPervalObject po, Formul formulaireDB)
        {
            var monObject = new VariablesFormulaire();
            if (formulaireDB.HasBiens)
            {
                monObject.AjouterVariableFormulaireBien(monObject.ItemsSelectionnesCollection, new IPervalObject[] { po }, TypeVariableFormulaire.Biens);                
            }
            return monObject;
        }

        public static VariablesFormulaire CreateFromActe(Dossier dossier, Acte acte, Formul formulaireDB)
        {
            // Builds the available lists from the dossier first, which throws if dossier is null.
            // The act's parties and properties are then added to the selected list, and
            // AjouterVariableFormulaire removes those same items from the matching available
            // groups. When acte is null, the result is the dossier-only one with Acte left null.
            var monObject = VariablesFormulaire.CreateFromDossier(dossier, formulaireDB);
            monObject.Acte = acte;
            if (acte != null)
            {
                if (formulaireDB.HasAcquereurs)
                {
                    var acquereurs = acte.GetPartiesActe(CodesVariableActe.Acquereurs).ToList();
                    monObject.AjouterVariableFormulaireClient(monObject.ItemsSelectionnesCollection, acquereurs, TypeVariableFormulaire.Acquereurs);
                }

                if (formulaireDB.HasVendeurs)
                {
                    var vendeurs = acte.GetPartiesActe(CodesVariableActe.Vendeurs).ToList();
                    monObject.AjouterVariableFormulaireClient(monObject.ItemsSelectionnesCollection, vendeurs, TypeVariableFormulaire.Vendeurs);
                }

                if (formulaireDB.HasDonateurs)
                {
                    var donateurs = acte.GetPartiesActe(CodesVariableActe.Donateurs).ToList();
                    monObject.AjouterVariableFormulaireClient(monObject.ItemsSelectionnesCollection, donateurs, TypeVariableFormulaire.Donateurs);
                }

                if (formulaireDB.HasDonataires)
                {
                    var donataires = acte.GetPartiesActe(CodesVariableActe.Donataires).ToList();
                    monObject.AjouterVariableFormulaireClient(monObject.ItemsSelectionnesCollection, donataires, TypeVariableFormulaire.Donataires);
                }

                if (formulaireDB.HasBiens)
                {
                    List<IPervalObject> biens = null;
                    // When BienReel is true, each property of the act is expanded into its perval
                    // objects. Distinct then drops objects reached through more than one property,
                    // using their default equality.
                    if (formulaireDB.BienReel)
                    {
                        // Bien winnot : il faut charger les objets depuis perval Bien, pour ceux qui sont uniquement perval
                        biens = acte.GetBiensFromActe().SelectMany(o => BienHelper.FromBienWinnotToPervalObjects(o)).Distinct().ToList();
                    }
                    else
                    {
                        // Objet Perval : les objets sont certainement déjà chargés par winnot
                        biens = acte.GetBiensFromActe().OfType<IPervalObject>().Distinct().ToList();
                    }

                    monObject.AjouterVariableFormulaireBien(monObject.ItemsSelectionnesCollection, biens, TypeVariableFormulaire.Biens);
                }
            }
            return monObject;
        }

        /// <summary>
        /// Party groups come from GetClientCollection, so a party type absent from every act falls
        /// back to all clients of the dossier.
        /// </summary>
        private static VariablesFormulaire CreateFromDossier(Dossier dossier, Formul formulaireDB)
        {
            if (dossier == null)
                throw new ApplicationException("Aucun dossier à partir duquel générer le formulaire.");

            var monObject = new VariablesFormulaire();
            monObject.Dossier = dossier;
            monObject.FormulaireDB = formulaireDB;

            if (formulaireDB.HasAcquereurs)
            {
                monObject.AjouterVariableFormulaireClient(monObject.ItemsDisponiblesCollection, VariablesFormulaire.GetClientCollection(dossier, CodesVariableActe.Acquereurs), TypeVariableFormulaire.Acquereurs);
            }

            if (formulaireDB.HasVendeurs)
            {
                monObject.AjouterVariableFormulaireClient(monObject.ItemsDisponiblesCollection, VariablesFormulaire.GetClientCollection(dossier, CodesVariableActe.Vendeurs), TypeVariableFormulaire.Vendeurs);
            }

            if (formulaireDB.HasDonateurs)
            {
                monObject.AjouterVariableFormulaireClient(monObject.ItemsDisponiblesCollection, VariablesFormulaire.GetClientCollection(dossier, CodesVariableActe.Donateurs), TypeVariableFormulaire.Donateurs);
            }

            if (formulaireDB.HasDonataires)
            {
                monObject.AjouterVariableFormulaireClient(monObject.ItemsDisponiblesCollection, VariablesFormulaire.GetClientCollection(dossier, CodesVariableActe.Donataires), TypeVariableFormulaire.Donataires);
            }

            if (formulaireDB.HasBiens)
            {
                List<IPervalObject> biens = null;

                if (formulaireDB.BienReel)
                {
                    // Bien winnot : il faut charger les objets depuis perval Bien, pour ceux qui sont uniquement perval
                    biens = dossier.Biens.SelectMany(o => BienHelper.FromBienWinnotToPervalObjects(o)).Distinct().ToList();
                }
                else
                {
                    // Objet Perval : les objets sont certainement déjà chargés par winnot
                    biens = dossier.Biens.OfType<IPervalObject>().Distinct().ToList();
                }

                // A dossier with exactly one property gets it preselected. With three properties,
                // all three go to the available list. With none, an available Biens group with
                // zero items is still created, because AjouterVariableFormulaire adds a new group
                // even for an empty sequence.
                if (biens.Count() == 1)
                {
                    // Les biens sélectionnés automatiquement d'abord vont dans le sélectionnés
                    monObject.AjouterVariableFormulaireBien(monObject.ItemsSelectionnesCollection, biens, TypeVariableFormulaire.Biens);
                }
                else
                {
                    monObject.AjouterVariableFormulaireBien(monObject.ItemsDisponiblesCollection, biens, TypeVariableFormulaire.Biens);
                }
            }

            if (formulaireDB.HasOnePM)
            {
                // This runs after the party groups are filled. Companies already placed in any
                // available group, such as a company listed as buyer, are therefore not offered
                // again under Societes. Except also removes duplicate clients.
                var societe = dossier.Clients
                                .Where(c => c.IsPM())
                                .Except(monObject.ItemsDisponiblesCollection.SelectMany(o => o.ItemsCollection.OfType<Client>()))
                                .ToList();

                monObject.AjouterVariableFormulaireClient(monObject.ItemsDisponiblesCollection, societe, TypeVariableFormulaire.Societes);
            }

            return monObject;
        }

        #endregion

        #region Ajout d'une variable d'un item connu

        /// <summary>
        /// Turns the clients into an object sequence so clients and property objects share one
        /// grouping routine.
        /// </summary>
        public void AjouterVariableFormulaireClient(ObservableCollection<VariableFomulaireModel> destination, IEnumerable<Client> items, TypeVariableFormulaire typeVariable)
        {
            AjouterVariableFormulaire(destination, items.OfType<object>(), typeVariable);
        }

        public void AjouterVariableFormulaireBien(ObservableCollection<VariableFomulaireModel> destination, IEnumerable<IPervalObject> items, TypeVariableFormulaire typeVariable)
        {
            AjouterVariableFormulaire(destination, items.OfType<object>(), typeVariable);
        }

        /// <summary>
        /// Keeps at most one group per variable type in each list. A destination other than the
        /// available list is treated as the selected side, with the available list as the other
        /// side. Items are matched with Contains, meaning their default equality.
        /// </summary>
        public void AjouterVariableFormulaire(ObservableCollection<VariableFomulaireModel> destination, IEnumerable<object> items, TypeVariableFormulaire typeVariable)
        {
            // Variable déjà ajouté au type ?
            // Si déjà ajouté, ajouter les items aux déjà sélectionnés.
            if (destination.Any(o => o.TypeVariable == typeVariable))
            {
                // Single would throw if two groups shared the type. The merge branch here prevents
                // that for groups added through this method.
                var varForm = destination.Single(o => o.TypeVariable == typeVariable);

                foreach (var item in items)
                {
                    // Skips items already in the group, so adding the same client twice leaves one
                    // entry. The new-group branch below copies the items as given.
                    if (!varForm.ItemsCollection.Contains(item))
                        varForm.ItemsCollection.Add(item);
                }
            }
            else
            {
                destination.Add(new VariableFomulaireModel
                {
                    TypeVariable = typeVariable,
                    ItemsCollection = new ObservableCollection<object>(items.OfType<object>())
                }
                );
            }

            // Mise à jour de l'autre collection
            ObservableCollection<VariableFomulaireModel> otherCollection = (destination == this.ItemsDisponiblesCollection) ? this.ItemsSelectionnesCollection : this.ItemsDisponiblesCollection;

            //Supprimer de l'autre le ou les items correspondant
            foreach (var item in items)
            {
                // Example: available Vendeurs holds {A, B} and A is added to selected. Selected
                // Vendeurs becomes {A} and available Vendeurs becomes {B}. Adding B next empties
                // the available group, and the group itself is removed.
                if (otherCollection.Any(v => v.TypeVariable == typeVariable && v.ItemsCollection.Contains(item)))
                {
                    var other = otherCollection.First(v => v.TypeVariable == typeVariable && v.ItemsCollection.Contains(item));
                    other.ItemsCollection.Remove(item);

                    //Si la collection est vide, supprimer également la variable formulaire.
                    //Il n'est pas possible de sélectionner 1 variable formulaire avec 0 item
                    if (!other.ItemsCollection.Any())
                    {
                        otherCollection.Remove(other);
                    }
                }
            }
        }

        #endregion

        #region Outils

        /// <summary>
        /// Collects the parties of the given role from every act of the dossier, without
        /// duplicates. If no act names one, every client of the dossier is reloaded by Num through
        /// Client.GetClient instead, with no further deduplication.
        /// </summary>
        private static ObservableCollection<Client> GetClientCollection(Dossier dossier, CodesVariableActe codeVariableActe)
        {
            // Recherche des clients mentionnés dans un acte du codeVariableActe correspondant
            var clients = dossier.Actes.SelectMany(o => o.GetPartiesActe(codeVariableActe)).Distinct().ToList();

            // Si non trouvé, tous les clients du dossier
            if (!clients.Any())
            {
                foreach (var item in dossier.Clients)
                {
                    clients.Add(Client.GetClient(item.Num));
                }
            }

            return new ObservableCollection<Client>(clients);
        }

        #endregion
        
        #region Propriétés

        public Dossier Dossier { get; set; }

        public Acte Acte { get; set; }

        public Formul FormulaireDB { set; get; }

        public ObservableCollection<VariableFomulaireModel> ItemsDisponiblesCollection 
        { 
            get; 
            private set; 
        }

        /// <summary>
        /// Assigned once in the constructor and never replaced, so bindings to it stay valid for
        /// the object's lifetime.
        /// </summary>
        public ListCollectionView ItemsDisponiblesView { get; }

        public ObservableCollection<VariableFomulaireModel> ItemsSelectionnesCollection 
        { 
            get; 
            private set; 
        }

        public ListCollectionView ItemsSelectionnesView { get; private set; }
        
        /// <summary>
        /// Returns a new list, so changing it does not change the selection. It keeps only the
        /// items of type T in the selected group of that variable type. When no such group exists,
        /// an empty list is returned.
        /// </summary>
        public List<T> GetVariableSelectionnee<T>(TypeVariableFormulaire typeVariableFormulaire)
        {
            var varModel = ItemsSelectionnesCollection.SingleOrDefault(o => o.TypeVariable == typeVariableFormulaire);
            if (varModel != null)
                return varModel.ItemsCollection.OfType<T>().ToList();
            else
                return new List<T>();
        }

        /// <summary>
        /// Counts every item in the selected group whatever its type, unlike
        /// GetVariableSelectionnee, which keeps only items of type T. A type with no group, or a
        /// group without a collection, counts as 0.
        /// </summary>
        public int NumberOf(TypeVariableFormulaire typeVariableFormulaire)
        {
            var varModel = ItemsSelectionnesCollection.SingleOrDefault(o => o.TypeVariable == typeVariableFormulaire);
            if (varModel == null || varModel.ItemsCollection == null)
                return 0;
            else
                return varModel.ItemsCollection.Count();
        }

        #endregion
    }
}

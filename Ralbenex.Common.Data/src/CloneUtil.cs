using System;
using System.Collections.Generic;
using System.Reflection;

namespace Ralbenex.Common.Data
{
    public class CloneUtil : Ralbenex.Common.CloneUtil
    {
        /// <summary>
        /// Deep mode copies the whole graph via the base clone; shallow mode builds a fresh T and
        /// copies only allowed properties, lazy ones included.
        /// </summary>
        internal static T Clone<T>(StoredObject<T> objACloner, bool clonerIdentifiant, bool clonerEnProfondeur) where T : StoredObjectBase, new()
        {
            T objClone = default(T);

            if (clonerEnProfondeur)
            {
                objClone = (T)CloneUtil.Clone((StoredObjectBase)objACloner, clonerIdentifiant);

                ///On desabonne les listes liées clonées (car elles sont à priori remplies) du PropertyChanged,
                ///mais on ne se desabonne pas dans le cas d'un clonage d'object identifé (càd que l'on est dans le
                ///cas d'un effacement virtuel d'un objet venant de la base)
                if (clonerIdentifiant == false)
                {
                    // A new T carries the default Id a fresh object gets, so the clone takes that
                    // instead of the source's Id and counts as not yet stored.
                    T objTmp = new T();
                    objClone.Id = objTmp.Id;
                    // Events are off while the state flags are set, so these internal changes
                    // reach no listener; they are switched back on right after.
                    objClone.RaisePropertyChangedEvents = false;
                    objClone.CreatedInDb = false;
                    objClone.IsModified = true;
                    objClone.RaisePropertyChangedEvents = true;
                    ///On demande explicitement a se desabonner des changements de dans les listes liées puisque l'on est dans 
                    ///le cas d'un object a l'etat "unidentified" pour desactiver explicitement le traitement qui "repasse" en 
                    ///Identidied.
                    objClone.DésabonnerListeLiéeClonéeDePropertyChanged(clonerIdentifiant);
                }
                ///Dans le cas d'un object cloné a l'etat "identified" i.e. que l'on a écrasé son Id avec l'Id de l'object de la clonage
                else
                {
                    // An identified clone stands for the same database row, so it shares the
                    // source's original values for change tracking.
                    objClone.InternalOriginalValues = objACloner.InternalOriginalValues;
                }
            }
            else
            {
                objClone = new T();

                // On décharge l'objet initial des valeurs détenue dans les proprietes lazyloadées.
                using (DontLazyLoadHelper dlh = new DontLazyLoadHelper(objACloner))
                {
                    ///Recuperation de la liste des noms de propriétés à copier.
                    HashSet<string> propriétésANePasCopier = GetPropertiesToCloneSansObjetsLies(typeof(T), clonerIdentifiant);

                    ///Copie des propriétés chargées en lazy
                    foreach (PropertyInfo pi in DataManager.GetPropertiesLoadedOnFirstAccess(typeof(T)))
                    {
                        // Id is copied only when the identity is cloned; any other property only
                        // when the set returned above contains its name.
                        if ((pi.Name != "Id" && pi.CanWrite && propriétésANePasCopier.Contains(pi.Name)) || (pi.Name == "Id" && pi.CanWrite && clonerIdentifiant))
                            ///Sauvegarde dans la classe contenant
                            (objClone as StoredObjectBase).SetPropertyValueCore(pi, (objACloner as StoredObjectBase).GetPropertyValueCore(pi));
                    }

                    ///Copie des proprietes non chargées en lazy.
                    foreach (PropertyInfo pi in DataManager.GetPropertiesLoadedOnObjectInstanciation(typeof(T)))
                    {
                        if (pi.CanWrite && propriétésANePasCopier.Contains(pi.Name))
                            ///Sauvegarde dans la classe contenant
                            (objClone as StoredObjectBase).SetPropertyValueCore(pi, (objACloner as StoredObjectBase).GetPropertyValueCore(pi));
                    }

                    // Identity and save state are copied last, after the property copies, so the
                    // clone ends up matching the source row exactly.
                    if (clonerIdentifiant == true)
                    {
                        objClone.Id = objACloner.Id;
                        objClone.CreatedInDb = objACloner.CreatedInDb;
                        objClone.IsModified = objACloner.IsModified;
                        objClone.InternalOriginalValues = objACloner.InternalOriginalValues;
                    }
                }
            }
            return objClone;
        }
    }

}

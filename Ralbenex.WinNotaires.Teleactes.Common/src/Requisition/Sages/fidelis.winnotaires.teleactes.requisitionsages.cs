/*
 * Defines a label-and-flag pair whose text form is its label, and an internal ArrayList wrapper
 * whose overloads and indexer take and return cSages items. Its parameterless Add creates an item,
 * stores it through the typed Add and returns it. Equals compares two collections item by item in
 * order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ralbenex.WinNotaires.Teleactes.Common.Teleactes;
using Ralbenex.WinNotaires.Teleactes.Common.Requisition;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using System.Xml.Serialization;
using ZalsaRen.WinNotaires.Common.Validator;

namespace Ralbenex.WinNotaires.Teleactes.Common.Requisition.Sages
{
    public class cTeleRequi
    {
        #region Attributs
        private String _Lib;
        private Boolean _isTeleacte;
        #endregion

        #region Constructeur
        public cTeleRequi()
        {
        }

        public cTeleRequi(String sLib, Boolean bisTeleacte)
        {
            // The parameterless constructor sets neither field, so Lib stays null and isTeleacte
            // stays false until the properties are assigned.
            _Lib = sLib;
            _isTeleacte = bisTeleacte;

        }
        #endregion

        #region Méthode
        public override string ToString()
        {
            // Any string formatting of the object yields Lib, which is null when no label was set.
            return _Lib;
        }
        #endregion

        #region Propriété

        public String Lib
        {
            get { return _Lib; }
            set { _Lib = value; }
        }

        public Boolean isTeleacte
        {
            get { return _isTeleacte; }
            set { _isTeleacte = value; }
        }
        #endregion
    }

    /// <summary>
    /// Collection
    /// </summary>
    internal class cSagesCollection : ArrayList
    {
        #region Méthode
        /// <summary>
        /// Ajout d'un objet
        /// </summary>
        /// <param name="obj">Objet à ajouter</param>
        /// <returns>cSages</returns>
        public cSages Add(cSages obj)
        {
            base.Add(obj);
            // Returns the reference it stored, so a caller can add an item and keep using it in
            // one expression.
            return obj;
        }

        /// <summary>
        /// Permet d'obtenir un nouvel objet
        /// </summary>
        /// <returns>cSages</returns>
        public cSages Add()
        {
            cSages pNew = new cSages();
            // pNew is typed cSages, so this call resolves to the typed Add above, not to
            // ArrayList.Add(object).
            this.Add(pNew);
            return pNew;
        }

        /// <summary>
        /// Insertion d'un objet
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="obj">Objet</param>
        public void Insert(int index, cSages obj)
        {
            // ArrayList.Insert accepts an index from 0 to Count; any other index throws
            // ArgumentOutOfRangeException.
            base.Insert(index, obj);
        }

        /// <summary>
        /// Suppression d'un objet
        /// </summary>
        /// <param name="obj">objet</param>
        public void Remove(cSages obj)
        {
            // ArrayList.Remove drops only the first item equal to obj and does nothing when no
            // item matches.
            base.Remove(obj);
        }


        #endregion

        #region Indexeur
        /// <summary>
        /// Index
        /// </summary>
        public new cSages this[int index]
        {
            // The inherited ArrayList.Add(object) accepts any type, so reading an item that is not
            // a cSages throws InvalidCastException here.
            get { return (cSages)base[index]; }
            set { base[index] = value; }
        }
        #endregion
        public override bool Equals(object obj)
        {
            // A null argument or another type gives false.
            cSagesCollection other = obj as cSagesCollection;
            if (other == null)
                return false;

            // The counts are checked before the loop, so the loop stays within both lists. Items
            // at the same positions are then compared with cSages.Equals.
            if (other.Count != this.Count)
                return false;

            for (int i = 0; i < other.Count; i++)
            {
                if (this[i].Equals(other[i]) == false)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Serves as a hash functuin
        /// http://msdn.microsoft.com/fr-FR/library/system.object.gethashcode.aspx 
        /// </summary>
        /// <returns>A hash code for the current System.Object.</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}

/*
 * Defines two bindable lists, one of RequisitionHF items and one of strings, whose Equals compares
 * item by item in order. It also defines a RequisitionHF subtype whose constructors set the
 * inherited _IsReqHFComplementaireSeule flag to true and whose ImmeubleCollection and
 * PersonneCollection always return empty collections. Both lists derive from BindingList, so adds,
 * removes and index sets raise ListChanged events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using Ralbenex.WinNotaires.Teleactes.Common.CommonsObjects;
using System.Xml.Serialization;
using ZalsaRen.WinNotaires.Common.Validator;
using Ralbenex.Common.Tools.Serializer;
using System.Xml.Schema;
using Ralbenex.WinNotaires.Teleactes.Data;
using System.IO.Compression;
using Ralbenex.WinNotaires.Teleactes.Common.OperationParametre;
using Ralbenex.WinNotaires.Teleactes.Common.Teleactes;
using System.Data.Common;
using ZalsaRen.WinNotaires.Common;
using ZalsaRen.WinNotaires.Common.Validation;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.Teleactes.Common.Requisition
{
    #region Collection
    public class RequisitionHFCollection : BindingList<RequisitionHF>
    {
        #region Indexeur
        /// <summary>
        /// Hides the base indexer with the same get and set, so writes through it still go through
        /// BindingList and raise its change event.
        /// </summary>
        public new RequisitionHF this[int index]
        {
            get { return base[index]; }
            set { base[index] = value; }
        }
        #endregion

        public override bool Equals(object obj)
        {
            // Comparing with null or with an object of another type gives false.
            RequisitionHFCollection otherReqHFCollection = obj as RequisitionHFCollection;

            // Lists of different length differ at once; otherwise items are compared pairwise with
            // RequisitionHF.Equals, so order matters: [a, b] and [b, a] give false at index 0. A
            // null item at a compared position throws NullReferenceException.
            if (otherReqHFCollection == null || this.Count != otherReqHFCollection.Count)
                return false;
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Equals(otherReqHFCollection[i]) == false)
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

    [Serializable, XmlRoot(ElementName = "requisition", IsNullable = false)]
    public class RequisitionHFComplementaire : RequisitionHF
    {
        #region Constructeurs
        public RequisitionHFComplementaire(): base()
        {
            // Runs after the base constructor, so whatever value the base gives the field is
            // replaced by true.
            _IsReqHFComplementaireSeule = true;
        }

        public RequisitionHFComplementaire(Int32 numeroDossier, Int32 numeroActe) : base(numeroDossier, numeroActe)
        {
            _IsReqHFComplementaireSeule = true;
        }
        #endregion

        #region Propriétés
        [XmlIgnore]
        public override ImmeubleTypeCollection ImmeubleCollection
        {
            get
            {
                // Returns a new empty collection on every read, so items added to the returned
                // object are not kept. XmlIgnore keeps the property out of the serialized
                // requisition element.
                return new ImmeubleTypeCollection();
            }
        }

        [XmlIgnore]
        public override PersonneTypeCollection PersonneCollection
        {
            get
            {
                return new PersonneTypeCollection();
            }
        }
        #endregion
    }
    #endregion

    #region Type Collection
    public class VolumeCollection : BindingList<String>
    {
        #region Constructeurs
        public VolumeCollection()
            : base()
        {
        }

        public VolumeCollection(IEnumerable<String> source): base()
        {
            // Copies the source in order; String.Clone returns the same instance, so the strings
            // are shared, and a null entry throws NullReferenceException.
            foreach (String vol in source)
                Add((String)vol.Clone());
        }
        #endregion

        #region Indexeur
        public new String this[int index]
        {
            get { return base[index]; }
            set { base[index] = value; }
        }
        #endregion

        #region Méthode
        public override bool Equals(object obj)
        {
            VolumeCollection otherVolumeCollection = obj as VolumeCollection;

            if (otherVolumeCollection == null || otherVolumeCollection.Count != this.Count)
                return false;

            for (int i = 0; i < otherVolumeCollection.Count; i++)
            {
                // String equality here is ordinal and case-sensitive, so ["A"] and ["a"] differ.
                if (this[i].Equals(otherVolumeCollection[i]) == false)
                    return false;
            }

            return true;
        }

        public object Clone()
        {
            // The copying constructor builds a separate list, so a later add or remove on one list
            // leaves the other unchanged.
            return new VolumeCollection(this);
        }
        #endregion
    }
    #endregion
}

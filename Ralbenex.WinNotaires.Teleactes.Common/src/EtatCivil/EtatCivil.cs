/*
 * Both lists compare by content: a list equals itself, or another list of the same type with the
 * same count whose elements are pairwise equal at each index, using each element's own Equals.
 * Order therefore matters.
 */
using System;
using System.ComponentModel;

namespace Ralbenex.WinNotaires.Teleactes.Common.EtatCivil
{
    [Serializable]
    public class PersonneTypeCollection : BindingList<PersonneType>
    {
        /// <summary>
        /// Indexeur
        /// </summary>
        public PersonneType this[int index]
        {
            get { return base[index]; }
            set { base[index] = value; }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;

            var collection = obj as PersonneTypeCollection;

            if (collection == null)
                return false;

            // Comparing counts first lets the loop index the other list without running past its
            // end.
            if (Count != collection.Count)
                return false;

            for (int i = 0; i < Count; i++)
            {
                // A null element in this list throws here. For example, [A, B] against [B, A]
                // returns false at index 0.
                if (!this[i].Equals(collection[i]))
                    return false;
            }

            return true;
        }


        /// <summary>
        /// Hashing defers to the base list and reads no elements.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    [Serializable]
    public class TitulaireTypeV5Collection : BindingList<TitulaireTypeV5>
    {
        /// <summary>
        /// Indexeur
        /// </summary>
        public TitulaireTypeV5 this[int index]
        {
            get { return base[index]; }
            set { base[index] = value; }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;

            var collection = obj as TitulaireTypeV5Collection;

            if (collection == null)
                return false;

            if (Count != collection.Count)
                return false;

            for (int i = 0; i < Count; i++)
            {
                // This uses the same pairwise rule as PersonneTypeCollection, so a null element in
                // this list throws here.
                if (!this[i].Equals(collection[i]))
                    return false;
            }

            return true;
        }


        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}

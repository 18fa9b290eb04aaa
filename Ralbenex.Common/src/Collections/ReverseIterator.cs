/*
 * Enumerates a collection in reverse order. The constructor copies it once, inserting each item at
 * the front, so later source changes go unseen.
 */
using System.Collections;
using System.Collections.Generic;

namespace Ralbenex.Common.Collections
{
    public class ReverseIterator : IEnumerable
    {
        private ArrayList items = new ArrayList();

        public ReverseIterator(IEnumerable collection)
        {
            foreach (object o in collection)
            {
                items.Insert(0, o);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}

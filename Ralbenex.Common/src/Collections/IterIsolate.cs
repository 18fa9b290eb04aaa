/*
 * Lets a caller enumerate a snapshot of a sequence so that the source can change during the loop.
 * Each GetEnumerator call copies the source's current items into a private list and disposes the
 * source enumerator if it is disposable. It then walks that list by index, so later source changes
 * go unseen.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Ralbenex.Common.Collections
{
    /// <summary>
    /// Propose un iterateur isolé : la source peut être modifiée pendant l'itération
    /// </summary>
    public class IterIsolate : IEnumerable
    {
        private IEnumerable enumerable;

        public IterIsolate(IEnumerable enumerable)
        {
            this.enumerable = enumerable;
        }

        public IEnumerator GetEnumerator()
        {
            // The snapshot is taken here, when enumeration starts, not when IterIsolate is built.
            return new IterIsolateEnumerator(enumerable.GetEnumerator());
        }

        /// <summary>
        /// Itérateur isolant l'accès de la source
        /// </summary>
        internal class IterIsolateEnumerator : IEnumerator
        {
            private int currentItem;
            private ArrayList items = new ArrayList();

            internal IterIsolateEnumerator(IEnumerator enumerator)
            {
                while (enumerator.MoveNext())
                {
                    items.Add(enumerator.Current);
                }

                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }

                // With -1 the first MoveNext lands on index 0.
                currentItem = -1;
            }

            public void Reset()
            {
                currentItem = -1;
            }

            public bool MoveNext()
            {
                currentItem++;

                // With 3 items, the fourth MoveNext raises the index to 3 and returns false.
                if (currentItem == items.Count)
                    return false;

                else
                    return true;
            }

            public object Current
            {
                get
                {
                    {
                        // Reading before MoveNext or past the end uses index -1 or Count, which
                        // ArrayList rejects.
                        return items[currentItem];
                    }
                }
            }
        }
    }
}

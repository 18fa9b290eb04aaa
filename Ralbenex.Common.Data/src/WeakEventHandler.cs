/*
 * Keeps a list of delegates through weak references and invokes the live ones, so registration
 * alone does not keep a delegate alive. Every operation locks on the instance. Invoke also drops
 * entries whose delegates have been collected.
 */
using System;
using System.Collections.Generic;

namespace Ralbenex.Common.Data
{
    public class WeakEventHandler
    {
        private List<WeakReference> _references = new List<WeakReference>();

        public void Add(Delegate d)
        {
            lock(this)
            {
                _references.Add(new WeakReference(d));
            }
        }

        public void Remove(Delegate d)
        {
            lock (this)
            {
                int i = _references.FindIndex(delegate(WeakReference wr)
                {
                    // Delegate equality compares method and target, so an equal delegate instance
                    // also matches; only the first match is removed.
                    return wr.Target as Delegate == d;
                });
                if (i >= 0) _references.RemoveAt(i);
            }
        }
        
        public void RemoveAll()
        {
            lock (this)
            {
                _references.Clear();
            }
        }

        public void Invoke(params object[] args)
        {
            lock (this)
            {
                // Iterating a snapshot lets a handler add or remove entries during the loop, and
                // the reentrant lock lets it do so on the same thread.
                foreach (WeakReference wr in _references.ToArray())
                {
                    Delegate d = wr.Target as Delegate;
                    if (d != null)
                        d.DynamicInvoke(args);
                }
                // Dead entries are pruned only after every handler returns; an exception from
                // DynamicInvoke skips this step.
                _references.RemoveAll(delegate(WeakReference wr) { return !wr.IsAlive; });
            }
        }
    }
}

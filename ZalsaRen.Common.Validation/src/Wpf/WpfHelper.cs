/*
 * Enumerates the descendants of a WPF object lazily and depth first. It takes visual children, and
 * falls back to logical children where an object has no visual ones. An explicit stack replaces
 * recursion, and a set of visited objects keeps any object from being pushed twice.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Ralbenex.Common.Tools.Wpf
{
    public static class WpfHelper
    {
        /// <summary>
        /// Every descendant of the object in the visual tree, and in the logical tree where the
        /// visual tree has none (content not yet shown), depth first.
        /// </summary>
        public static IEnumerable<DependencyObject> GetChildDependencyObjects(DependencyObject parent)
        {
            if (parent == null)
                yield break;
            var seen = new HashSet<DependencyObject>();
            var stack = new Stack<DependencyObject>();
            stack.Push(parent);
            while (stack.Count > 0)
            {
                DependencyObject current = stack.Pop();
                var children = new List<DependencyObject>();
                if (current is Visual || current is System.Windows.Media.Media3D.Visual3D)
                {
                    int count = VisualTreeHelper.GetChildrenCount(current);
                    for (int i = 0; i < count; i++)
                        children.Add(VisualTreeHelper.GetChild(current, i));
                }
                if (children.Count == 0)
                {
                    foreach (object child in LogicalTreeHelper.GetChildren(current))
                        if (child is DependencyObject)
                            children.Add((DependencyObject)child);
                }
                // Children are pushed last to first so the first child is popped next. For a
                // parent with children A and B, where A holds C, the order is A, C, B.
                for (int i = children.Count - 1; i >= 0; i--)
                {
                    if (seen.Add(children[i]))
                    {
                        stack.Push(children[i]);
                    }
                }
                // The start object passes through the loop only to supply its children and is
                // never yielded.
                if (current != parent)
                    yield return current;
            }
        }
    }
}

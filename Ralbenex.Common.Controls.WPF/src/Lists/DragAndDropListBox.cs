/*
 * A ListBox whose items can be reordered by dragging with the left mouse button. The constructor
 * installs an item style whose handlers record the press point and accept drops. Mouse moves start
 * a drag carrying the item's DataContext once the pointer passes the system drag threshold. On
 * drop, both items are located in Items, the reorder is applied to the IList<T> behind a
 * ListCollectionView ItemsSource, and the moved item becomes current.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System;
using System.Windows.Data;
using System.Collections.Generic;

namespace Ralbenex.Common.Controls.WPF.Lists
{
    public class DragAndDropListBox<T> : ListBox where T : class
    {
        /// <summary>
        /// Set on each left press over an item and compared with later moves. Both points come from
        /// GetPosition(null), so they share one coordinate space.
        /// </summary>
        private Point _dragStartPoint;

        /// <summary>
        /// Walks up the visual tree to the nearest ancestor of type P, returning null at the root.
        /// This maps an element inside an item template to its ListBoxItem.
        /// </summary>
        private P FindVisualParent<P>(DependencyObject child) where P : DependencyObject
        {
            DependencyObject parentObject = VisualTreeHelper.GetParent(child);
            if (parentObject == null) return default(P);

            P parent = parentObject as P;
            if (parent != null) return parent;
            else return FindVisualParent<P>(parentObject);
        }

        public DragAndDropListBox()
        {
            PreviewMouseMove += new MouseEventHandler(ListBox_PreviewMouseMove);

            // User Control Drag Support and Container Style
            Style style = new Style(typeof(ListBoxItem));
            style.Setters.Add(new Setter(UIElement.AllowDropProperty, true));
            style.Setters.Add(new EventSetter(UIElement.PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler(ListBoxItem_PreviewMouseLeftButtonDown)));
            style.Setters.Add(new EventSetter(UIElement.DropEvent, new DragEventHandler(ListBoxItem_Drop)));
            // An ItemContainerStyle assigned later, for example in XAML, replaces this one and
            // removes the press and drop handlers.
            this.ItemContainerStyle = style;
        }

        private void ListBox_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // Get the current mouse position
            Point mousePos = e.GetPosition(null);
            Vector diff = this._dragStartPoint - mousePos;

            if (e.LeftButton == MouseButtonState.Pressed &&
                (Math.Abs(diff.X) > SystemParameters.MinimumHorizontalDragDistance ||
                Math.Abs(diff.Y) > SystemParameters.MinimumVerticalDragDistance))
            {
                ListBox listBox = sender as ListBox;
                ListBoxItem listBoxItem = FindVisualParent<ListBoxItem>(e.OriginalSource as DependencyObject);

                if (listBoxItem != null)
                {
                    // Initialize the drag & drop operation
                    DragDrop.DoDragDrop(listBoxItem, listBoxItem.DataContext, DragDropEffects.Move);
                    
                }
            }
        }

        private void ListBoxItem_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _dragStartPoint = e.GetPosition(null);
        }

        private void ListBoxItem_Drop(object sender, DragEventArgs e)
        {
            if (sender is ListBoxItem)
            {
                T source = e.Data.GetData(typeof(T)) as T;
                T target = ((ListBoxItem)(sender)).DataContext as T;

                // A drop whose data is not a T leaves source null, so IndexOf gives -1 and the
                // drop is ignored.
                int sourceIndex = this.Items.IndexOf(source);
                int targetIndex = this.Items.IndexOf(target);

                if (sourceIndex < 0) return;
                Move(source, sourceIndex, targetIndex);
            }
        }

        private void Move(T source, int sourceIndex, int targetIndex)
        {
            // ItemsSource must itself be a ListCollectionView. Binding straight to a list leaves
            // this null, and the drop does nothing.
            ListCollectionView collection = this.ItemsSource as ListCollectionView;

            if (collection == null) return;
            T current;
            current = default(T);
            IList<T> sourceCollection = collection.SourceCollection as IList<T>;
            // Moving down: inserting after the target keeps the original at sourceIndex. Example:
            // A,B,C,D dragging A (0) onto C (2) inserts at 3 giving A,B,C,A,D, then removes index
            // 0 giving B,C,A,D.
            if (sourceIndex < targetIndex)
            {
                sourceCollection.Insert(targetIndex + 1, source);
                current = sourceCollection[targetIndex + 1];
                sourceCollection.RemoveAt(sourceIndex);
            }
            else
            {
                // Moving up: the insert pushes the original one place later, hence removal at
                // sourceIndex + 1. Example: A,B,C,D dragging D (3) onto B (1) gives A,D,B,C. Equal
                // indexes leave the order unchanged.
                int removeIndex = sourceIndex + 1;
                if (collection.Count + 1 > removeIndex)
                {
                    (collection.SourceCollection as IList<T>).Insert(targetIndex, source);
                    current = (collection.SourceCollection as IList<T>)[targetIndex];
                    (collection.SourceCollection as IList<T>).RemoveAt(removeIndex);
                }
            }
            // current is the moved item, or null when the guard skipped the move.
            collection.MoveCurrentTo(current);
        }
    }
}

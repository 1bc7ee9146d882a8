// Stand-in for GongSolutions.Wpf.DragDrop, which no package registry serves for this program: a
// small working drag and drop between ItemsControls. Mark an ItemsControl with IsDragSource and
// IsDropTarget and give it a DropHandler; a mouse drag that starts on an item of a drag source and
// ends over a drop target calls the handler's DragOver, then Drop when DragOver allowed an effect,
// with the dragged item, the source and target collections and the insert index.
using System;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GongSolutions.Wpf.DragDrop
{
    public interface IDragInfo
    {
        object Data { get; }
        IEnumerable SourceCollection { get; }
        UIElement VisualSourceItem { get; }
    }

    public interface IDropInfo
    {
        object Data { get; }
        IDragInfo DragInfo { get; }
        IEnumerable TargetCollection { get; }
        UIElement VisualTargetItem { get; }
        int InsertIndex { get; }
        DragDropEffects Effects { get; set; }
        Type DropTargetAdorner { get; set; }
    }

    public interface IDropTarget
    {
        void DragOver(IDropInfo dropInfo);
        void Drop(IDropInfo dropInfo);
    }

    /// <summary>
    /// The marks a drop target can show; this stand-in shows none.
    /// </summary>
    public static class DropTargetAdorners
    {
        public static readonly Type Insert = typeof(DropTargetAdorners);
    }

    internal sealed class DragInfo : IDragInfo
    {
        public object Data { get; set; }
        public IEnumerable SourceCollection { get; set; }
        public UIElement VisualSourceItem { get; set; }
        public Point Start { get; set; }
    }

    internal sealed class DropInfo : IDropInfo
    {
        public object Data { get; set; }
        public IDragInfo DragInfo { get; set; }
        public IEnumerable TargetCollection { get; set; }
        public UIElement VisualTargetItem { get; set; }
        public int InsertIndex { get; set; }
        public DragDropEffects Effects { get; set; }
        public Type DropTargetAdorner { get; set; }
    }

    public static class DragDrop
    {
        private const string Format = "GongSolutions.Wpf.DragDrop";
        private static DragInfo pressed;

        // The drag event that a drop target answered; the targets around it leave it alone.
        private static DragEventArgs answered;

        public static readonly DependencyProperty IsDragSourceProperty = DependencyProperty.RegisterAttached(
            "IsDragSource", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, IsDragSourceChanged));

        public static readonly DependencyProperty IsDropTargetProperty = DependencyProperty.RegisterAttached(
            "IsDropTarget", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, IsDropTargetChanged));

        public static readonly DependencyProperty DropHandlerProperty = DependencyProperty.RegisterAttached(
            "DropHandler", typeof(IDropTarget), typeof(DragDrop));

        public static bool GetIsDragSource(UIElement target) { return (bool)target.GetValue(IsDragSourceProperty); }
        public static void SetIsDragSource(UIElement target, bool value) { target.SetValue(IsDragSourceProperty, value); }
        public static bool GetIsDropTarget(UIElement target) { return (bool)target.GetValue(IsDropTargetProperty); }
        public static void SetIsDropTarget(UIElement target, bool value) { target.SetValue(IsDropTargetProperty, value); }
        public static IDropTarget GetDropHandler(UIElement target) { return (IDropTarget)target.GetValue(DropHandlerProperty); }
        public static void SetDropHandler(UIElement target, IDropTarget value) { target.SetValue(DropHandlerProperty, value); }

        private static void IsDragSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = (UIElement)d;
            element.PreviewMouseLeftButtonDown -= SourceMouseDown;
            element.PreviewMouseMove -= SourceMouseMove;
            if ((bool)e.NewValue)
            {
                element.PreviewMouseLeftButtonDown += SourceMouseDown;
                element.PreviewMouseMove += SourceMouseMove;
            }
        }

        private static void IsDropTargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = (UIElement)d;
            element.AllowDrop = (bool)e.NewValue;
            element.RemoveHandler(UIElement.DragOverEvent, new DragEventHandler(TargetDragOver));
            element.RemoveHandler(UIElement.DropEvent, new DragEventHandler(TargetDrop));
            if ((bool)e.NewValue)
            {
                // Also when an inner element, such as an item's TextBox, marked the event handled.
                element.AddHandler(UIElement.DragOverEvent, new DragEventHandler(TargetDragOver), true);
                element.AddHandler(UIElement.DropEvent, new DragEventHandler(TargetDrop), true);
            }
        }

        private static void SourceMouseDown(object sender, MouseButtonEventArgs e)
        {
            ItemsControl source = (ItemsControl)sender;
            DependencyObject container = source.ContainerFromElement((DependencyObject)e.OriginalSource);
            // The press tunnels from the enclosing list to the inner one, so the innermost item
            // under the mouse is the one dragged.
            if (container == null)
            {
                return;
            }
            // Only the one pressed item is dragged. The library gives all the selected items of a
            // multi-select list together as the data.
            pressed = new DragInfo
            {
                Data = source.ItemContainerGenerator.ItemFromContainer(container),
                SourceCollection = source.ItemsSource ?? source.Items,
                VisualSourceItem = container as UIElement,
                Start = e.GetPosition(source),
            };
        }

        private static void SourceMouseMove(object sender, MouseEventArgs e)
        {
            ItemsControl source = (ItemsControl)sender;
            if (pressed == null || e.LeftButton != MouseButtonState.Pressed)
            {
                pressed = null;
                return;
            }
            Vector moved = e.GetPosition(source) - pressed.Start;
            if (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance && Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance)
            {
                return;
            }
            DragInfo dragging = pressed;
            pressed = null;
            System.Windows.DragDrop.DoDragDrop(source, new DataObject(Format, dragging), DragDropEffects.Copy | DragDropEffects.Move);
        }

        private static DropInfo GetDropInfo(ItemsControl target, DragEventArgs e)
        {
            DragInfo dragInfo = e.Data.GetData(Format) as DragInfo;
            if (dragInfo == null)
            {
                return null;
            }
            IEnumerable collection = target.ItemsSource ?? target.Items;
            int index = collection.Cast<object>().Count();
            UIElement container = target.ContainerFromElement((DependencyObject)e.OriginalSource) as UIElement;
            if (container != null)
            {
                index = target.ItemContainerGenerator.IndexFromContainer(container);
                // Only the vertical position chooses before or after an item. The library also
                // uses the horizontal position for lists laid out horizontally.
                if (e.GetPosition(container).Y > container.RenderSize.Height / 2)
                {
                    index++;
                }
            }
            return new DropInfo { Data = dragInfo.Data, DragInfo = dragInfo, TargetCollection = collection, VisualTargetItem = container, InsertIndex = index };
        }

        private static void TargetDragOver(object sender, DragEventArgs e)
        {
            if (e == answered)
            {
                return;
            }
            answered = e;
            DropInfo dropInfo = GetDropInfo((ItemsControl)sender, e);
            IDropTarget handler = GetDropHandler((UIElement)sender);
            e.Effects = DragDropEffects.None;
            // With no DropHandler nothing can be dropped here. The library falls back to its
            // default handler, which moves or copies the item between the collections.
            if (dropInfo != null && handler != null)
            {
                handler.DragOver(dropInfo);
                e.Effects = dropInfo.Effects;
            }
            e.Handled = true;
        }

        private static void TargetDrop(object sender, DragEventArgs e)
        {
            if (e == answered)
            {
                return;
            }
            answered = e;
            DropInfo dropInfo = GetDropInfo((ItemsControl)sender, e);
            IDropTarget handler = GetDropHandler((UIElement)sender);
            if (dropInfo != null && handler != null)
            {
                handler.DragOver(dropInfo);
                if (dropInfo.Effects != DragDropEffects.None)
                {
                    handler.Drop(dropInfo);
                }
            }
            e.Handled = true;
        }
    }
}

namespace GongSolutions.Wpf.DragDrop.Utilities
{
    public static class TypeUtilities
    {
        /// <summary>
        /// The most derived class that every item is an instance of.
        /// </summary>
        public static Type GetCommonBaseClass(IEnumerable items)
        {
            Type common = null;
            foreach (object item in items)
            {
                Type type = item.GetType();
                while (common != null && !common.IsAssignableFrom(type))
                {
                    common = common.BaseType;
                }
                common = common ?? type;
            }
            return common ?? typeof(object);
        }
    }
}

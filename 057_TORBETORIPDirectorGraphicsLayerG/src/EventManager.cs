/*
 * Weak event managers for mouse and drag events of a FrameworkElement, one class per event, all
 * derived from WeakEventManagerBase. Each class only states how to attach and detach the base
 * class's DeliverEvent to its one event; keeping track of listeners and passing raised events on
 * to them is left to the base class. Because the same DeliverEvent is used for mouse-button, mouse
 * and drag delegates, its parameters must accept the arguments of all three delegate types.
 */
using System.Windows;
using System.Windows.Input;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// MouseLeftButtonDownWeakEventManager Class
    /// </summary>
    class MouseLeftButtonDownWeakEventManager : WeakEventManagerBase<MouseLeftButtonDownWeakEventManager, FrameworkElement>
    {
        /// <summary>
        /// Subscribes DeliverEvent to the left-button bubbling event of the given source.
        /// </summary>
        protected override void StartListeningTo(FrameworkElement source)
        {
            source.MouseLeftButtonDown += new MouseButtonEventHandler(DeliverEvent);
        }

        protected override void StopListeningTo(FrameworkElement source)
        {
            // A new delegate is made for removal, which still works because delegates for the same
            // target and method compare equal to the one added in StartListeningTo.
            source.MouseLeftButtonDown -= new MouseButtonEventHandler(DeliverEvent);
        }
    }

    /// <summary>
    /// MouseUp is raised for any mouse button, unlike the left-button managers in this group.
    /// </summary>
    class MouseUpWeakEventManager : WeakEventManagerBase<MouseUpWeakEventManager, FrameworkElement>
    {
        protected override void StartListeningTo(FrameworkElement source)
        {
            source.MouseUp += new MouseButtonEventHandler(DeliverEvent);
        }

        protected override void StopListeningTo(FrameworkElement source)
        {
            source.MouseUp -= new MouseButtonEventHandler(DeliverEvent);
        }
    }

    /// <summary>
    /// Preview drag events tunnel down from the root, so listeners get them before the target
    /// element's own bubbling handlers run.
    /// </summary>
    class PreviewDragEnterWeakEventManager : WeakEventManagerBase<PreviewDragEnterWeakEventManager, FrameworkElement>
    {
        protected override void StartListeningTo(FrameworkElement source)
        {
            source.PreviewDragEnter += new DragEventHandler(DeliverEvent);
        }

        protected override void StopListeningTo(FrameworkElement source)
        {
            source.PreviewDragEnter -= new DragEventHandler(DeliverEvent);
        }
    }

    /// <summary>
    /// Same pattern for the tunnelling drag-leave event.
    /// </summary>
    class PreviewDragLeaveWeakEventManager : WeakEventManagerBase<PreviewDragLeaveWeakEventManager, FrameworkElement>
    {
        protected override void StartListeningTo(FrameworkElement source)
        {
            source.PreviewDragLeave += new DragEventHandler(DeliverEvent);
        }

        protected override void StopListeningTo(FrameworkElement source)
        {
            source.PreviewDragLeave -= new DragEventHandler(DeliverEvent);
        }
    }

    /// <summary>
    /// Same pattern for drag-over, which is raised repeatedly while a drag moves across the
    /// element.
    /// </summary>
    class PreviewDragOverWeakEventManager : WeakEventManagerBase<PreviewDragOverWeakEventManager, FrameworkElement>
    {
        protected override void StartListeningTo(FrameworkElement source)
        {
            source.PreviewDragOver += new DragEventHandler(DeliverEvent);
        }

        protected override void StopListeningTo(FrameworkElement source)
        {
            source.PreviewDragOver -= new DragEventHandler(DeliverEvent);
        }
    }

    /// <summary>
    /// Same pattern for the tunnelling drop event.
    /// </summary>
    class PreviewDropWeakEventManager : WeakEventManagerBase<PreviewDropWeakEventManager, FrameworkElement>
    {
        protected override void StartListeningTo(FrameworkElement source)
        {
            source.PreviewDrop += new DragEventHandler(DeliverEvent);
        }

        protected override void StopListeningTo(FrameworkElement source)
        {
            source.PreviewDrop -= new DragEventHandler(DeliverEvent);
        }
    }

    /// <summary>
    /// Tunnelling counterpart of the left-button-down manager above, raised before
    /// MouseLeftButtonDown on the same press.
    /// </summary>
    class PreviewMouseLeftButtonDownWeakEventManager : WeakEventManagerBase<PreviewMouseLeftButtonDownWeakEventManager, FrameworkElement>
    {
        protected override void StartListeningTo(FrameworkElement source)
        {
            source.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(DeliverEvent);
        }

        protected override void StopListeningTo(FrameworkElement source)
        {
            source.PreviewMouseLeftButtonDown -= new MouseButtonEventHandler(DeliverEvent);
        }
    }

    /// <summary>
    /// Tunnelling left-button-up event, attached and detached in the same way.
    /// </summary>
    class PreviewMouseLeftButtonUpWeakEventManager : WeakEventManagerBase<PreviewMouseLeftButtonUpWeakEventManager, FrameworkElement>
    {
        protected override void StartListeningTo(FrameworkElement source)
        {
            source.PreviewMouseLeftButtonUp += new MouseButtonEventHandler(DeliverEvent);
        }

        protected override void StopListeningTo(FrameworkElement source)
        {
            source.PreviewMouseLeftButtonUp -= new MouseButtonEventHandler(DeliverEvent);
        }
    }

    /// <summary>
    /// Mouse moves use MouseEventHandler instead of MouseButtonEventHandler, since they carry no
    /// button information.
    /// </summary>
    class PreviewMouseMoveWeakEventManager : WeakEventManagerBase<PreviewMouseMoveWeakEventManager, FrameworkElement>
    {
        protected override void StartListeningTo(FrameworkElement source)
        {
            source.PreviewMouseMove += new MouseEventHandler(DeliverEvent);
        }

        protected override void StopListeningTo(FrameworkElement source)
        {
            source.PreviewMouseMove -= new MouseEventHandler(DeliverEvent);
        }
    }
}

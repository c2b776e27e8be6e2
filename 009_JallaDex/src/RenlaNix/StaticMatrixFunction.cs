using System;
using System.Windows.Forms;

namespace RenlaNix
{
    /// <summary>
    /// Where the panels, dialogs and controllers reach the main window: the main window sets
    /// matrix and FormMatrix when it starts, and calls from other threads are marshalled onto its
    /// thread through DoInvoke and DoBeginInvoke.
    /// </summary>
    public static class StaticMatrixFunction
    {
        /// <summary>
        /// The main window as IMatrix; null until the main window is started.
        /// </summary>
        public static IMatrix matrix;

        /// <summary>
        /// The main window as a Form; null until the main window is started.
        /// </summary>
        public static Form FormMatrix;

        /// <summary>
        /// Runs the delegate on the main window's thread and waits for it; runs it directly when
        /// there is no main window or the caller is already on its thread.
        /// </summary>
        public static object DoInvoke(Delegate _delegate, params object[] _args)
        {
            Form form = FormMatrix;
            if (form != null && form.IsHandleCreated && form.InvokeRequired)
                return form.Invoke(_delegate, _args);
            return _delegate.DynamicInvoke(_args);
        }

        /// <summary>
        /// Queues the delegate on the main window's thread and returns at once; runs it directly
        /// when there is no main window to queue it on.
        /// </summary>
        public static IAsyncResult DoBeginInvoke(Delegate _delegate, params object[] _args)
        {
            Form form = FormMatrix;
            if (form != null && form.IsHandleCreated)
                return form.BeginInvoke(_delegate, _args);
            _delegate.DynamicInvoke(_args);
            return null;
        }

        public static class Function
        {
            /// <summary>
            /// The main window that holds the control: the first IMatrix among its parents and the
            /// owners or MDI parents of its forms, else the main window itself.
            /// </summary>
            public static IMatrix FindIMatrix(Control _control)
            {
                Control current = _control;
                while (current != null)
                {
                    if (current is IMatrix)
                        return (IMatrix)current;
                    Form form = current as Form;
                    if (form != null && (form.MdiParent != null || form.Owner != null))
                        current = form.MdiParent ?? form.Owner;
                    else
                        current = current.Parent;
                }
                return matrix;
            }
        }
    }
}

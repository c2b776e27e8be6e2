using System.Windows;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Base for control-layer data objects that mirror a logic object of type T: From copies in
    /// from the logic layer, To builds the logic object back.
    /// </summary>
    internal abstract class DataBase<T> : GfxViewModelBase, ICtrlDataBaseInternal<T>
    {
        protected string c = "CtrlData";
        protected string m_LogType = "CtrlData";

        /// <summary>
        /// Log source of this object: the library category and the class name.
        /// </summary>
        protected string GetLogFormat()
        {
            return m_LogType + "." + GetType().Name;
        }

        protected DataBase() { }
        /// <summary>
        /// Nothing to release here; derived classes own no disposable state through this base.
        /// </summary>
        protected override void Dispose(bool _explicit)
        { }
        public abstract void From(T _obj); // __PLAYER
        /// <summary>
        /// Mirrors that are only read from the logic layer (error codes and messages) have no way
        /// back and keep this default.
        /// </summary>
        public virtual T To() // PLAYER__
        {
            throw new System.NotSupportedException(GetType().Name + " is only read from the logic layer");
        }
    }

    /// <summary>
    /// Adds Set, which copies from another control object of type T, on top of the logic-side
    /// From/To of U.
    /// </summary>
    internal abstract class DataBase<T, U> : DataBase<U>, ICtrlDataBaseInternal<T, U>
    {
        protected DataBase() { }
        public void Set(T _obj)
        {
            // Setting an object from itself is skipped, so SetInternal never reads from the object
            // it is overwriting.
            if (!ReferenceEquals(this, _obj))
            {
                SetInternal(_obj); // PLAYER__
            }
        }
        /// <summary>
        /// Classes without their own copy take the other object's state through its logic form.
        /// </summary>
        public virtual void SetInternal(T _obj) // PLAYER__
        {
            From(((ICtrlDataBaseInternal<U>)_obj).To());
        }
    }
}

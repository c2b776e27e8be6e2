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

        protected DataBase() { }
        /// <summary>
        /// Nothing to release here; derived classes own no disposable state through this base.
        /// </summary>
        protected override void Dispose(bool _explicit)
        { }
        public abstract void From(T _obj); // __PLAYER
        public abstract T To(); // PLAYER__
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
        public abstract void SetInternal(T _obj); // PLAYER__
    }
}

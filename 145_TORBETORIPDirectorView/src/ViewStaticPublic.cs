/*
 * Holds a single ViewStaticPublic instance, built by passing the ViewFactory framework entry and a
 * name to StaticBase.
 */
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.View
{
    public sealed class ViewStaticPublic : StaticBase
    {
        #region singelton realization
        private ViewStaticPublic()
            : base(TORBETOR.IPDirector.Infrastructure.FrameworkList.ViewFactory, "ViewStaticPublic")
        {}

        public static ViewStaticPublic Instance
        {
            get {
                return s_Instance;
            }
        }
        /// <summary>
        /// Created once during type initialization, which the runtime runs thread-safely before
        /// first use; the private constructor and sealed class allow no other instance.
        /// </summary>
        private static ViewStaticPublic s_Instance = new ViewStaticPublic();
        #endregion
    }
}

/*
 * Provides one shared factory, created on first use of the type and passing CtrlData to its base;
 * its one factory method here returns a Columns collection.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class FactoryPrivate
        : FactoryPrivateBase
    {
        #region Instance
        private static FactoryPrivate s_Instance = new FactoryPrivate();
        public static FactoryPrivate Instance
        {
            get
            {
                return s_Instance;
            }
        }
        #endregion

        public FactoryPrivate()
            : base("CtrlData")
        {
        }

        #region Collection
        /// <summary>
        /// Each call returns a new Columns instance.
        /// </summary>
        public ICtrlObservableCollectionInternal<ICtrlColumn, ICtrlColumnInternal, ILogicColumn> CreateColumns()
        {
            return new Columns();
        }
        #endregion
    }
}

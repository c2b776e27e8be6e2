/*
 * Keeps the controller's column list in step with the logic layer's columns, showing only the
 * visible ones. The source list is filtered on IsVisible, and the result is handed to the shared
 * synchronisation in ObservableCollectionInternal.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class Columns : ObservableCollectionInternal<ICtrlColumn, ICtrlColumnInternal, ILogicColumn>
    {
        #region ICtrlData.ITreeNodeCtrl<ICtrlColumn> Members

        /// <summary>
        /// Hidden columns are dropped before synchronising. A column that becomes invisible
        /// therefore matches nothing in the source and is removed from this collection. A column
        /// that becomes visible again is created anew.
        /// </summary>
        public override void From(IList<ILogicColumn> _SourceList, FactoryMethod<ICtrlColumn, ILogicColumn> _factory, FromMethod<ICtrlColumn, ILogicColumn> _from)
        {
            IList<ILogicColumn> sourceList = new List<ILogicColumn>();

            // On prend en compte que les colonnes visibles
            for (int i = 0;i < _SourceList.Count; i++)
            {
                if (_SourceList[i].IsVisible)
                    sourceList.Add(_SourceList[i]);
            }

            base.From(sourceList, _factory, _from);            
        }

        protected override void ClearItems()
        {
            base.ClearItems();
        }

        #endregion

        #region Constructers

        public Columns()
        {
            
        }


        #endregion
    }
}

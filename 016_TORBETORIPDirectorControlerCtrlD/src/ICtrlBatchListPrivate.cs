/*
 * Extends ICtrlBatchListInternal with a get-only SourceBatchList property that returns the
 * logic-layer ILogicBatchList; callers through this interface can read it but cannot assign it.
 */
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlBatchListPrivate : ICtrlBatchListInternal
    {
        #region properties
        /// <summary>
        /// Source BatchList
        /// </summary>
        ILogicBatchList SourceBatchList
        {
            get;
        }
        #endregion //properties
    }//ICtrlBatchListPrivate
}//namespace TORBETOR.IPDirector.Controler.CtrlData

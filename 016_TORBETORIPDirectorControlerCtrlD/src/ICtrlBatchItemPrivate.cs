using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Internal Interface to ICtrlBatchItem
    /// </summary>
    internal interface ICtrlBatchItemPrivate : ICtrlBatchItemInternal
    {
        #region properties
        /// <summary>
        /// Source BatchItem
        /// </summary>
        ILogicBatchItem SourceBatchItem
        {
            // Logic-layer batch item wrapped by this object; callers can only read it.
            get;
        }
        #endregion //properties
    }
} ////namespace TORBETOR.IPDirector.Controler.CtrlData

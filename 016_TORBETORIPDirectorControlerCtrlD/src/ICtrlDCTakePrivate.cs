using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Internal interface to ICtrlDCTake
    /// </summary>
    internal interface ICtrlDCTakePrivate : ICtrlDCTakeInternal
    {
        #region properties
        /// <summary>
        /// Source DCTake object
        /// </summary>
        ILogicDCTake SourceDCTake
        {
            // Logic-layer take behind this object; callers can read but not replace it.
            get;
        }
        #endregion //properties

    } //ICtrlDCTakePrivate
}//namespace TORBETOR.IPDirector.Controler.CtrlData

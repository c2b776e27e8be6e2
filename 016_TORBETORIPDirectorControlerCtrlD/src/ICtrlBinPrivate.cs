using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Internal Interface to ICtrlBin
    /// </summary>
    internal interface ICtrlBinPrivate : ICtrlBinInternal
    {
        #region properties
        /// <summary>
        /// Source Bin
        /// </summary>
        ILogicBin SourceBin
        {
            // Logic-layer bin wrapped by this object, exposed for reading only.
            get;
        }
        #endregion //properties

    } //ICtrlBinPrivate

}////namespace TORBETOR.IPDirector.Controler.CtrlData

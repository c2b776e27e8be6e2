using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Internal Interface to ICtrlBinRules
    /// </summary>
    internal interface ICtrlBinRulesPrivate : ICtrlBinRulesInternal
    {
        #region properties
        /// <summary>
        /// Source BinRules
        /// </summary>
        ILogicBinRules SourceBinRules
        {
            // Read-only access to the logic-layer bin rules this object was built from.
            get;
        }
        #endregion //properties

    } //ICtrlBinRulesPrivate

}////namespace TORBETOR.IPDirector.Controler.CtrlData

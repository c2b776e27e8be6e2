/*
 * Carries three independent flags for a replace-state update, set either through the constructor
 * or afterwards.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class SetReplaceStateParams : ILogicSetReplaceStateParams
    {
        #region Configurable Methods
        public bool Start { get; set; }
        public bool Success { get; set; }
        public bool SetLastTrans { get; set; }
        #endregion

        #region CONSTRUCTORS
        public SetReplaceStateParams()
            : base()
        {
        }
        /// <summary>
        /// Copies each argument into its property in order; the parameterless constructor leaves
        /// all three flags false.
        /// </summary>
        public SetReplaceStateParams(bool _start, bool _success, bool _setLastTrans)
            : base()
        {
            Start = _start;
            Success = _success;
            SetLastTrans = _setLastTrans;
        }
        #endregion
    }
}

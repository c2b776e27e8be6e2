/*
 * Copies two commit-colour settings, a Highlighted flag and a Smallest TimeCode, between this
 * control-layer object and its logic-layer ILogicE2ASetCommitColorParams counterpart. From reads
 * them in and To builds a new logic object through LogicFactory. Both log any exception under
 * m_LogType and swallow it.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic.LogicData;
    using System;

    internal class E2ASetCommitColorParams : ICtrlE2ASetCommitColorParamsInternal, ICtrlE2ASetCommitColorParams, ICtrlDataBaseInternal<TORBETOR.IPDirector.Logic.LogicData.ILogicE2ASetCommitColorParams>
    {
        protected string m_LogType = "CtrlData";

        /// <summary>
        /// A null argument throws on its first property read, which is caught and logged, so
        /// neither property changes.
        /// </summary>
        public void From(TORBETOR.IPDirector.Logic.LogicData.ILogicE2ASetCommitColorParams _ILogicE2ASetCommitColorParams)
        {
            try
            {
                this.Highlighted = _ILogicE2ASetCommitColorParams.Highlighted;
                this.Smallest = _ILogicE2ASetCommitColorParams.Smallest;
            }
            catch (Exception exception)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(this.m_LogType, exception);
            }
        }

        public bool Highlighted { get; set; }

        public TimeCode Smallest { get; set; }

        #region ICtrlDataBaseInternal<ILogicE2ASetCommitColorParams> Members

        public TORBETOR.IPDirector.Logic.LogicData.ILogicE2ASetCommitColorParams To()
        {
            try
            {
                ILogicE2ASetCommitColorParams _ILogicE2ASetCommitColorParams = TORBETOR.IPDirector.Logic.LogicFactory.Instance.CreateILogicE2ASetCommitColorParams("E2ASetCommitColorParams.To()");

                _ILogicE2ASetCommitColorParams.Highlighted = this.Highlighted;

                // Smallest is assigned as the same TimeCode reference, with no Clone call.
                _ILogicE2ASetCommitColorParams.Smallest = this.Smallest;

                return _ILogicE2ASetCommitColorParams;
            }
            catch (Exception ex)
            {
                // After logging, the method falls through to return null, so callers must expect
                // null on any failure.
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
            return null;
        }

        #endregion
    }
}

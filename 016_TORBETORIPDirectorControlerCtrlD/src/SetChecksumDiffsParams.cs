/*
 * Copies the Xtdb and Dbgui values between this control object and a logic-layer object. From
 * reads them in. To builds a new logic object through the factory on every call and fills it.
 * Exceptions in either direction are logged rather than thrown.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class SetChecksumDiffsParams : ICtrlSetChecksumDiffsParamsInternal
    {
        protected string m_LogType = "CtrlData";

        public ulong Xtdb
        {
            get;
            set;
        }

        public long Dbgui
        {
            get;
            set;
        }

        public void From(ILogicSetChecksumDiffsParams _ILogicSetChecksumDiffsParams)
        {
            try
            {
                Xtdb = _ILogicSetChecksumDiffsParams.Xtdb;
                Dbgui = _ILogicSetChecksumDiffsParams.Dbgui;
            }
            catch (Exception e)
            {
                // If reading the first value throws, neither property changes and both keep their
                // earlier values.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        public ILogicSetChecksumDiffsParams To(
            )
        {
            try
            {
                ILogicSetChecksumDiffsParams lSetChecksumDiffsParams = LogicFactory.Instance.CreateILogicSetChecksumDiffsParams("SetChecksumDiffsParams.To()");
                lSetChecksumDiffsParams.Xtdb = Xtdb;
                lSetChecksumDiffsParams.Dbgui = Dbgui;
                return lSetChecksumDiffsParams;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            // Reached only when creating or filling the logic object throws, so callers get null
            // on failure.
            return null;
        }
    }
}

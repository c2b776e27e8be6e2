/*
 * Carries three button flags (PlayOrPause, EnabledOrChecked, Value) between the control layer and
 * the logic layer. From copies the flags out of an ILogicSetButtonParams, and To builds a new
 * logic object through LogicFactory and fills it with the same three flags. Both methods catch any
 * exception and pass it to the shared infrastructure log instead of throwing. After a failure, To
 * returns null.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	class SetButtonParams :  ICtrlSetButtonParamsInternal
    {

        //---------------------------------------------------------------------------
        protected string m_LogType = "CtrlData";
        //---------------------------------------------------------------------------

		public bool PlayOrPause { get; set; }
		public bool EnabledOrChecked { get; set; }
		public bool Value { get; set; }

        //---------------------------------------------------------------------------
        public SetButtonParams()
        {
        }

        //---------------------------------------------------------------------------
        public void From(ILogicSetButtonParams _ILogicSetButtonParams)
        {
            // If the argument is null, the first read throws. The exception is logged and all
            // three properties keep their earlier values. If a later getter throws, the flags read
            // before it are already copied.
            try
            {
                PlayOrPause = _ILogicSetButtonParams.PlayOrPause;
                EnabledOrChecked = _ILogicSetButtonParams.EnabledOrChecked;
                Value = _ILogicSetButtonParams.Value;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        //---------------------------------------------------------------------------
        public ILogicSetButtonParams To()
        {
            try
            {
				// Each call asks the factory for a new object, passing a fixed caller label, so
				// two To() calls never return the same instance.
				ILogicSetButtonParams oLogicSetButtonParams = LogicFactory.Instance.CreateILogicSetButtonParams( "SetButtonParams.To()" );
                oLogicSetButtonParams.PlayOrPause = PlayOrPause;
                oLogicSetButtonParams.EnabledOrChecked = EnabledOrChecked;
                oLogicSetButtonParams.Value = Value;
                return oLogicSetButtonParams;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            // Reached only when creation or one of the assignments throws, so callers must be
            // ready for null.
            return null;
        }

    }

}

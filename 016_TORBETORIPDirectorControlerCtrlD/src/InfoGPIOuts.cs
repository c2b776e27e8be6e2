/*
 * Holds a fixed list of eight controller GPI output entries, numbered 1 to 8, and copies them to
 * and from a logic object that carries an array of the same entries. From, also reached through
 * the converting constructor, converts each logic entry into the matching list position and then
 * keeps the logic object. To writes every list entry back into that kept object, creating a new
 * one from the logic factory when none exists. Exceptions are logged, not thrown.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Logic.LogicData;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Controler;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class InfoGPIOuts :
        DataBase<ICtrlInfoGPIOutsInternal, ILogicInfoGPIOuts>, ICtrlInfoGPIOutsPrivate
    {
        #region privateMember
        protected string m_LogType = "CtrlData";
        private List<ICtrlInfoGPIOut> m_InfoGPIOutList;
        #endregion
        #region SourceInfoGPIOuts

        public ILogicInfoGPIOuts SourceInfoGPIOuts
        {
            get;
            private set;
        }

        #endregion
        #region InfoGPIOutList

        public List<ICtrlInfoGPIOut> InfoGPIOutList
        {
            get
            {
                return m_InfoGPIOutList;
            }
        }

        #endregion
        #region Constructor

        public InfoGPIOuts()
        {
            try
            {
                m_InfoGPIOutList = new List<ICtrlInfoGPIOut>();
                // Index is 1-based: position 0 gets Index 1 and position 7 gets Index 8.
                for (int n_i = 0; n_i < 8; n_i++)
                {
                    ICtrlInfoGPIOut ctrlInfoGPIOut = CtrlFactory.Instance.CreateICtrlInfoGPIOut("CtrlData");
                    ctrlInfoGPIOut.Index = n_i + 1;
                    m_InfoGPIOutList.Add(ctrlInfoGPIOut);
                } 
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        /// <summary>
        /// The parameterless constructor runs first, so the eight entries exist before the logic
        /// values are copied into them.
        /// </summary>
        public InfoGPIOuts(ILogicInfoGPIOuts _logicInfoGPIOuts)
            : this()
        {
            try
            {
                for (int n_i = 0; n_i < _logicInfoGPIOuts.InfoGPIOutList.Length; n_i++)
                {
                   (m_InfoGPIOutList[n_i] as ICtrlInfoGPIOutInternal).From(_logicInfoGPIOuts.InfoGPIOutList[n_i]);
                }
                SourceInfoGPIOuts = _logicInfoGPIOuts;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        #endregion

        #region DataBaseInterface

        #region OVERRIDE

        public override void SetInternal(ICtrlInfoGPIOutsInternal _obj)
        {
        }

        public override void From(ILogicInfoGPIOuts _obj)
        {
            try
            {
                // Positions are matched one to one. A logic array longer than eight makes the list
                // indexer throw after the first eight are copied, and SourceInfoGPIOuts is then
                // not updated. A shorter one leaves the remaining entries as they were.
                for (int n_i = 0; n_i < _obj.InfoGPIOutList.Length; n_i++)
                {
                    (m_InfoGPIOutList[n_i] as ICtrlInfoGPIOutInternal).From(_obj.InfoGPIOutList[n_i]);
                }
                // The passed object itself is kept, not a copy, so a later To writes into that
                // same object.
                SourceInfoGPIOuts = _obj;
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
        }

        public override ILogicInfoGPIOuts To()
        {
            try
            {
                if(SourceInfoGPIOuts == null)
                {
                    SourceInfoGPIOuts = LogicFactory.Instance.CreateILogicInfoGPIOuts("CtrlData");
                }
                // The loop runs over the controller list, so the logic array needs at least as
                // many slots as the list holds.
                for (int n_i = 0; n_i < m_InfoGPIOutList.Count; n_i++)
                {
                   SourceInfoGPIOuts.InfoGPIOutList[n_i] = (m_InfoGPIOutList[n_i] as ICtrlInfoGPIOutInternal).To();
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            return SourceInfoGPIOuts;
        }

        #endregion
        #endregion
    }
}

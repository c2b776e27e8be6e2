/*
 * Converts the output table between its logic and data-access forms slot by slot. Each logic slot
 * is built through the internal factory from the matching data object's Value, and each data
 * object is built from a slot's To.
 */
using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Fixed table of eight GPI outputs; every slot starts as a new output until From or the
    /// loading constructor fills it.
    /// </summary>
    internal class InfoGPIOuts : ILogicInfoGPIOutsInternal
    {
        #region Sub-Objects
        /// <summary>
        /// Returns the live array, so writing a slot through this property changes the table
        /// itself.
        /// </summary>
        public ILogicInfoGPIOut[]   InfoGPIOutList  { get { return m_InfoGPIOutList; } }
        #endregion

        #region Attributes
        private ILogicInfoGPIOut[]  m_InfoGPIOutList    = new ILogicInfoGPIOut[8];
        #endregion

        #region Constructors
        /// <summary>
        /// Uses the public factory, while the loading paths go through LogicFactoryInternal.
        /// </summary>
        public InfoGPIOuts()
        {
            for (int l_iIndex = 0; l_iIndex < m_InfoGPIOutList.Length; ++l_iIndex)
            {
                m_InfoGPIOutList[l_iIndex] = LogicFactory.Instance.CreateILogicInfoGPIOut("LogicData");
            }
        }
        public InfoGPIOuts(IDAInfoGPIOuts _daInfoGPIOuts) : this()
        {
            // A source longer than eight throws; a shorter one leaves the later slots as new outputs.
            for (int l_iIndex = 0; l_iIndex < _daInfoGPIOuts.InfoGPIOutList.Length; ++l_iIndex)
            {
                // Each source entry is a wrapper whose Value goes to the factory, and the
                // factory's result replaces the slot.
                m_InfoGPIOutList[l_iIndex] = LogicFactoryInternal.Instance.CreateILogicInfoGPIOut("LogicData", _daInfoGPIOuts.InfoGPIOutList[l_iIndex].Value);
            }
        }
        /// <summary>
        /// Nothing is reset first, so slots past the source length keep their previous outputs. A
        /// source with more than eight entries throws on the ninth, after the first eight slots are
        /// already replaced.
        /// </summary>
        public void From(IDAInfoGPIOuts _obj)
        {
            for (int l_iIndex = 0; l_iIndex < _obj.InfoGPIOutList.Length; ++l_iIndex)
            {
                m_InfoGPIOutList[l_iIndex] = LogicFactoryInternal.Instance.CreateILogicInfoGPIOut("LogicData", _obj.InfoGPIOutList[l_iIndex].Value);
            }
        }
        public IDAInfoGPIOuts To()
        {
            IDAInfoGPIOuts l_object = DAFactory.Instance.CreateIDAInfoGPIOuts("LogicData");
            for (int l_iIndex = 0; l_iIndex < m_InfoGPIOutList.Length; ++l_iIndex)
            {
                l_object.InfoGPIOutList[l_iIndex] = new DataObject<IDAInfoGPIOut>();
                // The as cast yields null for a slot that is not an ILogicInfoGPIOutInternal, and
                // the To call then throws NullReferenceException.
                l_object.InfoGPIOutList[l_iIndex].Value = (m_InfoGPIOutList[l_iIndex] as ILogicInfoGPIOutInternal).To();
            }
            return l_object;
        }
        #endregion
    }
}

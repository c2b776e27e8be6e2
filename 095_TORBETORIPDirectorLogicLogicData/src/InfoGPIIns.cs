using TORBETOR.IPDirector.Logic.LogicUserManager;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Fixed table of eight GPI inputs; the default constructor fills every slot with a new input.
    /// </summary>
    internal class InfoGPIIns : ILogicInfoGPIInsInternal
    {
        #region Sub-Objects
        public ILogicInfoGPIIn[]    InfoGPIInList   { get { return m_InfoGPIInList; } }
        #endregion

        #region Attributes
        private ILogicInfoGPIIn[]   m_InfoGPIInList     = new ILogicInfoGPIIn[8];
        #endregion

        #region Constructors
        public InfoGPIIns()
        {
            for (int l_iIndex = 0; l_iIndex < m_InfoGPIInList.Length; ++l_iIndex)
            {
                m_InfoGPIInList[l_iIndex] = LogicFactory.Instance.CreateILogicInfoGPIIn("LogicData");
            }
        }
        public InfoGPIIns(IDAInfoGPIIns _daInfoGPIIns) : this()
        {
            // Loops over the source length, so a source longer than eight throws
            // IndexOutOfRangeException, and a shorter one leaves the trailing slots as new inputs.
            for (int l_iIndex = 0; l_iIndex < _daInfoGPIIns.InfoGPIInList.Length; ++l_iIndex)
            {
                m_InfoGPIInList[l_iIndex] = LogicFactoryInternal.Instance.CreateILogicInfoGPIIn("LogicData", _daInfoGPIIns.InfoGPIInList[l_iIndex].Value);
            }
        }
        public void From(IDAInfoGPIIns _obj)
        {
            for (int l_iIndex = 0; l_iIndex < _obj.InfoGPIInList.Length; ++l_iIndex)
            {
                m_InfoGPIInList[l_iIndex] = LogicFactoryInternal.Instance.CreateILogicInfoGPIIn("LogicData", _obj.InfoGPIInList[l_iIndex].Value );
            }
        }
        public IDAInfoGPIIns To()
        {
            IDAInfoGPIIns l_object = DAFactory.Instance.CreateIDAInfoGPIIns("LogicData");
            // Walks all eight slots.
            for (int l_iIndex = 0; l_iIndex < m_InfoGPIInList.Length; ++l_iIndex)
            {
                l_object.InfoGPIInList[l_iIndex] = new DataObject<IDAInfoGPIIn>();
                l_object.InfoGPIInList[l_iIndex].Value = (m_InfoGPIInList[l_iIndex] as ILogicInfoGPIInInternal).To();
            }
            return l_object;
        }
        #endregion
    }
}

/*
 * Provides an internal ILogicClipStatusProvider with a constructor that does nothing. Its private
 * Initialize starts from NOT_OK and switches to OK inside a try block. If that block throws, it
 * logs the exception under the "LogicData" log type and returns NOT_OK.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace TORBETOR.IPDirector.Logic.LogicData
{
    //BMA Class

    internal class ClipStatusProvider : ILogicClipStatusProvider
    {
        // private members
        protected string m_LogType = "LogicData";
        #region Constructor

        //BMA ClipStatusProvider
        public ClipStatusProvider()
        {
        }
        //EMA ClipStatusProvider

        #endregion Constructor

        private ReturnCode Initialize(List<ILogicClipStatusProviderCache> _CacheData)
        {
            //BMA Initialize
            ReturnCode retCode = ReturnCode.NOT_OK;
            try
            {
                retCode = ReturnCode.OK;
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return retCode;
        }
        //EMA Initialize
    }
}

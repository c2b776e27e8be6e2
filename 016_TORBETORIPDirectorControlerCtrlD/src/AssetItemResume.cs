/*
 * Holds a resume-asset-item filter setting on the controller side and converts it to and from the
 * logic layer's ILogicAssetItemResume. The setting is a type value plus a status value. The type
 * is copied unchanged in both directions. The status is translated by CtrlStaticInternal's
 * FilterEnumConversion, because each layer has its own status enum type. Failures in either
 * direction are logged under the "CtrlData" category and are not rethrown.
 */
using System;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;


using TORBETOR.IPDirector.Controler.CtrlFilter;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class AssetItemResume : ICtrlAssetItemResumePrivate
    {

         #region Members		

        private string m_LogType = "CtrlData";
        


		#endregion

        #region Getters / Setters

     

        public TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.ResumeAssetItem Type
        {
            set;
            get;
        }


        public CtrlAssetItemResumeStatus AssetItemResumeStatus
        {
            set;
            get;
        }
 
       

        #endregion

        #region Constructors
        /// <summary>
        /// The defaults are status All and type Free.
        /// </summary>
        public AssetItemResume()
        {
            AssetItemResumeStatus = CtrlAssetItemResumeStatus.All;
            Type = CIPRemoteConstants.ResumeAssetItem.Free;
            
        }

        public AssetItemResume(CIPRemoteConstants.ResumeAssetItem _type, CtrlAssetItemResumeStatus _assetItemResumeStatus)
        {
            AssetItemResumeStatus = _assetItemResumeStatus;
            Type = _type;
        }

        #endregion


        #region Interface Implementation

        #region From

        /// <summary>
        /// A null argument leaves both values unchanged. Type is assigned before the status is
        /// converted, so if the conversion throws, the object keeps the new Type together with its
        /// old status.
        /// </summary>
        public void From(ILogicAssetItemResume _obj)
        {
            
            try
            {
                if (_obj != null)
                {
                    Type = _obj.Type;         

                    AssetItemResumeStatus = CtrlStaticInternal.Instance.FilterEnumConversion.ConvertCtrlAssetItemResumeStatus(_obj.AssetItemResumeStatus);
                }

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

        }
        #endregion

        #region To

        /// <summary>
        /// If the factory call throws, null is returned. If only the status conversion throws, the
        /// created object is returned with its Type left as the factory set it, because Type is
        /// assigned after the status.
        /// </summary>
        public ILogicAssetItemResume To()
        {
            ILogicAssetItemResume logicAssetItemResume = null;
            try
            {
                logicAssetItemResume = LogicFactory.Instance.CreateFilterILogicAssetItemResume("AssetItemResume");

                logicAssetItemResume.AssetItemResumeStatus = CtrlStaticInternal.Instance.FilterEnumConversion.ConvertLogicAssetItemResumeStatus(AssetItemResumeStatus);

                logicAssetItemResume.Type = Type;
             
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return logicAssetItemResume;
        }

        #endregion

        #endregion
    }
}

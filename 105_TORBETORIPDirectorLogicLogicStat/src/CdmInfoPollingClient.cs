/*
 * Holds a source item ID together with encoder-status and server-status data-access objects, both
 * made by DAFactory under the caller name "CdmInfoPollingClient". The two comparers in this
 * namespace order and search these objects by SourceItemId.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;


namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    internal class CdmInfoPollingClient 
    {
        static private string s_LogType = "LogicStatusPollingClient";

        public int SourceItemId;

        public IDACdm2EncoderStatus Cdm2EncoderStatus;

        public IDACdm2ServerStatus Cdm2ServerStatus;

        public CdmInfoPollingClient(int _SourceItem)
        {
            // If a factory call throws, the exception is logged and the object still exists.
            // SourceItemId is set, but the status field that failed, and any created after it,
            // stay null.
            try
            {
                this.SourceItemId = _SourceItem;
                Cdm2EncoderStatus = TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDACdm2EncoderStatus("CdmInfoPollingClient"); 
                Cdm2ServerStatus = TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDACdm2ServerStatus("CdmInfoPollingClient"); 

            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
        }

        public void Close()
        {
        }

    }
}

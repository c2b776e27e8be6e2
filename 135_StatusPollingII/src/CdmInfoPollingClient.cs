/*
 * Holds the CDM encoder status and server status objects for one source item, both created empty
 * in the constructor; Close does nothing.
 */
using System;
using IpdDataObject;

namespace StatusPollingII
{
    public class CdmInfoPollingClient
    {
        private static int s_LogType = 31;

        public int SourceItemId;
        public Cdm2EncoderStatus Cdm2EncoderStatus;
        public Cdm2ServerStatus Cdm2ServerStatus;

        public CdmInfoPollingClient(int _SourceItem)
        {
            try
            {
                // If creating either status object throws, the failure is only logged and the
                // remaining fields stay null.
                SourceItemId = _SourceItem;
                Cdm2EncoderStatus = new Cdm2EncoderStatus();
                Cdm2ServerStatus = new Cdm2ServerStatus();
            }
            catch (Exception exception)
            {
                Log.CLog.Log.AddException(s_LogType, exception);
            }
        }

        public void Close()
        {
        }
    }

}

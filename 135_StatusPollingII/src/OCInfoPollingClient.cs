/*
 * Pairs a source item ID with a new CydaRiaRecStatus record created at construction; construction
 * failures are only logged and Close has no effect.
 */
using System;
using IpdDataObject.Classes;

namespace StatusPollingII
{
    public class OCInfoPollingClient
    {
        private static int s_LogType = 31;

        public int SourceItemId;

        public CydaRiaRecStatus OCRecStatus;

        public OCInfoPollingClient(int _SourceItem)
        {
            try
            {
                SourceItemId = _SourceItem;
                OCRecStatus = new CydaRiaRecStatus();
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

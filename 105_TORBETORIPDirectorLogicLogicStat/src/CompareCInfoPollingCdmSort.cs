/*
 * Sort comparer that orders two CdmInfoPollingClient objects by ascending SourceItemId. This is
 * the same key order CompareCInfoPollingByCdmSearch uses, so a list sorted with this comparer can
 * then be binary-searched by an int ID.
 */
using System;
using System.Collections.Generic;



namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    [Serializable]
    internal class CompareCInfoPollingCdmSort : System.Collections.IComparer
    {
        static private string s_LogType = "LogicStatusPollingClient";

        public int Compare(object o1, object o2)
        {
            try
            {
                // A null or non-client entry throws inside the try, is logged, and compares as -1.
                // IDs 3 and 9 give -1; 9 and 3 give 1.
                CdmInfoPollingClient x = (CdmInfoPollingClient)o1;
                CdmInfoPollingClient y = (CdmInfoPollingClient)o2;

                if (x.SourceItemId < y.SourceItemId)
                    return -1;
                else if (x.SourceItemId == y.SourceItemId)
                    return 0;
                else return 1;
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(s_LogType, e);
            }
            return -1;
        }
    }
}

/*
 * IComparer for ArrayList.BinarySearch. The list element arrives as o1, a CdmInfoPollingClient,
 * and the search key arrives as o2, a boxed int, compared against SourceItemId.
 */
using System;
using System.Collections.Generic;



namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    [Serializable]
    internal class CompareCInfoPollingByCdmSearch : System.Collections.IComparer
    {
        static private string s_LogType = "LogicStatusPollingClient";

        public int Compare(object o1, object o2)
        {
            try
            {
                CdmInfoPollingClient x = (CdmInfoPollingClient)o1;
                // The key must be a boxed int. A boxed long or uint throws InvalidCastException,
                // which is logged, and -1 is returned. Element 5 with key 7 gives -1; 7 with 7
                // gives 0.
                int iyKey = (int)o2;

                if (x.SourceItemId < iyKey)
                    return -1;
                else if (x.SourceItemId == iyKey)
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

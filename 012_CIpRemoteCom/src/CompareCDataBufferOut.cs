/*
 * Orders CDataBufferOut objects by MachineID and then by ApplicationID, both ascending.
 * CDataBufferOutArray.Dequeue uses it to keep each batch sorted and to spot a second buffer for
 * the same destination.
 */
using System;
using System.Collections;


namespace CIpRemoteCom
{
    /// <summary>
    /// Summary description for CompareCDataBufferOut.
    /// </summary> 
    [Serializable()]
    public class CompareCDataBufferOut : IComparer
    {  
        /// <summary>
        /// Example: (3, 1) against (3, 4) gives -1. Two broadcasts, both 0xFF and 0xFF, give 0, so
        /// only one broadcast leaves per batch.
        /// </summary>
        public int Compare(Object o1, Object o2)  
        {   
            CDataBufferOut cDataBufferObj1 = (CDataBufferOut)o1;
            CDataBufferOut cDataBufferObj2 = (CDataBufferOut)o2;

            if (cDataBufferObj1.MachineID < cDataBufferObj2.MachineID)
            {
                return -1;
            }
            else if (cDataBufferObj1.MachineID == cDataBufferObj2.MachineID)
            {
                if (cDataBufferObj1.ApplicationID < cDataBufferObj2.ApplicationID)
                {
                    return -1;
                }
                else if (cDataBufferObj1.ApplicationID == cDataBufferObj2.ApplicationID)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            else 
            {
                return 1;
            }
        }  
    }  
}

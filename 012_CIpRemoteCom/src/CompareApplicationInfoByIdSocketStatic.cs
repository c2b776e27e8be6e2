/*
 * Orders CInfoApplication records by IdMachine and then by IdSocketStatic, both ascending. It
 * returns 0 only when both match, so this pair acts as the record key for sorted searches.
 */
using System;
using System.Collections;


namespace CIpRemoteCom
{
    /// <summary>
    /// Summary description for CompareApplicationInfoByIdSocketStatic.
    /// </summary> 
    [Serializable()]
    public class CompareApplicationInfoByIdSocketStatic : IComparer
    {  
        /// <summary>
        /// Arguments that are not CInfoApplication throw InvalidCastException, and null throws
        /// NullReferenceException. Example: (5, 2) against (5, 7) gives -1, and (6, 0) against (5,
        /// 9) gives 1.
        /// </summary>
        public int Compare(Object o1, Object o2)  
        {   
            CInfoApplication applicationInfoObj1 = (CInfoApplication)o1;
            CInfoApplication applicationInfoObj2 = (CInfoApplication)o2;
    
            if (applicationInfoObj1.IdMachine < applicationInfoObj2.IdMachine)
            {
                return -1;  
            }
            else if (applicationInfoObj1.IdMachine == applicationInfoObj2.IdMachine)
            {
                if (applicationInfoObj1.IdSocketStatic < applicationInfoObj2.IdSocketStatic)
                {
                    return -1;  
                }
                else if (applicationInfoObj1.IdSocketStatic == applicationInfoObj2.IdSocketStatic)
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

/*
 * Keeps one process-wide two-way lookup between paired values. Each pair is stored under both
 * members, so a single lookup works in either direction.
 */
using System;
using System.Collections.Generic;

namespace IPWSInterface
{
    class EnumCorrespondence
    {
        /// <summary>
        /// Shared by every caller of this class. Boxed enums compare equal only when their types
        /// also match, so pairs of different enum types cannot collide even when their numeric
        /// values are equal.
        /// </summary>
        private static System.Collections.Hashtable m_Hashtable = new System.Collections.Hashtable();

        /// <summary>
        /// Pairs with a null member are ignored. Any existing entries keyed by either value are
        /// removed before both directions are added.
        /// </summary>
        public static void AddCorrespondence(object _Value1,object _Value2)
        {
            if (_Value1 != null && _Value2 != null && m_Hashtable != null)
            {
                if (m_Hashtable.Contains(_Value1))
                {
                    m_Hashtable.Remove(_Value1);
                }

                if (m_Hashtable.Contains(_Value2))
                {
                    m_Hashtable.Remove(_Value2);
                }

                m_Hashtable.Add(_Value1, _Value2);
                m_Hashtable.Add(_Value2, _Value1);
            }
        }

        /// <summary>
        /// Returns null for a null key or a key that was never registered.
        /// </summary>
        public static object GetCorrespondence(object _Key)
        {
            object oRes = null;

            if (m_Hashtable != null && _Key != null)
            {
                if (m_Hashtable.Contains(_Key))
                {
                    oRes = m_Hashtable[_Key];
                }
            }
            return oRes;
        }
    }
}

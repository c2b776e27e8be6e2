/*
 * Orders asset items by the storage priority each one reports for a fixed EDL action type, for use
 * wherever an IComparer of IDAAssetItem is accepted, such as sorting a list. Lower priority values
 * come first, and ties fall back to the default comparer for IDAAssetItem. A null item sorts
 * before any non-null item, and any exception is logged and treated as equality.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal class AssetItemStoragePriorityComparer : IDAAssetItemStoragePriorityComparer
    {
        /// <summary>
        /// Set once in the constructor and passed to every GetStoragePriorityValue call, so a
        /// single comparer instance ranks items for one action type only.
        /// </summary>
        protected CIPRemoteConstants.EdlActionType m_actionType;
        protected String m_LogType = "AssetItemStoragePriorityComparer";

        public AssetItemStoragePriorityComparer(CIPRemoteConstants.EdlActionType _actionType)
        {
            m_actionType = _actionType;
        }

        #region IComparer<IDAAssetItem> Membres

        /// <summary>
        /// Example: with priorities 3 for _x and 5 for _y, Comparer&lt;int&gt;.Default yields a
        /// negative value, so _x sorts before _y. Two nulls compare equal.
        /// </summary>
        public int Compare(IDAAssetItem _x, IDAAssetItem _y)
        {
            int retVal = 0;

            try
            {
                if (_x == null && _y == null)
                {
                    retVal = 0;
                }
                else
                {
                    if (_x == null)
                    {
                        retVal = -1;
                    }
                    else
                    {
                        if (_y == null)
                        {
                            retVal = 1;
                        }
                        else
                        {
                            ReturnCodeGeneric<int> retValueX = _x.GetStoragePriorityValue(m_actionType);
                            ReturnCodeGeneric<int> retValueY = _y.GetStoragePriorityValue(m_actionType);

                            if ((ReturnCode)retValueX && (ReturnCode)retValueY)
                            {
                                retVal = Comparer<int>.Default.Compare(retValueX.ReturnValue, retValueY.ReturnValue);

                                if (retVal == 0)
                                {
                                    // Equal priorities fall to the default comparer for
                                    // IDAAssetItem. If the items implement neither IComparable
                                    // form, that call throws and the catch below turns the result
                                    // into 0.
                                    retVal = Comparer<IDAAssetItem>.Default.Compare(_x, _y);
                                }
                            }
                            else
                            {
                                // An item whose priority cannot be read sorts after any item whose
                                // priority can be read, and two such items count as equal.
                                if ((ReturnCode)retValueX)
                                {
                                    retVal = -1;
                                }
                                else if ((ReturnCode)retValueY)
                                {
                                    retVal = 1;
                                }
                                else
                                {
                                    retVal = 0;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Returning 0 after logging makes a pair that fails to compare count as equal,
                // rather than letting the exception abort the caller's sort.
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                retVal = 0;
            }
            return retVal;
        }

        #endregion
    }
}

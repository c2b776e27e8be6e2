/*
 * Pairs a resume-asset-item type with an AssetItemResumeStatus. It converts the pair to and from a
 * "status#type" string of their numeric values. Two instances count as equal only when both values
 * match. Column.Merge relies on that equality to skip AssetItemResume filter tokens that are
 * already present.
 */
using System;
using RenlaNix;

namespace LanlaVo
{
    public class AssetItemResume : IComparable
    {

        #region PRIVATE MEMBER
        private AssetItemResumeStatus m_AssetItemResumeStatus;
        private CIPRemoteConstants.ResumeAssetItem m_Type;
        #endregion
        
        #region PUBLIC PROPERTY
        public AssetItemResumeStatus AssetItemResumeStatus
        {
            get
            {
                return m_AssetItemResumeStatus;
            }
            set
            {
                m_AssetItemResumeStatus = value;
            }
        }
        public CIPRemoteConstants.ResumeAssetItem Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }
        #endregion


        #region PUBLIC METHODS
        public AssetItemResume(CIPRemoteConstants.ResumeAssetItem _Type, AssetItemResumeStatus _AssetItemResumeStatus)
        {
            m_Type = _Type;
            m_AssetItemResumeStatus = _AssetItemResumeStatus;

        }

        /// <summary>
        /// The format of the Serialization is :
        /// AssetItemResumeStatus#Type
        /// The Separator is the #
        /// </summary>
        public string Serialize()
        {
            // Example: a status whose numeric value is 3 and a type whose value is 1 give "3#1",
            // which UnSerialize reads back.
            return ((int)m_AssetItemResumeStatus).ToString() + "#" + ((int)m_Type).ToString();
        }

        /// <summary>
        /// Input that does not split into exactly two parts, such as "3" or "3#1#2", leaves both
        /// fields unchanged. A null string or a non-numeric part throws inside the try and is only
        /// logged. If the first part parses and the second does not, the status is already updated
        /// while the type keeps its old value.
        /// </summary>
        public void UnSerialize(string _Value)
        {
            try
            {
                string[] tab = _Value.Split('#');
                if (tab != null && tab.Length == 2)
                {
                    m_AssetItemResumeStatus = (AssetItemResumeStatus)(uint)int.Parse(tab[0]);
                    m_Type = (CIPRemoteConstants.ResumeAssetItem)int.Parse(tab[1]);

                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(121, e);
            }
        }
        #endregion

        #region IComparable Members

        /// <summary>
        /// Acts as an equality test, not an ordering. It returns 0 when obj is an AssetItemResume
        /// with the same status and type, and -1 for anything else, null included; it never returns
        /// a positive value.
        /// </summary>
        public int CompareTo(object obj)
        {
            int result = -1;
            try
            {

                if (obj is AssetItemResume &&
                    ((AssetItemResume)obj).AssetItemResumeStatus == m_AssetItemResumeStatus &&
                    ((AssetItemResume)obj).Type == m_Type)
                {
                    result = 0;
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(121, e);
            }
            return result;
        }

        #endregion
    }
}

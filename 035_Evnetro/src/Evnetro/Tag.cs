/*
 * Holds the tracking state of one item, keyed by a unique ID: its production metadata, the attach
 * type and ID on the prise and PJ sides, a bin ID, player info, an as-run log file name and a
 * CountDown counter. The constructor resets both attach sides to None with ID 0, and
 * IsTrainAttached reads them back.
 */
using AttachTypes = Evnetro.Evnetro.AttachTypes;
using System;
using Log.CLog;
using RenlaNix;

namespace Evnetro
{
    public class Tag
    {
        public META_DATA_PROD MetaDataProd
        {
            get { return m_metaDataProd; }
            set { m_metaDataProd = value; }
        }

        public string UniqueID
        {
            get { return m_UniqueID; }
        }
        public Tag(META_DATA_PROD metaDataProd, string uniqueID, int eraseAfterMinutes)
        {
            try
            {
                m_metaDataProd = metaDataProd;
                m_UniqueID = uniqueID;
                m_TypePrise = AttachTypes.None;
                m_IDPrise = 0;
                m_TypePJ = AttachTypes.None;
                m_IDPJ = 0;
                m_PlayerInfo = null;
                m_AsRunLogFile = "";

                // CountDown starts at the eraseAfterMinutes value given to the constructor; it is
                // a public field and nothing in this class changes it afterwards.
                CountDown = eraseAfterMinutes;
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
            }
        }

        public bool IsTrainAttached()
        {
            try
            {
                // True only for a train on the prise side with nothing on the PJ side, so a train
                // attached on both sides returns false.
                return (m_TypePrise == AttachTypes.Train && m_TypePJ == AttachTypes.None);
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(m_LogType, e);
                return false;
            }
        }

        public int CountDown;
        private META_DATA_PROD m_metaDataProd;
        private string m_UniqueID;

        public AttachTypes m_TypePrise;
        public int m_IDPrise;
        public AttachTypes m_TypePJ;
        public int m_IDPJ;
        public int m_IDBin;
        public CExchangeObject m_PlayerInfo;
        public string m_AsRunLogFile;
        private static int m_LogType = 52;
    }
}

/*
 * Holds the identity, lock state and recorder link of one VTR controller as plain get/set
 * properties, with defaults set by Reset when the constructor runs. The RecorderNum setter also
 * derives RecorderIndex as a single-bit mask, so the two stay paired when set in that order.
 * IsTheSame decides identity from the routage machine number and VTR number alone, and GetName
 * builds a fallback label from the same two values when Name is blank. Clone copies part of the
 * state into a new instance obtained from LogicFactory. The constructor, Reset, IsTheSame, GetName
 * and Clone catch any exception and log it under m_LogType instead of throwing.
 */
using System;

using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    class VTRControllerInfos : ILogicVTRControllerInfos, ICloneable
    {
        /// <summary>
        /// Category string passed to the log in every catch block of this class.
        /// </summary>
        protected String m_LogType = "VTRController";

        #region Private fields
        private int m_ID;
        private uint m_VtrRoutageMachineNum;
        private byte m_VtrNum;
        private String m_Name;
        private String m_Description;
        private int m_LockedUserID;
        /// <summary>
        /// Reset does not assign this field, so a new instance keeps the enum's zero value until
        /// Online is set.
        /// </summary>
        private CIPRemoteConstants.OnlineStatus m_Online;

        /// <summary>
        /// Neither Reset nor Clone touches this field; it starts at 0 and changes only through
        /// RecorderMachineID.
        /// </summary>
        private UInt32 m_RecorderMachineID;
        private Int32 m_RecorderSerialNumber;
        private byte m_RecorderIndex;
        private byte m_RecorderNum;

        private Boolean m_IsLinkedToREC;
        private Boolean m_IsRecConnected;

        private Int32 m_DefaultRecorderSerialNumber;
        private byte m_DefaultRecorderNum;

        #endregion Private fields

        /// <summary>
        /// Class constructor
        /// </summary>
        public VTRControllerInfos()
        {
            // Reset catches its own exceptions, so this outer handler only logs what escapes from
            // outside Reset's try block.
            try
            {
                // Init variables
                Reset();
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Reset all members to default values
        /// </summary>
        public void Reset()
        {
            try
            {
                // The int fields for ID, lock user and both serial numbers are set to -1, while
                // the unsigned and byte fields start at 0.
                m_ID = -1;
                m_VtrRoutageMachineNum = 0;
                m_VtrNum = 0;
                m_Name = "";
                m_Description = "";
                m_LockedUserID = -1;
                m_RecorderSerialNumber = -1;
                m_RecorderIndex = 0;
                m_RecorderNum = 0;

                m_IsLinkedToREC = false;
                m_IsRecConnected = false;

                m_DefaultRecorderSerialNumber = -1;
                m_DefaultRecorderNum = 0;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
        }

        #region ILogicVTRControllerInfos implementation

        public int ID
        {
            get
            {
                return m_ID;
            }

            set
            {
                m_ID = value;
            }
        }

        public uint VtrRoutageMachineNum
        {
            get
            {
                return m_VtrRoutageMachineNum;
            }

            set
            {
                m_VtrRoutageMachineNum = value;
            }
        }

        public byte VtrNum
        {
            get
            {
                return m_VtrNum;
            }

            set
            {
                m_VtrNum = value;
            }
        }

        public String Name
        {
            get
            {
                return m_Name;
            }

            set
            {
                m_Name = value;
            }
        }

        public String Description
        {
            get
            {
                return m_Description;
            }

            set
            {
                m_Description = value;
            }
        }

        /// <summary>
        /// Exposes m_LockedUserID, which Reset sets to -1.
        /// </summary>
        public int LockUserID
        {
            get
            {
                return m_LockedUserID;
            }

            set
            {
                m_LockedUserID = value;
            }
        }

        public CIPRemoteConstants.OnlineStatus Online
        {
            get
            {
                return m_Online;
            }

            set
            {
                m_Online = value;
            }
        }

        public uint RecorderMachineID
        {
            get
            {
                return m_RecorderMachineID;
            }

            set
            {
                m_RecorderMachineID = value;
            }
        }

        public int RecorderSerialNumber
        {
            get
            {
                return m_RecorderSerialNumber;
            }

            set
            {
                m_RecorderSerialNumber = value;
            }
        }

        public byte RecorderIndex
        {
            get
            {
                return m_RecorderIndex;
            }

            set
            {
                m_RecorderIndex = value;
            }
        }

        /// <summary>
        /// Setting this value also overwrites RecorderIndex; setting RecorderIndex directly does
        /// not change RecorderNum.
        /// </summary>
        public byte RecorderNum
        {
            get
            {
                return m_RecorderNum;
            }

            set
            {
                m_RecorderNum = value;

                // Numbers 1 to 6 map to the bit 2^(n-1): for example 3 gives 4 and 6 gives 32; 0
                // and any value above 6 give 0.
                switch (m_RecorderNum)
                {
                    case 1:
                        m_RecorderIndex = 1;
                        break;

                    case 2:
                        m_RecorderIndex = 2;
                        break;

                    case 3:
                        m_RecorderIndex = 4;
                        break;

                    case 4:
                        m_RecorderIndex = 8;
                        break;

                    case 5:
                        m_RecorderIndex = 16;
                        break;

                    case 6:
                        m_RecorderIndex = 32;
                        break;

                    // Covers 0 and also 7 to 255, so an out-of-range number leaves RecorderIndex
                    // cleared.
                    default: //0
                        m_RecorderIndex = 0;
                        break;
                }
            }
        }

        public Boolean IsLinkedToREC
        {
            get
            {
                return m_IsLinkedToREC;
            }

            set
            {
                m_IsLinkedToREC = value;
            }
        }

        public Boolean IsRecConnected
        {
            get
            {
                return m_IsRecConnected;
            }

            set
            {
                m_IsRecConnected = value;
            }
        }

        public Int32 DefaultRecorderSerialNumber
        {
            get
            {
                return m_DefaultRecorderSerialNumber;
            }

            set
            {
                m_DefaultRecorderSerialNumber = value;
            }
        }

        public byte DefaultRecorderNum
        {
            get
            {
                return m_DefaultRecorderNum;
            }

            set
            {
                m_DefaultRecorderNum = value;
            }
        }

        /// <summary>
        /// Test if the Instance is the same than "source".
        /// The test compares the routage machine number and the VTR number.
        /// </summary>
        /// <param name="_source"></param>
        /// <returns>true if "source" have the same value than the current instance. false else</returns>
        public bool IsTheSame(ILogicVTRControllerInfos _source)
        {
            try
            {
                // A null source falls through to the final return, giving false.
                if (_source != null)
                {
                    // ID, Name and every other field are ignored, so two instances with different
                    // IDs still match when both keys are equal.
                    if ((_source.VtrRoutageMachineNum == m_VtrRoutageMachineNum) &&
                        (_source.VtrNum == m_VtrNum))
                    {
                        return true;
                    }
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }

            // Reached for null input, for a key mismatch and after a logged exception.
            return false;
        }

        /// <summary>
        /// return the name
        /// </summary>
        /// <returns></returns>
        public String GetName()
        {
            // Starts as empty so that an exception, such as Trim on a null Name, still returns ""
            // rather than propagating.
            String rName = "";
            try
            {
                rName = m_Name.Trim();

                // An all-whitespace name counts as empty after trimming.
                if (rName.Length == 0)
                {
                    // Pads the machine number to at least two digits: machine 3 with VTR 7 gives
                    // "03 VTR_7", and machine 123 with VTR 7 gives "123 VTR_7".
                    rName = VtrRoutageMachineNum.ToString("00") + " VTR_" + VtrNum.ToString();
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return rName;
        }
        #endregion ILogicVTRControllerInfos implementation

        #region ICloneable implementation

        /// <summary>
        /// Clone the Object.
        /// Return an instance of this object. its Data are a copy of the data of
        /// "this".
        /// </summary>
        /// <returns>an instance of ILogicVTRControllerInfos</returns>
        public Object Clone()
        {
            // The factory call sits outside the try block, so an exception it throws reaches the
            // caller; if it returns null, Clone returns null.
            ILogicVTRControllerInfos rInfos = LogicFactory.Instance.CreateILogicVTRControllerInfos("VTRControllerInfos - Clone");
            try
            {
                // Only ten properties are copied; RecorderMachineID, RecorderSerialNumber,
                // RecorderNum, RecorderIndex and IsRecConnected keep whatever values the factory
                // instance already holds.
                if (rInfos != null)
                {
                    rInfos.DefaultRecorderNum = DefaultRecorderNum;
                    rInfos.DefaultRecorderSerialNumber = DefaultRecorderSerialNumber;

                    rInfos.Description = Description;

                    rInfos.ID = ID;

                    rInfos.IsLinkedToREC = IsLinkedToREC;

                    rInfos.LockUserID = LockUserID;

                    rInfos.Name = Name;

                    rInfos.Online = Online;

                    // VtrNum and VtrRoutageMachineNum are copied, so the clone passes IsTheSame
                    // against this instance.
                    rInfos.VtrNum = VtrNum;
                    rInfos.VtrRoutageMachineNum = VtrRoutageMachineNum;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            // If a setter throws part way through, the partly filled instance is still returned
            // after logging.
            return rInfos;
        }
        #endregion ICloneable implementation
    }
}

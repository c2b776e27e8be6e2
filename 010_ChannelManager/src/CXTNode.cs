/*
 * Describes one node with its serial number, naming, machine, storage and SDTI attributes, and its
 * tree display flags. Both constructors build the display name XTName: a two-digit user number, an
 * underscore, then the name, except CydaRia storage, which keeps its plain name. Mode, NetworkID
 * and StorageID can only be set through a constructor. Warning is not stored: each read asks
 * StatusPollingClient for the multicam information of this serial number.
 */
using System.Runtime.InteropServices;

using CIpRemoteCom;
using RenlaNix;
using CAVSP;
using IpdDataObject;
using System.Windows.Forms;

using StatusPollingII;

namespace ChannelManager
{
	public class CXTNode
	{
		private int m_SerialNumber;
		private string m_Name;
		private byte m_NumUser;
		private byte m_State;
		private byte m_TypeStorage;
		private byte m_TypeMachine;
		private byte m_TypeSDTI;
		private short m_SpeedSDTI;
		private byte m_AccessOnlyViaSDTI;
		private uint m_RoutageMachineNum;
		private string m_XTName;
		private bool m_Expanded;
		private bool m_Selected;
		private bool m_IsActiveNode;
        private CIPRemoteConstants.Mode m_Mode;
        /// <summary>
        /// Both stay at -1 unless a constructor supplies them, and the shorter constructor never
        /// sets StorageID.
        /// </summary>
        private int m_NetworkID = -1;
        private int m_StorageID = -1;

        public int SerialNumber
        {
            get { return m_SerialNumber; }
            set { m_SerialNumber = value; }
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public byte NumUser
        {
            get { return m_NumUser; }
            set { m_NumUser = value; }
        }

        public byte State
        {
            get { return m_State; }
            set { m_State = value; }
        }

        public byte TypeStorage
        {
            get { return m_TypeStorage; }
            set { m_TypeStorage = value; }
        }

        public byte TypeMachine
        {
            get { return m_TypeMachine; }
            set { m_TypeMachine = value; }
        }

        public byte TypeSDTI
        {
            get { return m_TypeSDTI; }
            set { m_TypeSDTI = value; }
        }

        public short SpeedSDTI
        {
            get { return m_SpeedSDTI; }
            set { m_SpeedSDTI = value; }
        }

        public byte AccessOnlyViaSDTI
        {
            get { return m_AccessOnlyViaSDTI; }
            set { m_AccessOnlyViaSDTI = value; }
        }

        public uint RoutageMachineNum
        {
            get { return m_RoutageMachineNum; }
            set { m_RoutageMachineNum = value; }
        }

        public string XTName
        {
            get { return m_XTName; }
            set { m_XTName = value; }
        }

        public bool Expanded
        {
            get { return m_Expanded; }
            set { m_Expanded = value; }
        }

        public bool Selected
        {
            get { return m_Selected; }
            set { m_Selected = value; }
        }

        public bool IsActiveNode
        {
            get { return m_IsActiveNode; }
            set { m_IsActiveNode = value; }
        }

        /// <summary>
        /// Each read calls GetMulticamInformation with the serial number cast to uint. When no
        /// information exists the result is false.
        /// </summary>
        public bool Warning
        {
            get
            {
                MulticamInformation mcInfo = StatusPollingClient.GetMulticamInformation((uint)m_SerialNumber);
                return mcInfo != null ? mcInfo.Warning : false;
            }
        }

        public CIPRemoteConstants.Mode Mode
        {
            get { return m_Mode; }
        }
        public int NetworkID
        {
            get { return m_NetworkID; }
        }

        public int StorageID
        {
            get { return m_StorageID; }
        }
        #region CTOR
        /// <summary>
        /// Expanded, Selected and IsActiveNode always start false. StorageID keeps its default of
        /// -1 with this constructor.
        /// </summary>
        public CXTNode(int _serialNumber, string _name, byte _numUser, byte _state, byte _typeMachine, byte _typeStorage, byte _typeSDTI,
           short _speedSDTI, byte _accessOnlyViaSDTI, uint _routageMachineNum, CIPRemoteConstants.Mode _Mode, int _NetworkID)
        {
            try
            {
                this.SerialNumber = _serialNumber;
                this.Name = _name;
                this.NumUser = _numUser;
                this.State = _state;
                this.TypeMachine = _typeMachine;
                this.TypeStorage = _typeStorage;
                this.TypeSDTI = _typeSDTI;
                this.SpeedSDTI = _speedSDTI;
                this.AccessOnlyViaSDTI = _accessOnlyViaSDTI;
                this.RoutageMachineNum = _routageMachineNum;

                // XTName is still null here. Below 10 it becomes "0" first, so user 7 with name
                // "A" gives "07_A". At 10 or more, concatenating with null gives "12_A" for user
                // 12.
                if (this.NumUser < 10)
                    this.XTName = "0";

                this.XTName = XTName + this.NumUser + "_" + this.Name;
                this.Expanded = false;
                this.Selected = false;
                this.IsActiveNode = false;
                this.m_Mode = _Mode;
                this.m_NetworkID = _NetworkID;
            }
            catch
            {
               
            }
        }
        /// <summary>
        /// Same as the shorter constructor but also records the storage ID and names CydaRia
        /// storage differently.
        /// </summary>
        public CXTNode(int _serialNumber, string _name, byte _numUser, byte _state, byte _typeMachine, byte _typeStorage, byte _typeSDTI,
          short _speedSDTI, byte _accessOnlyViaSDTI, uint _routageMachineNum, CIPRemoteConstants.Mode _Mode, int _NetworkID, int _StorageID)
        {
            try
            {
                this.SerialNumber = _serialNumber;
                this.Name = _name;
                this.NumUser = _numUser;
                this.State = _state;
                this.TypeMachine = _typeMachine;
                this.TypeStorage = _typeStorage;
                this.TypeSDTI = _typeSDTI;
                this.SpeedSDTI = _speedSDTI;
                this.AccessOnlyViaSDTI = _accessOnlyViaSDTI;
                this.RoutageMachineNum = _routageMachineNum;
                // CydaRia storage keeps its plain name, with no user number prefix.
                if (_typeStorage != (byte)RenlaNix.CIPRemoteConstants.StorageType.CydaRia)
                {
                    // The same zero padding as the shorter constructor, for example user 3 with
                    // name "B" gives "03_B".
                    if (this.NumUser < 10)
                        this.XTName = "0";

                    this.XTName = XTName + this.NumUser + "_" + this.Name;
                }
                else
                    this.XTName = this.Name;
                this.Expanded = false;
                this.Selected = false;
                this.IsActiveNode = false;
                this.m_Mode = _Mode;
                this.m_NetworkID = _NetworkID;
                // This is the only place StorageID is set, since the property has no setter.
                this.m_StorageID = _StorageID;

            }
            catch { }
        }
        #endregion

    }
}

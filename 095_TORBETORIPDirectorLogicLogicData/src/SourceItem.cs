/*
 * Keeps a source item's attributes in the logic layer, each held in its own DataPrimitif or
 * DataEnum wrapper, and moves their values to and from a data-access IDASourceItem. The public
 * constructor fills the wrappers from a data-access object through CopyFrom. CopyTo, open only to
 * this class and derived ones, pushes the values back the other way. Both methods go through the
 * same 33 attributes in the same order, calling each wrapper's CopyFrom with its counterpart. Any
 * exception is caught and logged rather than rethrown, so a failed transfer leaves a partly
 * updated object that the caller cannot tell apart from a full one.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Implements ILogicSourceItem. All state lives in wrapper objects that are created once and
    /// then changed in place, never reassigned.
    /// </summary>
    internal class SourceItem : ILogicSourceItem
    {
        #region Param√®tres ----------------------------------------------------

        #region Fields
        /// <summary>
        /// Category passed to the logger in both catch blocks. It is protected and not readonly, so
        /// a derived class can read or change it.
        /// </summary>
        protected string m_LogType = "LogicData";
        #endregion

        #region Properties
        /// <summary>
        /// Each property is get-only and returns the wrapper itself. CopyFrom below writes through
        /// these getters, so callers that hold a wrapper see later updates to it.
        /// </summary>
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
        }
        /// <summary>
        /// Every wrapper is created in its field initializer, so it exists before any constructor
        /// body runs, including the empty protected one. CopyFrom and CopyTo call into the wrappers
        /// without null checks and rely on this.
        /// </summary>
        protected DataPrimitif<int> m_ID  = new DataPrimitif<int>();

        public DataPrimitif<System.Guid> Guid
        {
            get { return m_Guid; }
        }
        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();

        public DataPrimitif<int> SourceID
        {
            get { return m_SourceID; }
        }
        protected DataPrimitif<int> m_SourceID = new DataPrimitif<int>();

        public DataPrimitif<string> Name
        {
            get { return m_Name; }
        }
        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();

        /// <summary>
        /// The second type argument of DataEnum goes with the enum: byte for this and the other
        /// enum attributes, Int16 for Warning.
        /// </summary>
        public DataEnum<CIPRemoteConstants.SourceItemType, byte> Type
        {
            get { return m_Type; }
        }
        protected DataEnum<CIPRemoteConstants.SourceItemType, byte> m_Type = new DataEnum<CIPRemoteConstants.SourceItemType, byte>();

        public DataEnum<CIPRemoteConstants.SQLStatus, byte> Status
        {
            get { return m_Status; }
        }
        protected DataEnum<CIPRemoteConstants.SQLStatus, byte> m_Status = new DataEnum<CIPRemoteConstants.SQLStatus, byte>();

        public DataEnum<CIPRemoteConstants.Role, byte> Role
        {
            get { return m_Role; }
        }
        protected DataEnum<CIPRemoteConstants.Role, byte> m_Role = new DataEnum<CIPRemoteConstants.Role, byte>();

        public DataEnum<CIPRemoteConstants.OnlineStatus, byte> Online
        {
            get { return m_Online; }
        }
        protected DataEnum<CIPRemoteConstants.OnlineStatus, byte> m_Online = new DataEnum<CIPRemoteConstants.OnlineStatus, byte>();

        public DataPrimitif<UInt32> LsmSerialNum
        {
            get { return m_LsmSerialNum; }
        }
        protected DataPrimitif<UInt32> m_LsmSerialNum = new DataPrimitif<UInt32>();

        public DataPrimitif<byte> Num
        {
            get { return m_Num; }
        }
        protected DataPrimitif<byte> m_Num = new DataPrimitif<byte>();

        public DataEnum<CIPRemoteConstants.LsmRecorderType, byte> ChannelType
        {
            get { return m_ChannelType; }
        }
        protected DataEnum<CIPRemoteConstants.LsmRecorderType, byte> m_ChannelType = new DataEnum<CIPRemoteConstants.LsmRecorderType, byte>();

        public DataPrimitif<UInt32> PlayerLiveTrainLsmSN
        {
            get { return m_PlayerLiveTrainLsmSN; }
        }
        protected DataPrimitif<UInt32> m_PlayerLiveTrainLsmSN = new DataPrimitif<UInt32>();

        public DataPrimitif<string> PlayerLiveTrainCamera
        {
            get { return m_PlayerLiveTrainCamera; }
        }
        protected DataPrimitif<string> m_PlayerLiveTrainCamera = new DataPrimitif<string>();

        public DataPrimitif<int> LockUserID
        {
            get { return m_LockUserID; }
        }
        protected DataPrimitif<int> m_LockUserID = new DataPrimitif<int>();

        public DataPrimitif<string> IpAddress
        {
            get { return m_IpAddress; }
        }
        protected DataPrimitif<string> m_IpAddress = new DataPrimitif<string>();

        public DataPrimitif<int> Port
        {
            get { return m_Port; }
        }
        protected DataPrimitif<int> m_Port = new DataPrimitif<int>();

        public DataPrimitif<string> UncPath
        {
            get { return m_UncPath; }
        }
        protected DataPrimitif<string> m_UncPath = new DataPrimitif<string>();

        public DataPrimitif<string> UncUser
        {
            get { return m_UncUser; }
        }
        protected DataPrimitif<string> m_UncUser = new DataPrimitif<string>();

        public DataPrimitif<string> UncPassword
        {
            get { return m_UncPassword; }
        }
        protected DataPrimitif<string> m_UncPassword = new DataPrimitif<string>();

        public DataPrimitif<string> Description
        {
            get { return m_Description; }
        }
        protected DataPrimitif<string> m_Description = new DataPrimitif<string>();

        public DataPrimitif<uint> RecorderSerialNum
        {
            get { return m_RecorderSerialNum; }
        }
        protected DataPrimitif<uint> m_RecorderSerialNum = new DataPrimitif<uint>();

        public DataPrimitif<byte> RecorderNum
        {
            get { return m_RecorderNum; }
        }
        protected DataPrimitif<byte> m_RecorderNum = new DataPrimitif<byte>();

        public DataPrimitif<bool> CanControl
        {
            get { return m_CanControl; }
        }
        protected DataPrimitif<bool> m_CanControl = new DataPrimitif<bool>();

        public DataEnum<CIPRemoteConstants.Mode, byte> Mode
        {
            get { return m_Mode; }
        }
        protected DataEnum<CIPRemoteConstants.Mode, byte> m_Mode = new DataEnum<CIPRemoteConstants.Mode, byte>();

        public DataPrimitif<uint> VtrRoutageMachineNum
        {
            get { return m_VtrRoutageMachineNum; }
        }
        /// <summary>
        /// uint and UInt32 are the same type in C#, so the declared and created types match.
        /// </summary>
        protected DataPrimitif<uint> m_VtrRoutageMachineNum = new DataPrimitif<UInt32>();

        public DataPrimitif<string> XmlConfig
        {
            get { return m_XmlConfig; }
        }
        protected DataPrimitif<string> m_XmlConfig = new DataPrimitif<string>();

        public DataPrimitif<string> SecPath
        {
            get { return m_SecPath; }
        }
        protected DataPrimitif<string> m_SecPath = new DataPrimitif<string>();

        public DataEnum<CIPRemoteConstants.SourceItemWarning, Int16> Warning
        {
            get { return m_Warning; }
        }
        protected DataEnum<CIPRemoteConstants.SourceItemWarning, Int16> m_Warning = new DataEnum<CIPRemoteConstants.SourceItemWarning, Int16>();

        public DataPrimitif<bool> HasAlreadyBeenOnline
        {
            get { return m_HasAlreadyBeenOnline; }
        }
        protected DataPrimitif<bool> m_HasAlreadyBeenOnline = new DataPrimitif<bool>();

        public DataPrimitif<int> ColIndex
        {
            get { return m_ColIndex; }
        }
        protected DataPrimitif<int> m_ColIndex = new DataPrimitif<int>();

        public DataPrimitif<bool> StreamAvailable
        {
            get { return m_StreamAvailable; }
        }
        protected DataPrimitif<bool> m_StreamAvailable = new DataPrimitif<bool>();

        public DataPrimitif<int> SourceItemTargetID
        {
            get { return m_SourceItemTargetID; }
        }
        protected DataPrimitif<int> m_SourceItemTargetID = new DataPrimitif<int>();

        public DataPrimitif<int> SourceItemDirectoryID
        {
            get { return m_SourceItemDirectoryID; }
        }
        protected DataPrimitif<int> m_SourceItemDirectoryID = new DataPrimitif<int>();
        #endregion

		#endregion
		#region Constructeur

        /// <summary>
        /// Leaves every wrapper in its freshly constructed state. A derived class can fill it
        /// later, for example through the internal CopyFrom.
        /// </summary>
        protected SourceItem()
        {
        }

        /// <summary>
        /// If _da is null, the first access inside CopyFrom throws NullReferenceException, which is
        /// caught and logged. The object is still constructed, with all wrappers untouched.
        /// </summary>
        public SourceItem(IDASourceItem _da)
        {
            CopyFrom(_da);
        }
		#endregion

		#region Fonctions
		
		#region Copie
		/// <summary>
		/// Pulls every attribute from _da into the existing wrappers of this object. When a
		/// property is added, it must be added here and in CopyTo, or that attribute silently stops
		/// travelling in one direction.
		/// </summary>
		internal void CopyFrom(IDASourceItem _da)
		{
			// One try block covers all 33 calls, so a failure stops the copy at that point. For
			// example, if the call for Name throws, ID, Guid and SourceID already hold the new
			// values, while Type and everything after keep their earlier ones.
			try
			{
				// The order follows the data-access interface's grouping rather than the order of
				// the property declarations (Mode is declared before VtrRoutageMachineNum but
				// copied after SecPath). The order has no effect unless a wrapper's CopyFrom has
				// side effects that depend on it.
				ID.CopyFrom(_da.ID);                            
				Guid.CopyFrom(_da.Guid);                        
				SourceID.CopyFrom(_da.SourceID);
				Name.CopyFrom(_da.Name);
				Type.CopyFrom(_da.Type);
				Status.CopyFrom(_da.Status);
				Role.CopyFrom(_da.Role);
				Online.CopyFrom(_da.Online);
                LsmSerialNum.CopyFrom(_da.LsmSerialNum);
				Num.CopyFrom(_da.Num);
				ChannelType.CopyFrom(_da.ChannelType);
                PlayerLiveTrainLsmSN.CopyFrom(_da.PlayerLiveTrainLsmSN);
                PlayerLiveTrainCamera.CopyFrom(_da.PlayerLiveTrainCamera);
				LockUserID.CopyFrom(_da.LockUserID);            
				IpAddress.CopyFrom(_da.IpAddress);
				Port.CopyFrom(_da.Port);
				UncPath.CopyFrom(_da.UncPath);                  
				UncUser.CopyFrom(_da.UncUser);
				UncPassword.CopyFrom(_da.UncPassword);
				Description.CopyFrom(_da.Description);
                RecorderSerialNum.CopyFrom(_da.RecorderSerialNum);
                RecorderNum.CopyFrom(_da.RecorderNum);
				CanControl.CopyFrom(_da.CanControl);
                VtrRoutageMachineNum.CopyFrom(_da.VtrRoutageMachineNum);
                XmlConfig.CopyFrom(_da.XmlConfig);                                              
                SecPath.CopyFrom(_da.SecPath);
				Mode.CopyFrom(_da.Mode);
				ColIndex.CopyFrom(_da.ColIndex);
				Warning.CopyFrom(_da.Warning);
				HasAlreadyBeenOnline.CopyFrom(_da.HasAlreadyBeenOnline);
                StreamAvailable.CopyFrom(_da.StreamAvailable);
                SourceItemTargetID.CopyFrom(_da.SourceItemTargetID);
                SourceItemDirectoryID.CopyFrom(_da.SourceItemDirectoryID);
            }
			catch (Exception e)
			{
				// The exception is swallowed after logging. Neither the constructor nor other
				// callers of CopyFrom get any sign that the copy was incomplete.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
		}
		/// <summary>
		/// Mirror of CopyFrom: here the target is _da, and each of its wrappers calls CopyFrom with
		/// this object's matching wrapper. It is protected, so only this class or a derived one can
		/// write back into a data-access object.
		/// </summary>
		protected void CopyTo(IDASourceItem _da)
		{
			// As in CopyFrom, a throw part way through leaves _da with the earlier attributes
			// overwritten and the later ones unchanged. A null _da fails on the first line, so
			// nothing is written.
			try
			{
				// Same attribute order as CopyFrom, which makes the two methods easy to compare
				// line by line when checking that both cover the same set.
				_da.ID.CopyFrom(ID);
				_da.Guid.CopyFrom(Guid);
				_da.SourceID.CopyFrom(SourceID);
				_da.Name.CopyFrom(Name);
				_da.Type.CopyFrom(Type);
				_da.Status.CopyFrom(Status);
				_da.Role.CopyFrom(Role);
				_da.Online.CopyFrom(Online);
                _da.LsmSerialNum.CopyFrom(LsmSerialNum);
				_da.Num.CopyFrom(Num);
				_da.ChannelType.CopyFrom(ChannelType);
                _da.PlayerLiveTrainLsmSN.CopyFrom(PlayerLiveTrainLsmSN);
                _da.PlayerLiveTrainCamera.CopyFrom(PlayerLiveTrainCamera);
				_da.LockUserID.CopyFrom(LockUserID);
				_da.IpAddress.CopyFrom(IpAddress);
				_da.Port.CopyFrom(Port);
				_da.UncPath.CopyFrom(UncPath);
				_da.UncUser.CopyFrom(UncUser);
				_da.UncPassword.CopyFrom(UncPassword);
				_da.Description.CopyFrom(Description);
                _da.RecorderSerialNum.CopyFrom(RecorderSerialNum);
                _da.RecorderNum.CopyFrom(RecorderNum);
				_da.CanControl.CopyFrom(CanControl);
                _da.VtrRoutageMachineNum.CopyFrom(VtrRoutageMachineNum);
				_da.XmlConfig.CopyFrom(XmlConfig);
                _da.SecPath.CopyFrom(SecPath);
				_da.Mode.CopyFrom(Mode);
				_da.ColIndex.CopyFrom(ColIndex);
				_da.Warning.CopyFrom(Warning);
				_da.HasAlreadyBeenOnline.CopyFrom(HasAlreadyBeenOnline);
                _da.StreamAvailable.CopyFrom(StreamAvailable);
                _da.SourceItemTargetID.CopyFrom(SourceItemTargetID);
                _da.SourceItemDirectoryID.CopyFrom(SourceItemDirectoryID);
            }
			catch (Exception e)
			{
				// Logged under the same category as read failures, so a log entry alone does not
				// show which direction failed, only the exception's stack trace does.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
		}
		#endregion
		
		#endregion
	}
}

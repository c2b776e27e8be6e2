/*
 * Holds a device configuration as a set of typed tags, each created through DAFactory and
 * registered in ConfigTags under its DACONFIGPARAM key. Callers read values through the named
 * properties or the grouped arrays, while the decoder and the notification update find tags by
 * key. FromByte parses a flat byte stream of tag records into those same tag objects in place, and
 * ToByte writes them back with a leading count byte. User resource tags carry one extra flag byte
 * on the wire, which maps to IPDP_UserNum, a zero-based index into UserRes. The constructor,
 * UpdateConfigWithTags and the encode and decode methods catch their own exceptions, log them
 * under m_LogType and do not rethrow.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;

using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// Every tag object is created once in the constructor and kept for the lifetime of the
	/// instance, so decoding and updates change tag values in place rather than replacing the
	/// objects.
	/// </summary>
	internal class Config : IDAConfig
	{		
		public IDAConfigTag<string> HostName { get; private set; }
		public IDAConfigTag<DACONFIG_AUDIO_TYPE> AudioType { get; private set; }
		public IDAConfigTag<UInt32> SerialNumber { get; private set; }
		public IDAConfigTag<UInt32> NbClip { get; private set; }
		public IDAConfigTag<UInt32> NbPlay { get; private set; }
		public IDAConfigTag<UInt32> NbRec { get; private set; }
		public IDAConfigTag<DACONFIG_NET_HARDWARE_TYPE> MachineType { get; private set; }
		public IDAConfigTag<UInt32> NetNumber { get; private set; }
		public IDAConfigTag<DACONFIG_NET_TYPE> Speed { get; private set; }
		public IDAConfigTag<CIPRemoteConstants.TypeSDTI> Type { get; private set; }
		public IDAConfigTag<UInt32> NbUser { get; private set; }
		public IDAConfigTag<DACONFIG_AUXCLIP_OUTPUT> AuxClipOutput { get; private set; }
        /// <summary>
        /// Zero-based index into UserRes of the resource flagged as the IP Director user, or null
        /// when no flag has been seen. After the constructor sets it to null, only
        /// UpdateConfigWithTags and IpdUserNumHackFromByte change it, and neither resets it to
        /// null.
        /// </summary>
        public Int32? IPDP_UserNum { get; private set; }
        public IDAConfigTag<string> NamePGM1 { get; private set; }
        public IDAConfigTag<string> NamePGM2 { get; private set; }
        public IDAConfigTag<string> NamePGM3 { get; private set; }
        public IDAConfigTag<string> NamePGM4 { get; private set; }
        public IDAConfigTag<string> NamePGM5 { get; private set; }
        public IDAConfigTag<string> NamePGM6 { get; private set; }
        /// <summary>
        /// Builds a new six-element array on each get, so writing into the returned array does not
        /// change NamePGM1 to NamePGM6; index 0 maps to NamePGM1. The other grouped arrays below
        /// work the same way with their own sizes.
        /// </summary>
        public IDAConfigTag<string>[] NamePGM { get { return new IDAConfigTag<string>[6] { NamePGM1, NamePGM2, NamePGM3, NamePGM4, NamePGM5, NamePGM6 }; } }
        public IDAConfigTag<DACONFIG_REC_TYPE> RecType1 { get; private set; }
        public IDAConfigTag<DACONFIG_REC_TYPE> RecType2 { get; private set; }
        public IDAConfigTag<DACONFIG_REC_TYPE> RecType3 { get; private set; }
        public IDAConfigTag<DACONFIG_REC_TYPE> RecType4 { get; private set; }
        public IDAConfigTag<DACONFIG_REC_TYPE> RecType5 { get; private set; }
        public IDAConfigTag<DACONFIG_REC_TYPE> RecType6 { get; private set; }
        public IDAConfigTag<DACONFIG_REC_TYPE>[] RecType { get { return new IDAConfigTag<DACONFIG_REC_TYPE>[6] { RecType1, RecType2, RecType3, RecType4, RecType5, RecType6 }; } }
        public IDAConfigTag<UInt32> UserCom1 { get; private set; }
        public IDAConfigTag<UInt32> UserCom2 { get; private set; }
        public IDAConfigTag<UInt32> UserCom3 { get; private set; }
        public IDAConfigTag<UInt32> UserCom4 { get; private set; }
        public IDAConfigTag<UInt32> UserCom5 { get; private set; }
        public IDAConfigTag<UInt32> UserCom6 { get; private set; }
        public IDAConfigTag<UInt32> UserCom7 { get; private set; }
        public IDAConfigTag<UInt32> UserCom8 { get; private set; }
        public IDAConfigTag<UInt32>[] UserCom { get { return new IDAConfigTag<uint>[8] { UserCom1, UserCom2, UserCom3, UserCom4, UserCom5, UserCom6, UserCom7, UserCom8 }; } }
        public IDAConfigTag<UInt32> UserCtrlPlay1 { get; private set; }
        public IDAConfigTag<UInt32> UserCtrlPlay2 { get; private set; }
        public IDAConfigTag<UInt32> UserCtrlPlay3 { get; private set; }
        public IDAConfigTag<UInt32> UserCtrlPlay4 { get; private set; }
        public IDAConfigTag<UInt32> UserCtrlPlay5 { get; private set; }
        public IDAConfigTag<UInt32> UserCtrlPlay6 { get; private set; }
        public IDAConfigTag<UInt32> UserCtrlPlay7 { get; private set; }
        public IDAConfigTag<UInt32> UserCtrlPlay8 { get; private set; }
        public IDAConfigTag<UInt32>[] UserCtrlPlay { get { return new IDAConfigTag<uint>[8] { UserCtrlPlay1, UserCtrlPlay2, UserCtrlPlay3, UserCtrlPlay4, UserCtrlPlay5, UserCtrlPlay6, UserCtrlPlay7, UserCtrlPlay8 }; } }
        public IDAConfigTag<UInt32> UserCtrlRec1 { get; private set; }
        public IDAConfigTag<UInt32> UserCtrlRec2 { get; private set; }
        public IDAConfigTag<UInt32> UserCtrlRec3 { get; private set; }
        public IDAConfigTag<UInt32> UserCtrlRec4 { get; private set; }
        public IDAConfigTag<UInt32> UserCtrlRec5 { get; private set; }
        public IDAConfigTag<UInt32> UserCtrlRec6 { get; private set; }
        public IDAConfigTag<UInt32> UserCtrlRec7 { get; private set; }
        public IDAConfigTag<UInt32> UserCtrlRec8 { get; private set; }
        public IDAConfigTag<UInt32>[] UserCtrlRec { get { return new IDAConfigTag<uint>[8] { UserCtrlRec1, UserCtrlRec2, UserCtrlRec3, UserCtrlRec4, UserCtrlRec5, UserCtrlRec6, UserCtrlRec7, UserCtrlRec8 }; } }
        public IDAConfigTag<UInt32> UserPlay1 { get; private set; }
        public IDAConfigTag<UInt32> UserPlay2 { get; private set; }
        public IDAConfigTag<UInt32> UserPlay3 { get; private set; }
        public IDAConfigTag<UInt32> UserPlay4 { get; private set; }
        public IDAConfigTag<UInt32> UserPlay5 { get; private set; }
        public IDAConfigTag<UInt32> UserPlay6 { get; private set; }
        public IDAConfigTag<UInt32> UserPlay7 { get; private set; }
        public IDAConfigTag<UInt32> UserPlay8 { get; private set; }
        public IDAConfigTag<UInt32>[] UserPlay { get { return new IDAConfigTag<uint>[8] { UserPlay1, UserPlay2, UserPlay3, UserPlay4, UserPlay5, UserPlay6, UserPlay7, UserPlay8 }; } }
        public IDAConfigTag<UInt32> UserRec1 { get; private set; }
        public IDAConfigTag<UInt32> UserRec2 { get; private set; }
        public IDAConfigTag<UInt32> UserRec3 { get; private set; }
        public IDAConfigTag<UInt32> UserRec4 { get; private set; }
        public IDAConfigTag<UInt32> UserRec5 { get; private set; }
        public IDAConfigTag<UInt32> UserRec6 { get; private set; }
        public IDAConfigTag<UInt32> UserRec7 { get; private set; }
        public IDAConfigTag<UInt32> UserRec8 { get; private set; }
        public IDAConfigTag<UInt32>[] UserRec { get { return new IDAConfigTag<uint>[8] { UserRec1, UserRec2, UserRec3, UserRec4, UserRec5, UserRec6, UserRec7, UserRec8 }; } }
        public IDAConfigTag<DACONFIG_RESOURCES> UserRes1 { get; private set; }
        public IDAConfigTag<DACONFIG_RESOURCES> UserRes2 { get; private set; }
        public IDAConfigTag<DACONFIG_RESOURCES> UserRes3 { get; private set; }
        public IDAConfigTag<DACONFIG_RESOURCES> UserRes4 { get; private set; }
        public IDAConfigTag<DACONFIG_RESOURCES> UserRes5 { get; private set; }
        public IDAConfigTag<DACONFIG_RESOURCES> UserRes6 { get; private set; }
        public IDAConfigTag<DACONFIG_RESOURCES> UserRes7 { get; private set; }
        public IDAConfigTag<DACONFIG_RESOURCES> UserRes8 { get; private set; }
        public IDAConfigTag<DACONFIG_RESOURCES>[] UserRes { get { return new IDAConfigTag<DACONFIG_RESOURCES>[8] { UserRes1, UserRes2, UserRes3, UserRes4, UserRes5, UserRes6, UserRes7, UserRes8 }; } }
        /// <summary>
        /// Lookup from wire key to tag object, filled by ConfigTagsAdd in the constructor. FromByte
        /// and UpdateConfigWithTags find tags only through it, so a tag not added here is logged as
        /// not handled when decoded.
        /// </summary>
        public Dictionary<DACONFIGPARAM, IDAConfigTag> ConfigTags { get; private set; }
        public IDAConfigTag<uint> MtpcIPAddress { get; private set; }
        public IDAConfigTag<uint> VideoMode { get; private set; }

        /// <summary>
        /// Category passed to every log call in this class.
        /// </summary>
        protected string m_LogType = "DADataObject";
		public Config()
		{
			// If any factory call or ConfigTagsAdd throws, the catch below only logs. That
			// property and all later ones stay null, and the object is left partly built.
			try 
			{
                // Must be created first because each ConfigTagsAdd call below writes into it.
                ConfigTags = new Dictionary<DACONFIGPARAM, IDAConfigTag>();

				// Each tag is created and then registered under its own Tag value. If two tags
				// report the same Tag, Dictionary.Add throws and construction stops at that point.
				HostName = DAFactory.Instance.CreateIDAConfigTag<string>( "Config", DACONFIGPARAM.DACONFIG_NET_MACHINENAME, DAConfigTagType.STRING, false);
                ConfigTagsAdd(HostName);
                AudioType = DAFactory.Instance.CreateIDAConfigTag<DACONFIG_AUDIO_TYPE>("Config", DACONFIGPARAM.DACONFIG_AUDIO_CAP, DAConfigTagType.INT, false);
                ConfigTagsAdd(AudioType);
				SerialNumber = DAFactory.Instance.CreateIDAConfigTag<UInt32>( "Config", DACONFIGPARAM.CIP_SERIAL_NUMBER, DAConfigTagType.INT, false);
                ConfigTagsAdd(SerialNumber);
                NbClip = DAFactory.Instance.CreateIDAConfigTag<UInt32>("Config", DACONFIGPARAM.DACONFIG_MAX_CLIP, DAConfigTagType.INT, false);
                ConfigTagsAdd(NbClip);
                NbPlay = DAFactory.Instance.CreateIDAConfigTag<UInt32>("Config", DACONFIGPARAM.DACONFIG_NB_PLAY, DAConfigTagType.INT, false);
                ConfigTagsAdd(NbPlay);
                NbRec = DAFactory.Instance.CreateIDAConfigTag<UInt32>("Config", DACONFIGPARAM.DACONFIG_NB_REC, DAConfigTagType.INT, false);
                ConfigTagsAdd(NbRec);
				MachineType = DAFactory.Instance.CreateIDAConfigTag<DACONFIG_NET_HARDWARE_TYPE>( "Config", DACONFIGPARAM.DACONFIG_NET_HARDWARE_TYPE, DAConfigTagType.INT, false);
                ConfigTagsAdd(MachineType);
				NetNumber = DAFactory.Instance.CreateIDAConfigTag<UInt32>( "Config", DACONFIGPARAM.DACONFIG_NET_NUMBER, DAConfigTagType.INT, false);
                ConfigTagsAdd(NetNumber);
				Speed = DAFactory.Instance.CreateIDAConfigTag<DACONFIG_NET_TYPE>( "Config", DACONFIGPARAM.DACONFIG_NET_SPEED_TYPE, DAConfigTagType.INT, false);
                ConfigTagsAdd(Speed);
				Type = DAFactory.Instance.CreateIDAConfigTag<CIPRemoteConstants.TypeSDTI>( "Config", DACONFIGPARAM.DACONFIG_NET_TYPE, DAConfigTagType.INT, false);
                ConfigTagsAdd(Type);
				NbUser = DAFactory.Instance.CreateIDAConfigTag<UInt32>( "Config", DACONFIGPARAM.DACONFIG_IP_USER_NUMBER, DAConfigTagType.INT, false);
                ConfigTagsAdd(NbUser);
				AuxClipOutput = DAFactory.Instance.CreateIDAConfigTag<DACONFIG_AUXCLIP_OUTPUT>("Config", DACONFIGPARAM.DACONFIG_AUXCLIP_OUTPUT, DAConfigTagType.INT, false);
                ConfigTagsAdd(AuxClipOutput);
                NamePGM1 = DAFactory.Instance.CreateIDAConfigTag<string>("Config", DACONFIGPARAM.DACONFIG_NAME_PGM1, DAConfigTagType.STRING, false);
                ConfigTagsAdd(NamePGM1);
                NamePGM2 = DAFactory.Instance.CreateIDAConfigTag<string>("Config", DACONFIGPARAM.DACONFIG_NAME_PGM2, DAConfigTagType.STRING, false);
                ConfigTagsAdd(NamePGM2);
                NamePGM3 = DAFactory.Instance.CreateIDAConfigTag<string>("Config", DACONFIGPARAM.DACONFIG_NAME_PGM3, DAConfigTagType.STRING, false);
                ConfigTagsAdd(NamePGM3);
                NamePGM4 = DAFactory.Instance.CreateIDAConfigTag<string>("Config", DACONFIGPARAM.DACONFIG_NAME_PGM4, DAConfigTagType.STRING, false);
                ConfigTagsAdd(NamePGM4);
                NamePGM5 = DAFactory.Instance.CreateIDAConfigTag<string>("Config", DACONFIGPARAM.DACONFIG_NAME_PGM5, DAConfigTagType.STRING, false);
                ConfigTagsAdd(NamePGM5);
                NamePGM6 = DAFactory.Instance.CreateIDAConfigTag<string>("Config", DACONFIGPARAM.DACONFIG_NAME_PGM6, DAConfigTagType.STRING, false);
                ConfigTagsAdd(NamePGM6);
                RecType1 = DAFactory.Instance.CreateIDAConfigTag<DACONFIG_REC_TYPE>("Config", DACONFIGPARAM.DACONFIG_REC_TYPE1, DAConfigTagType.INT, false);
                ConfigTagsAdd(RecType1);
                RecType2 = DAFactory.Instance.CreateIDAConfigTag<DACONFIG_REC_TYPE>("Config", DACONFIGPARAM.DACONFIG_REC_TYPE2, DAConfigTagType.INT, false);
                ConfigTagsAdd(RecType2);
                RecType3 = DAFactory.Instance.CreateIDAConfigTag<DACONFIG_REC_TYPE>("Config", DACONFIGPARAM.DACONFIG_REC_TYPE3, DAConfigTagType.INT, false);
                ConfigTagsAdd(RecType3);
                RecType4 = DAFactory.Instance.CreateIDAConfigTag<DACONFIG_REC_TYPE>("Config", DACONFIGPARAM.DACONFIG_REC_TYPE4, DAConfigTagType.INT, false);
                ConfigTagsAdd(RecType4);
                RecType5 = DAFactory.Instance.CreateIDAConfigTag<DACONFIG_REC_TYPE>("Config", DACONFIGPARAM.DACONFIG_REC_TYPE5, DAConfigTagType.INT, false);
                ConfigTagsAdd(RecType5);
                RecType6 = DAFactory.Instance.CreateIDAConfigTag<DACONFIG_REC_TYPE>("Config", DACONFIGPARAM.DACONFIG_REC_TYPE6, DAConfigTagType.INT, false);
                ConfigTagsAdd(RecType6);
                UserCom1 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_COM1, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCom1);
                UserCom2 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_COM2, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCom2);
                UserCom3 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_COM3, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCom3);
                UserCom4 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_COM4, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCom4);
                UserCom5 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_COM5, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCom5);
                UserCom6 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_COM6, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCom6);
                UserCom7 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_COM7, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCom7);
                UserCom8 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_COM8, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCom8);
                UserCtrlPlay1 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_CTRLPLAY1, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCtrlPlay1);
                UserCtrlPlay2 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_CTRLPLAY2, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCtrlPlay2);
                UserCtrlPlay3 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_CTRLPLAY3, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCtrlPlay3);
                UserCtrlPlay4 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_CTRLPLAY4, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCtrlPlay4);
                UserCtrlPlay5 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_CTRLPLAY5, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCtrlPlay5);
                UserCtrlPlay6 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_CTRLPLAY6, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCtrlPlay6);
                UserCtrlPlay7 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_CTRLPLAY7, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCtrlPlay7);
                UserCtrlPlay8 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_CTRLPLAY8, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCtrlPlay8);
                UserCtrlRec1 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_CTRLREC1, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCtrlRec1);
                UserCtrlRec2 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_CTRLREC2, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCtrlRec2);
                UserCtrlRec3 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_CTRLREC3, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCtrlRec3);
                UserCtrlRec4 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_CTRLREC4, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCtrlRec4);
                UserCtrlRec5 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_CTRLREC5, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCtrlRec5);
                UserCtrlRec6 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_CTRLREC6, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCtrlRec6);
                UserCtrlRec7 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_CTRLREC7, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCtrlRec7);
                UserCtrlRec8 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_CTRLREC8, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserCtrlRec8);
                UserPlay1 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_PLAY1, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserPlay1);
                UserPlay2 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_PLAY2, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserPlay2);
                UserPlay3 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_PLAY3, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserPlay3);
                UserPlay4 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_PLAY4, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserPlay4);
                UserPlay5 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_PLAY5, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserPlay5);
                UserPlay6 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_PLAY6, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserPlay6);
                UserPlay7 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_PLAY7, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserPlay7);
                UserPlay8 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_PLAY8, DAConfigTagType.INT, false);
                ConfigTagsAdd(UserPlay8);
                UserRec1 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_REC1, DAConfigTagType.INT, true);
                ConfigTagsAdd(UserRec1);
                UserRec2 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_REC2, DAConfigTagType.INT, true);
                ConfigTagsAdd(UserRec2);
                UserRec3 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_REC3, DAConfigTagType.INT, true);
                ConfigTagsAdd(UserRec3);
                UserRec4 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_REC4, DAConfigTagType.INT, true);
                ConfigTagsAdd(UserRec4);
                UserRec5 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_REC5, DAConfigTagType.INT, true);
                ConfigTagsAdd(UserRec5);
                UserRec6 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_REC6, DAConfigTagType.INT, true);
                ConfigTagsAdd(UserRec6);
                UserRec7 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_REC7, DAConfigTagType.INT, true);
                ConfigTagsAdd(UserRec7);
                UserRec8 = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_USER_REC8, DAConfigTagType.INT, true);
                ConfigTagsAdd(UserRec8);
                UserRes1 = DAFactory.Instance.CreateIDAConfigTag<DACONFIG_RESOURCES>("Config", DACONFIGPARAM.DACONFIG_USER_RESOURCE1, DAConfigTagType.INT, true);
                ConfigTagsAdd(UserRes1);
                UserRes2 = DAFactory.Instance.CreateIDAConfigTag<DACONFIG_RESOURCES>("Config", DACONFIGPARAM.DACONFIG_USER_RESOURCE2, DAConfigTagType.INT, true);
                ConfigTagsAdd(UserRes2);
                UserRes3 = DAFactory.Instance.CreateIDAConfigTag<DACONFIG_RESOURCES>("Config", DACONFIGPARAM.DACONFIG_USER_RESOURCE3, DAConfigTagType.INT, true);
                ConfigTagsAdd(UserRes3);
                UserRes4 = DAFactory.Instance.CreateIDAConfigTag<DACONFIG_RESOURCES>("Config", DACONFIGPARAM.DACONFIG_USER_RESOURCE4, DAConfigTagType.INT, true);
                ConfigTagsAdd(UserRes4);
                UserRes5 = DAFactory.Instance.CreateIDAConfigTag<DACONFIG_RESOURCES>("Config", DACONFIGPARAM.DACONFIG_USER_RESOURCE5, DAConfigTagType.INT, true);
                ConfigTagsAdd(UserRes5);
                UserRes6 = DAFactory.Instance.CreateIDAConfigTag<DACONFIG_RESOURCES>("Config", DACONFIGPARAM.DACONFIG_USER_RESOURCE6, DAConfigTagType.INT, true);
                ConfigTagsAdd(UserRes6);
                UserRes7 = DAFactory.Instance.CreateIDAConfigTag<DACONFIG_RESOURCES>("Config", DACONFIGPARAM.DACONFIG_USER_RESOURCE7, DAConfigTagType.INT, true);
                ConfigTagsAdd(UserRes7);
                UserRes8 = DAFactory.Instance.CreateIDAConfigTag<DACONFIG_RESOURCES>("Config", DACONFIGPARAM.DACONFIG_USER_RESOURCE8, DAConfigTagType.INT, true);
                ConfigTagsAdd(UserRes8);
                
                MtpcIPAddress = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_NET_MACHINEIP, DAConfigTagType.INT, true);
                ConfigTagsAdd(MtpcIPAddress);
                VideoMode = DAFactory.Instance.CreateIDAConfigTag<uint>("Config", DACONFIGPARAM.DACONFIG_VIDEO_MODE, DAConfigTagType.INT, true);
                ConfigTagsAdd(VideoMode);
                
                // No user resource is flagged until a notification or a decoded flag byte sets
                // this index.
                IPDP_UserNum = null;
            }
			catch(Exception _e)
			{
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
			}
		}

        /// <summary>
        /// Public and without its own try, so an exception here reaches the caller when it is
        /// called outside the constructor.
        /// </summary>
        public void ConfigTagsAdd(IDAConfigTag _configElem)
        {
            // Keyed by the tag's own Tag value; Dictionary.Add throws ArgumentException on a
            // duplicate key.
            ConfigTags.Add(_configElem.Tag, _configElem);
        }

        /// <summary>
        /// Copies values from the notification into the matching tags of this object by key.
        /// Notification tags with no match here are skipped silently, and tags absent from the
        /// notification keep their values. Returns NOT_OK if any copy throws; tags handled before
        /// the failure are already updated by then.
        /// </summary>
        public ReturnCode UpdateConfigWithTags(IDAConfigNotify _configNotify)
        {
            ReturnCode retVal;
            try
            {
                IDAConfigTag sourceTag;
                foreach (var destConfigTag in _configNotify.Tags)
                {
                    if (ConfigTags.TryGetValue(destConfigTag.Tag, out sourceTag))
                    {
                        sourceTag.SetValue(destConfigTag); //We just concern about internal data here...
                    }
                }

                // A null user index in the notification leaves the current IPDP_UserNum as it is,
                // so a notification cannot clear it.
                if (_configNotify.IPDP_UserNum.HasValue)
                {
                    IPDP_UserNum = _configNotify.IPDP_UserNum;
                }

                retVal = ReturnCode.OK;
            }
            catch(Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                retVal = ReturnCode.NOT_OK;
            }

            return retVal;
        }

        /// <summary>
        /// Decodes a block that starts with a one-byte tag count at _intCounterSource, followed by
        /// that many tag records. The returned number is the bytes read after the count byte, so a
        /// caller advancing past the block must add one. For example, 3 records of 10 bytes return
        /// 30 while the block spans 31 bytes.
        /// </summary>
        public ReturnCodeGeneric<int> FromByte(int _intCounterSource, byte[] _ByteData, bool _fromXT)
        {
            ReturnCodeGeneric<int> retVal;

            try
            {
                int index = _intCounterSource;

                // The count is a single byte, so at most 255 records can be announced.
                byte nbTagsByte = _ByteData[index];
                index++;

                ReturnCodeGeneric<Tuple<List<IDAConfigTag>, int>> tagsResult = FromByte(index, _ByteData, nbTagsByte, _fromXT);
                retVal = new ReturnCodeGeneric<int>(tagsResult, tagsResult.ReturnValue.Item2);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                retVal = new ReturnCodeGeneric<int>(0);
            }

            return retVal;
        }

        /// <summary>
        /// Same as the overload above, except the tag count comes from the caller and no count byte
        /// is read. The records start directly at _intCounterSource, and the returned byte count
        /// covers all of them.
        /// </summary>
        public ReturnCodeGeneric<int> FromByte(int _intCounterSource, int _nbTags, byte[] _ByteData, bool _fromXT)
        {
            ReturnCodeGeneric<int> retVal;

            try
            {
                ReturnCodeGeneric<Tuple<List<IDAConfigTag>, int>> tagsResult = FromByte(_intCounterSource, _ByteData, _nbTags, _fromXT);
                retVal = new ReturnCodeGeneric<int>(tagsResult, tagsResult.ReturnValue.Item2);
            }
             catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                retVal = new ReturnCodeGeneric<int>(0);
            }

            return retVal;
        }

        /// <summary>
        /// Walks _nbTags records starting at _intCounterSource. Each record is a 4-byte parameter
        /// key, a 1-byte type, a 1-byte data length and that many data bytes; a user resource tag
        /// that decodes well is followed by one flag byte. Matching tags are updated in place and
        /// returned in the list, with the byte count measured from _intCounterSource. Example: a
        /// record with 4 data bytes spans 4+1+1+4 = 10 bytes, or 11 for a resource tag with its
        /// flag.
        /// </summary>
        public ReturnCodeGeneric<Tuple<List<IDAConfigTag>, int>> FromByte(int _intCounterSource, byte[] _ByteData, int _nbTags, bool _fromXT)
        {
            ReturnCodeGeneric<Tuple<List<IDAConfigTag>, int>> retVal;

            try
            {
                List<IDAConfigTag> finalTags = new List<IDAConfigTag>();
                // Offset relative to _intCounterSource; its final value is the returned byte
                // count.
                int index = 0;

                // The count comes from the caller, not from the data, so bytes after the last
                // expected record are not read.
                for (int tagIndex = 0; tagIndex < _nbTags; tagIndex++)
                {
                    UInt32 configParam = 0;
                    // This checks only that the key's first byte lies inside the array. If fewer
                    // than 4 bytes remain, BitConverter.ToUInt32 throws and the whole decode ends
                    // in the catch, discarding the tag list. When the offset is already at or past
                    // the end, the loop stops and the tags decoded so far are returned.
                    if (_ByteData.Length > _intCounterSource + index)
                    {
                        // BitConverter reads the key in the byte order of the running machine.
                        configParam = BitConverter.ToUInt32(_ByteData, _intCounterSource + index);
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Received bytes array is too small to decode all expected config tags! Missing " + (_nbTags - tagIndex) + " tags !");
                        break;
                    }
                    index += 4;

                    // The type and length bytes are read without a bounds check; a record cut off
                    // here throws into the catch.
                    byte paramType = _ByteData[_intCounterSource + index];
                    index++;

                    byte datasize = _ByteData[_intCounterSource + index];
                    index++;

                    // A zero length gives an empty buffer, and the record then spans only its 6
                    // header bytes.
                    byte[] data = new byte[datasize];
                    // When the data would start at or past the end, the buffer stays zero-filled
                    // and is still handed to the tag below. When the data starts inside the array
                    // but runs past its end, Array.Copy throws into the catch.
                    if (_ByteData.Length > _intCounterSource + index)
                    {
                        Array.Copy(_ByteData, _intCounterSource + index, data, 0, datasize);
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Decode error: " + configParam);
                    }
                    // The offset moves past the declared length even when nothing was copied, so
                    // record boundaries follow the announced sizes.
                    index += datasize;

                    // Enum casts do not check the value, so a key with no enum member simply fails
                    // the lookup below.
                    DACONFIGPARAM tag = (DACONFIGPARAM)configParam;
                    DAConfigTagType paramTypeEnum = (DAConfigTagType)paramType;

                    IDAConfigTag handledTag;

                    // Only tags registered in ConfigTags are decoded; the tag object parses the
                    // data itself and reports success as a bool.
                    if (ConfigTags.TryGetValue(tag, out handledTag))
                    {
                        // The extra user flag byte is read only after a tag that is known and
                        // decoded successfully. A failed resource tag skips it without reading it,
                        // and an unknown tag does not consume it.
                        if (handledTag.FromByte(tag, paramTypeEnum, data)) //Case where everything worked fine
                        {
                            //Special case for IPD USER NUMBER (because dirty tricks are often lucrative)
                            if (_intCounterSource + index < _ByteData.Length) 
                            {
                                // Adds 1 when a resource flag byte was read and 0 otherwise. For
                                // example, after DACONFIG_USER_RESOURCE3 a following byte of 1 is
                                // consumed and sets IPDP_UserNum to 2.
                                index += IpdUserNumHackFromByte(tag, _ByteData[_intCounterSource + index]);
                            }
                            // The list holds the same objects as the properties, so its entries
                            // show the freshly decoded values.
                            finalTags.Add(handledTag);
                        }                       
                        else
                        {
                            // The failed tag is left out of the list, and the loop goes on with
                            // the next record.
                            InfraStaticPublic.Instance.Log.AddError(m_LogType, "Error decoding config tag: " + tag);
                            if (_intCounterSource + index < _ByteData.Length && UserRes.Any(r => r.Tag == tag))
                            {
                                index++;
                            }
                        }
                    }
                    else
                    {
                       InfraStaticPublic.Instance.Log.AddError(m_LogType, "Config tag not handled: " + tag);
                    }
                }

                //Special case for the serial number : re-ajust by *10 if source is XT
                if (_fromXT && finalTags.Contains(SerialNumber))
                {
                    // Applies only when the serial number was among the tags decoded successfully
                    // in this call; for example, a decoded 4567 becomes 45670.
                    SerialNumber.Value *= 10;
                }

                // Returns OK even when the loop stopped early or some tags failed. Callers can
                // compare the list length with the expected count to detect gaps.
                retVal = new ReturnCodeGeneric<Tuple<List<IDAConfigTag>, int>>(ReturnCode.OK, new Tuple<List<IDAConfigTag>, int>(finalTags, index));

            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                // Any exception discards the partial list and the offset reached so far.
                retVal = new ReturnCodeGeneric<Tuple<List<IDAConfigTag>, int>>(null);
            }

            return retVal;
        }

        /// <summary>
        /// Serializes every tag that encodes successfully, in the dictionary's enumeration order,
        /// and appends a flag byte after each user resource tag. The first byte holds the number of
        /// tags written, which is the count byte the first FromByte overload reads.
        /// </summary>
        public byte[] ToByte()
        {
            byte[] retVal;

            try
            {
                List<byte> finalDatas = new List<byte>();
                // Placeholder for the count, overwritten once the loop knows how many tags were
                // actually encoded. The cast to byte holds for the 74 tags the constructor
                // registers.
                finalDatas.Add((byte)ConfigTags.Count);
                byte nbTagsEncoded = 0;

                foreach (var item in ConfigTags)
                {
                    var tagEncodeResult = item.Value.ToByte();
                    // The result converts to bool. A failed tag is logged and left out, and the
                    // count is not incremented for it, so the header still matches the records
                    // written.
                    if (tagEncodeResult)
                    {
                        nbTagsEncoded++;
                        finalDatas.AddRange(tagEncodeResult.ReturnValue);
                        // The flag byte must directly follow the resource tag's own bytes, because
                        // that is where IpdUserNumHackFromByte looks for it when decoding.
                        byte[] extraBytes = IpdUserNumHackToByte(item.Key);
                        if (extraBytes != null && extraBytes.Length > 0)
                        {
                            finalDatas.AddRange(extraBytes);
                        }
                    }
                    else
                    {
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "ConfigTag: " + Enum.GetName(typeof(DACONFIGPARAM), item.Key) + " fail to be encoded, it wont be sent!");
                    }
                }
                // For example, if 2 of 74 tags fail to encode, the first byte becomes 72.
                finalDatas[0] = nbTagsEncoded; //Replace with actual tags encoded

                retVal = finalDatas.ToArray();
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                // On failure the result is an empty array with not even a count byte.
                retVal = new byte[0];
            }

            return retVal;
        }

        /// <summary>
        /// Returns the single flag byte for a user resource tag: 1 when IPDP_UserNum points at that
        /// resource and 0 otherwise. Any other tag gets an empty array, so nothing extra is written
        /// after it.
        /// </summary>
        private byte[] IpdUserNumHackToByte(DACONFIGPARAM tagValue)
        {
            byte[] retVal = null;
            try
            {
                for (int i = 0; i < UserRes.Length; i++)
                {
                    if (UserRes[i].Tag == tagValue)
                    {
                        // HasValue is needed because GetValueOrDefault() returns 0 for null, which
                        // would otherwise flag UserRes1. For example, with IPDP_UserNum = 2 only
                        // UserRes3 gets a 1.
                        if (IPDP_UserNum.GetValueOrDefault() == i && IPDP_UserNum.HasValue)
                        {
                            retVal = new byte[] { 1 };
                        }
                        else
                        {
                            retVal = new byte[] { 0 };
                        }
                        break;
                    }
                }

                // No UserRes tag matched, so this tag carries no flag byte.
                if (retVal == null)
                {
                    retVal = new byte[] { };
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                retVal = new byte[] { };
            }

            return retVal;
        }

        /// <summary>
        /// Reads the one byte IP Director user flag that follows a user resource tag
        /// </summary>
        /// <param name="tagValue">The resource allocation information tag</param>
        /// <param name="extraByte">Non-zero when the resource belongs to the IP Director user</param>
        /// <returns>The number of bytes read</returns>
        private int IpdUserNumHackFromByte(DACONFIGPARAM tagValue, byte extraByte)
        {
            // Stays 0 for any non-resource tag, so no byte is consumed for it.
            int retVal = 0;

            try
            {
                // Checks the key against the eight resource keys before scanning UserRes for its
                // position.
                if (tagValue == DACONFIGPARAM.DACONFIG_USER_RESOURCE1 ||
                    tagValue == DACONFIGPARAM.DACONFIG_USER_RESOURCE2 ||
                    tagValue == DACONFIGPARAM.DACONFIG_USER_RESOURCE3 ||
                    tagValue == DACONFIGPARAM.DACONFIG_USER_RESOURCE4 ||
                    tagValue == DACONFIGPARAM.DACONFIG_USER_RESOURCE5 ||
                    tagValue == DACONFIGPARAM.DACONFIG_USER_RESOURCE6 ||
                    tagValue == DACONFIGPARAM.DACONFIG_USER_RESOURCE7 ||
                    tagValue == DACONFIGPARAM.DACONFIG_USER_RESOURCE8)
                {
                    // The position i in UserRes becomes the zero-based user index, the same index
                    // IpdUserNumHackToByte compares against.
                    for (int i = 0, nbResource = UserRes.Length; i < nbResource; i++)
                    {
                        if (UserRes[i].Tag == tagValue)
                        {
                            // A zero flag leaves IPDP_UserNum unchanged and does not clear a user
                            // set earlier. When several resources carry a nonzero flag in one
                            // block, the last one decoded wins.
                            if (extraByte != 0) //Must be 0 or 1
                            {
                                IPDP_UserNum = i;
                            }
                            // The flag byte counts as read whether its value is zero or not.
                            retVal = 1;
                            break;
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                // On error no byte is reported as read, so the caller's offset does not move past
                // the flag.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                retVal = 0;
            }

            return retVal;
        }
    }
}

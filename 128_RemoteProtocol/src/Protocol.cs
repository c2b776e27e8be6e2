/*
 * Defines the 16-bit message codes of the remote protocol, grouped first by direction (request,
 * reply, notify) and then by category (connection, info, action). Each code ORs one direction bit,
 * one category bit and a small command number. A received ushort can therefore be sorted by its
 * high bits, then compared for equality against these constants. Every command number shown stays
 * below 0x200, so it never reaches the category or direction bits. A separate enum marks the
 * progress of a log-zipping exchange.
 */
using System;
using System.Xml.Serialization;

namespace RemoteProtocol
{
	public class Protocol
	{
		/// <summary>
		/// Direction bits run from 0x1000 to 0x4000. Each composed code sets exactly one of them,
		/// which is what separates a request from a reply with the same category and number.
		/// </summary>
		private static ushort IP_RI_REQUEST = 0x1000;//4096
		private static ushort IP_RI_REPLY = 0x2000;//8192
		private static ushort IP_RI_NOTIFY = 0x4000;//16384

		/// <summary>
		/// Category bits sit just above the command number range, so any command number up to 0x1FF
		/// fits below them.
		/// </summary>
		private static ushort IP_RI_CONNECT = 0x0200;//512
		private static ushort IP_RI_INFO = 0x0400;//1024
		private static ushort IP_RI_ACTION = 0x0800;//2048

		/// <summary>
		/// With all sixteen bits set, Undefined carries every direction and category bit at once.
		/// It therefore cannot equal any composed code below, since each of those has exactly one
		/// of each.
		/// </summary>
		public static ushort Undefined = 0xFFFF;

		//Request,Reply,Notify
		public class Request
		{
			/// <summary>
			/// At the direction level, Familly holds only the direction bit (0x1000 here) and no
			/// category.
			/// </summary>
			public static ushort Familly = IP_RI_REQUEST;
			//Connection
			public class Connection
			{
				/// <summary>
				/// A category Familly is the composed code with a command number of zero: 0x1000 |
				/// 0x0200 = 0x1200.
				/// </summary>
				public static ushort Familly = (ushort)(IP_RI_REQUEST | IP_RI_CONNECT);

				public static ushort BroadCast = (ushort)(IP_RI_REQUEST | IP_RI_CONNECT | 1);

				public static ushort CloseConnectionToServer = (ushort)(IP_RI_REQUEST | IP_RI_CONNECT | 2);

				/// <summary>
				/// As a request, Hello carries number 4 (0x1204), while Reply.Connection.Hello
				/// carries 1 (0x2201). A reply code cannot be made by just swapping the direction
				/// bit of a request.
				/// </summary>
				public static ushort Hello = (ushort)(IP_RI_REQUEST | IP_RI_CONNECT | 4);

				public static ushort Bye = (ushort)(IP_RI_REQUEST | IP_RI_CONNECT | 8);

				public static ushort Restart = (ushort)(IP_RI_REQUEST | IP_RI_CONNECT | 16);

				public static ushort GetInfos = (ushort)(IP_RI_REQUEST | IP_RI_CONNECT | 32);
			}
			//Info
			public class Info
			{
				public static ushort Familly = (ushort)(IP_RI_REQUEST | IP_RI_INFO);
				/// <summary>
				/// This GetInfos is 0x1401, distinct from Request.Connection.GetInfos at 0x1220,
				/// because the category bit differs.
				/// </summary>
				public static ushort GetInfos = (ushort)(IP_RI_REQUEST | IP_RI_INFO | 1);
			}
			//Action
			public class Action
			{
				public static ushort Familly = (ushort)(IP_RI_REQUEST | IP_RI_ACTION);
				public static ushort Start = (ushort)(IP_RI_REQUEST | IP_RI_ACTION | 1);
				public static ushort Stop = (ushort)(IP_RI_REQUEST | IP_RI_ACTION | 2);
				public static ushort Kill = (ushort)(IP_RI_REQUEST | IP_RI_ACTION | 4);
				/// <summary>
				/// From here on, numbers are plain values, not single bits. Since 5 is 1 | 4,
				/// OR-ing Start and Kill gives 0x1805, the same as UnInstallServices, so codes must
				/// be matched by equality and never combined.
				/// </summary>
				public static ushort UnInstallServices = (ushort)(IP_RI_REQUEST | IP_RI_ACTION | 5);
				public static ushort InstallServices = (ushort)(IP_RI_REQUEST | IP_RI_ACTION | 6);
				public static ushort UpdateRoutageConfig = (ushort)(IP_RI_REQUEST | IP_RI_ACTION | 8);
				public static ushort UpdateDatabase = (ushort)(IP_RI_REQUEST | IP_RI_ACTION | 16);
				public static ushort UpdateVtrConfig = (ushort)(IP_RI_REQUEST | IP_RI_ACTION | 17);
                public static ushort BeginSendPackage = (ushort)(IP_RI_REQUEST | IP_RI_ACTION | 32);
                public static ushort UpdateSynchroDBConfig = (ushort)(IP_RI_REQUEST | IP_RI_ACTION | 64);
                public static ushort UpdateIpDirectorConfig = (ushort)(IP_RI_REQUEST | IP_RI_ACTION | 128);
                public static ushort BeginSendRIVersion = (ushort)(IP_RI_REQUEST | IP_RI_ACTION | 256);
				public static ushort ZipLogs = (ushort)(IP_RI_REQUEST | IP_RI_ACTION | 272);
				public static ushort UpdateHostFile = (ushort)(IP_RI_REQUEST | IP_RI_ACTION | 257);
				public static ushort BeginSendFileWithMulticast= (ushort)(IP_RI_REQUEST | IP_RI_ACTION | 258);
				public static ushort ClearLogs = (ushort)(IP_RI_REQUEST | IP_RI_ACTION | 259);
				public static ushort GetCriticalLogs = (ushort)(IP_RI_REQUEST | IP_RI_ACTION | 260);
				public static ushort RestartMachine = (ushort)(IP_RI_REQUEST | IP_RI_ACTION | 261);
				public static ushort UpdateRemoteInstallerConfig = (ushort)(IP_RI_REQUEST | IP_RI_ACTION | 262);
				public static ushort UpdateIPDriveConfig = (ushort)(IP_RI_REQUEST | IP_RI_ACTION | 263);
				public static ushort UpdateIPAPIConfig = (ushort)(IP_RI_REQUEST | IP_RI_ACTION | 264);
				public static ushort UpdateSerialNumber = (ushort)(IP_RI_REQUEST | IP_RI_ACTION | 265);
				public static ushort ConfigureFolders = (ushort)(IP_RI_REQUEST | IP_RI_ACTION | 273);
			}
		}
		public class Reply
		{
			public static ushort Familly = IP_RI_REPLY;
			//Connection
			public class Connection
			{
				public static ushort Familly = (ushort)(IP_RI_REPLY | IP_RI_CONNECT);
				public static ushort Hello = (ushort)(IP_RI_REPLY | IP_RI_CONNECT | 1);
				public static ushort Bye = (ushort)(IP_RI_REPLY | IP_RI_CONNECT | 2);
				public static ushort BadCommand = (ushort)(IP_RI_REPLY | IP_RI_CONNECT | 4);
				public static ushort GetInfos = (ushort)(IP_RI_REPLY | IP_RI_CONNECT | 32);
			}
			//Info
			public class Info
			{
				public static ushort Familly = (ushort)(IP_RI_REPLY | IP_RI_INFO);
				public static ushort IPDirector = (ushort)(IP_RI_REPLY | IP_RI_INFO | 1);
				public static ushort SynchroDB = (ushort)(IP_RI_REPLY | IP_RI_INFO | 2);
				public static ushort IPScheduler = (ushort)(IP_RI_REPLY | IP_RI_INFO | 4);
                public static ushort IPSchedulerV2 = (ushort)(IP_RI_REPLY | IP_RI_INFO | 5);
                public static ushort Routage = (ushort)(IP_RI_REPLY | IP_RI_INFO | 8);
				public static ushort DataBase = (ushort)(IP_RI_REPLY | IP_RI_INFO | 16);
                public static ushort RunningOp = (ushort)(IP_RI_REPLY | IP_RI_INFO | 32);
                public static ushort StopRunningOp = (ushort)(IP_RI_REPLY | IP_RI_INFO | 64);
				public static ushort RemoteInstallerInfo = (ushort)(IP_RI_REPLY | IP_RI_INFO | 128);
                public static ushort Vtr = (ushort)(IP_RI_REPLY | IP_RI_INFO | 256);
				/// <summary>
				/// Numbers from 256 reach bit 0x100, the highest command bit in use. Cdm2Encoder
				/// becomes 0x2000 | 0x0400 | 0x101 = 0x2501.
				/// </summary>
				public static ushort Cdm2Encoder = (ushort)(IP_RI_REPLY | IP_RI_INFO | 257);
				public static ushort IPDriveConfig = (ushort)(IP_RI_REPLY | IP_RI_INFO | 258);
				public static ushort IpAPIConfig = (ushort)(IP_RI_REPLY | IP_RI_INFO | 259);
				public static ushort OtherConfig = (ushort)(IP_RI_REPLY | IP_RI_INFO | 260);
			}
			//Action
			public class Action
			{
				public static ushort Familly = (ushort)(IP_RI_REPLY | IP_RI_ACTION);
				public static ushort Start = (ushort)(IP_RI_REPLY | IP_RI_ACTION | 1);
				public static ushort Stop = (ushort)(IP_RI_REPLY | IP_RI_ACTION | 2);
				public static ushort Kill = (ushort)(IP_RI_REPLY | IP_RI_ACTION | 4);
				public static ushort UpdateRoutageConfig = (ushort)(IP_RI_REPLY | IP_RI_ACTION | 8);
				public static ushort UpdateDatabase = (ushort)(IP_RI_REPLY | IP_RI_ACTION | 16);
                /// <summary>
                /// UpdateSynchroDBConfig is 64 in Request.Action but 32 here, so pairing a request
                /// with its reply needs an explicit mapping.
                /// </summary>
                public static ushort UpdateSynchroDBConfig = (ushort)(IP_RI_REPLY | IP_RI_ACTION | 32);
                public static ushort UpdateIpDirectorConfig = (ushort)(IP_RI_REPLY | IP_RI_ACTION | 64);
                public static ushort UpdateVtrConfig = (ushort)(IP_RI_REPLY | IP_RI_ACTION | 65);
                public static ushort ResendVersion = (ushort)(IP_RI_REPLY | IP_RI_ACTION | 128);
				public static ushort StopAllApplication = (ushort)(IP_RI_REPLY | IP_RI_ACTION | 256);
                public static ushort ZipLogs = (ushort)(IP_RI_REPLY | IP_RI_ACTION | 272);
				public static ushort OkForSendVersion= (ushort)(IP_RI_REPLY | IP_RI_ACTION | 129);
				public static ushort UpdateIPDriveConfig = (ushort)(IP_RI_REPLY | IP_RI_ACTION | 130);
				public static ushort UpdateRemoteInstallerConfig = (ushort)(IP_RI_REPLY | IP_RI_ACTION | 131);
				public static ushort ResendRIVersion= (ushort)(IP_RI_REPLY | IP_RI_ACTION | 132);
				public static ushort UpdateIPAPIConfig = (ushort)(IP_RI_REPLY | IP_RI_ACTION | 133);
				public static ushort UpdateSerialNumber = (ushort)(IP_RI_REPLY | IP_RI_ACTION | 134);
			}
		}
		/// <summary>
		/// Notify codes exist only in the Info category, numbered 1 to 6. For example, AskForBlock
		/// is 0x4000 | 0x0400 | 3 = 0x4403.
		/// </summary>
		public class Notify
		{
			public static ushort Familly = IP_RI_NOTIFY;
			//Info
			public class Info
			{
				public static ushort Familly = (ushort)(IP_RI_NOTIFY | IP_RI_INFO);
				public static ushort ReceivingVersion = (ushort)(IP_RI_NOTIFY | IP_RI_INFO | 1);
				public static ushort VersionReceived = (ushort)(IP_RI_NOTIFY | IP_RI_INFO | 2);
				public static ushort AskForBlock = (ushort)(IP_RI_NOTIFY | IP_RI_INFO | 3);
				public static ushort VersionSentDoYouNeedSomePackets = (ushort)(IP_RI_NOTIFY | IP_RI_INFO | 4);
				public static ushort VersionSentAskForUnicastIfNotReceivedProperly = (ushort)(IP_RI_NOTIFY | IP_RI_INFO | 5);
				public static ushort NeededPacketsSent = (ushort)(IP_RI_NOTIFY | IP_RI_INFO | 6);
			}
		}

        /// <summary>
        /// Members start at 1, so the enum's default value 0 matches neither FINISH nor PROCESSING.
        /// </summary>
        public enum ZipLogMessageType
        {
            FINISH = 1,
            PROCESSING = 2
        }
    }
}

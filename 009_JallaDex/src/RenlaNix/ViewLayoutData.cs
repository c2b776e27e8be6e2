/*
 * Plain public-field records for a saved view layout, a remote channel selection, LSM information
 * and per-channel summaries. Their constructors only set defaults, and nothing here validates the
 * values or links the records.
 */
using System;


namespace RenlaNix
{
    public class CViewLayoutData
    {
        public int channelNum;
        public uint routageMachineNumber;
		public int playlistID;
        public int lsmSerialNum;        
        public bool onAirPanel_ColumnHeaderVisible;
        public string onAirPanel_ColumnState;  
        public string playListList_ColumnState;
        public string channelName;
        public bool showVideoDisplay;

        public CViewLayoutData()
        {
            channelNum = 0;
            // Starts at 0xFFFFFFFF, the largest uint, rather than zero like the other numeric
            // fields.
            routageMachineNumber = 0xFFFFFFFF;
            playlistID = 0; // 0 is root
            lsmSerialNum = 0;            
            onAirPanel_ColumnHeaderVisible = false;
            onAirPanel_ColumnState = "";
            playListList_ColumnState = "";                        
            channelName = "";   
            showVideoDisplay = false;
        }
    }

    public class CViewLayoutDataRemoteB
    {
        public byte ChannelNum;
        public int ChannellsmSerialNum;
        public byte ChannelType;

        public CViewLayoutDataRemoteB()
        {
            ChannelNum = 0;            
            ChannellsmSerialNum = 0;
            ChannelType = 0;
        }
    }

    public class CLsmInfo
    {
        public uint RoutageMachineNum;
        public string Name;
        public int LsmSerialNum;
        public CChannelSummaryInfos[] Channels;

        /// <summary>
        /// Serial starts at -1 and Channels at an empty array, so a fresh instance can be iterated
        /// without a null check; RoutageMachineNum keeps its zero default.
        /// </summary>
        public CLsmInfo()
        {
            Name = "";
            LsmSerialNum = -1;
            Channels = new CChannelSummaryInfos[0];
        }

    }

    public class CChannelSummaryInfos
    {
        public CIPRemoteConstants.LsmChannelType Type;
        public byte Num;
        /// <summary>
        /// Computed on every read from Num; any exception from the lookup or its ToString is
        /// swallowed and "A" is returned.
        /// </summary>
        public string Camera
        {
            get
            {
                try
                {
                    return CUtilities.GetCameraName(Num).ToString();
                }
                catch
                {
                    return "A";
                }
            }
        }

        public string ChannelName;
        public int LsmSerialNum;
        public int MSListID;
        public int AssetID;
        /// <summary>
        /// The field initializer runs before the constructor body, so RollGroupID starts at 255
        /// while the ID fields below get -1.
        /// </summary>
        public int RollGroupID = 255;
        public string UmId;

        public CChannelSummaryInfos()
        {
            ChannelName = "";
            LsmSerialNum = -1;
            MSListID = -1;
            AssetID = -1;
            UmId = string.Empty;
        }

    }
}

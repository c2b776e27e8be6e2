/*
 * Holds the description of one source channel on a recorder identified by serial number: names,
 * list ID, position and type bytes, asset item, connected user count and routing machine number,
 * mostly as plain get/set properties. A few properties compute their value on each read instead.
 * ChannelIndex derives a zero-based index from the channel number, CanIControl asks the user
 * manager, and Camera asks a utility for a letter. Reset restores defaults and is called by the
 * constructor, and Equals identifies a channel by its number and serial number.
 */
using System;

using RenlaNix;
using System.Windows.Forms;
//-----------------------------------------------------------------------------	
//-----------------------------------------------------------------------------	
namespace RecorderControler
{
    public class CChannelInfos
    {
        
        // Member variables   

        private int m_LsmSerialNumber;
        private string m_DefaultName;
        private int m_MSListID;
        private byte m_MSListPos;
        private byte m_MSListType;
        private byte m_MSUnsync;
        private int m_AssetItemID;
        private string m_ChannelName;
        private int m_ChannelNum;

        // Number of user connected
        private int m_NumUser;

        private uint m_RoutageMachineNum;
        private bool m_CanIControl;
        public int LsmSerialNumber
        {

            get { return m_LsmSerialNumber; }

            set { m_LsmSerialNumber = value; }
        }


        public string DefaultName
        {
            get { return m_DefaultName; }
            set { m_DefaultName = value; }
        }


        public int MSListID
        {
            get { return m_MSListID; }
            set { m_MSListID = value; }
        }

        
        public byte MSListPos
        {
            get { return m_MSListPos; }
            set { m_MSListPos = value; }
        }

        public byte MSListType
        {
            get { return m_MSListType; }
            set { m_MSListType = value; }
        }

        public byte MSUnsync
        {
            get { return m_MSUnsync; }
            set { m_MSUnsync = value; }
        }

        public int AssetItemID
        {
            get { return m_AssetItemID; }
            set { m_AssetItemID = value; }
        }


        // Name of the channel
        public string ChannelName
        {
            get { return m_ChannelName; }
            set { m_ChannelName = value; }
        }

        // Channel Number
        public int ChannelNum
        {
            get { return m_ChannelNum; }
            set { m_ChannelNum = value; }
        }

        public int ChannelIndex
        {
            // Converts the one-based channel number to a zero-based index, so channel 1 gives 0,
            // while the Reset value of 0 gives -1.
            get { return m_ChannelNum-1; }
        }

        public int NumUser
        {
            get { return m_NumUser; }
            set { m_NumUser = value; }
        }

  

        public uint RoutageMachineNum
        {
            get { return m_RoutageMachineNum; }
            set { m_RoutageMachineNum = value; }
        }

        public bool CanIControl
        {
            get 
            {
                // Each read queries the user manager with the serial number, the source channel
                // type, the channel number cast to byte (only its low eight bits, so 258 is passed
                // as 2) and true.
                return     UserManager.CUserManager.UserManager.CanViewRessource(
                    LsmSerialNumber,
                    RenlaNix.CIPRemoteConstants.LsmChannelType.SOURCE_CHANNEL,
                    (byte)ChannelNum,true);

            }
            set { m_CanIControl = value; }
        }

        public char Camera
        {
            get
            {
                try
                {
                    // If the utility throws, the exception is swallowed and the getter falls
                    // through to the 'A' fallback below.
                    return RenlaNix.CUtilities.GetCameraName((byte)ChannelNum);
                    
                }
                catch { }


                return 'A';
            }
        }



        public CChannelInfos()
        {
            try
            {
                // The constructor gets its defaults from Reset, and any exception from it is
                // swallowed so construction still completes.
                this.Reset();
            }
            catch
            {
            }
        }

        public void Reset()
        {
            try
            {
                this.LsmSerialNumber = 0;
                this.DefaultName = "";
                // MSListID defaults to -1, while the other numeric fields reset to 0.
                this.MSListID = -1;
                this.MSListPos = 0;
                this.MSListType = 0;

                this.ChannelName = "";
                this.ChannelNum = 0;
                this.MSUnsync = 0;
                this.RoutageMachineNum = 0;
                this.m_CanIControl = true;

            }
            catch
            {
            }
        }

        /// <summary>
        /// Two channel objects are equal when both ChannelNum and LsmSerialNumber match, whatever
        /// their names, so channel 3 on serial 100 equals any other channel 3 on serial 100.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                if (obj is CChannelInfos)
                    return    ((CChannelInfos)obj).ChannelNum == this.ChannelNum
                            && ((CChannelInfos)obj).LsmSerialNumber == this.LsmSerialNumber;
            }
            catch
            {
            }
            // Reached only when obj is not a CChannelInfos, null included, so object's default
            // equality decides.
            return base.Equals(obj);
        }
       
        
       
    }

}

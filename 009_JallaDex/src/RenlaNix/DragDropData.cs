/*
 * Defines plain data carriers for drag and drop of channels, plus the list that carries dragged
 * items together with their source. DragDropChannel and DragDropMultiChannel hold the same
 * identifying fields, start them all at zero with an empty name, and print them in one shared text
 * format. DragDropChannel also owns an ArrayList for multi-channel entries. CExchangeObjects is a
 * List of CExchangeObject that also records where the drag began: the control is fixed at
 * construction, while the component, provider and node type are set afterwards through their
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Xml.Serialization;

namespace RenlaNix
{    
    /// <summary>
    /// DragDropChannel is used to serialize a channel
    /// </summary>
    [Serializable]
    public class DragDropChannel
    {
        // serial number of the Lsm (0 is for remote client)
        private int m_SerialNumber;
        public int SerialNumber { get { return m_SerialNumber; } set { m_SerialNumber = value; } }
        
        private byte m_NumUser;
        public byte NumUser { get { return m_NumUser; } set { m_NumUser = value; } }

        private uint m_RoutageMachineNum;
        public uint RoutageMachineNum { get { return m_RoutageMachineNum; } set { m_RoutageMachineNum = value; } }

        private byte m_ChannelType;
        public byte ChannelType { get { return m_ChannelType; } set { m_ChannelType = value; } }

        private byte m_ChannelNum;
        public byte ChannelNum { get { return m_ChannelNum; } set { m_ChannelNum = value; } }

        private string m_ChannelName;
        public string ChannelName { get { return m_ChannelName; } set { m_ChannelName = value; } }

        // multi channel
        private ArrayList m_aDragDropMultiChannel;
        /// <summary>
        /// Untyped list: nothing here checks what is added, so readers must cast each element. The
        /// constructor creates it empty so callers can add without a null check, though this setter
        /// can still replace it with null.
        /// </summary>
        public ArrayList aDragDropMultiChannel { get { return m_aDragDropMultiChannel; } set { m_aDragDropMultiChannel = value; } }

        /// <summary>
        /// Starts every numeric field at zero and the name at an empty string, and creates the
        /// multi-channel list empty.
        /// </summary>
        public DragDropChannel()
        {
            SerialNumber = 0;
            NumUser = 0;
            RoutageMachineNum = 0;
            ChannelType = 0;
            ChannelNum = 0;
            ChannelName = "";

            m_aDragDropMultiChannel = new ArrayList();
        }

        /// <summary>
        /// Builds a one-line description from the name, LSM and channel fields. For example, name
        /// A, serial 5, user 1, routage 2, type 3 and number 4 give "DragDropChannel (A)- LSM
        /// (Serial=5),(NumUser=1),(Routage=2) - Channel (Type=3),(Num=4)". The multi-channel list
        /// is not included.
        /// </summary>
        public override string ToString()
        {
            string channelInfo = "DragDropChannel (" + ChannelName + ")- " +
                "LSM (Serial=" +  SerialNumber.ToString() +
                "),(NumUser=" + NumUser.ToString() + 
                "),(Routage=" + RoutageMachineNum.ToString() + ") - ";
            channelInfo += "Channel (Type=" + ChannelType.ToString() + "),(Num=" + ChannelNum.ToString() + ")";
            return channelInfo;
        }


    }

    
    /// <summary>
    /// DragDropMultiChannel is used to serialized a multi channel
    /// </summary>
    [Serializable]
    public class DragDropMultiChannel
    {
        // serial number of the Lsm
        private int m_SerialNumber;
        public int SerialNumber { get { return m_SerialNumber; } set { m_SerialNumber = value; } }

        private byte m_NumUser;
        public byte NumUser { get { return m_NumUser; } set { m_NumUser = value; } }

        private uint m_RoutageMachineNum;
        public uint RoutageMachineNum { get { return m_RoutageMachineNum; } set { m_RoutageMachineNum = value; } }

        private byte m_ChannelType;
        public byte ChannelType { get { return m_ChannelType; } set { m_ChannelType = value; } }

        private byte m_ChannelNum;
        public byte ChannelNum { get { return m_ChannelNum; } set { m_ChannelNum = value; } }

        private string m_ChannelName;
        public string ChannelName { get { return m_ChannelName; } set { m_ChannelName = value; } }

        /// <summary>
        /// Uses the same defaults as DragDropChannel, but this class holds no nested list.
        /// </summary>
        public DragDropMultiChannel()
        {
            SerialNumber = 0;
            NumUser = 0;
            RoutageMachineNum = 0;
            ChannelType = 0;
            ChannelNum = 0;
            ChannelName = "";
        }

        /// <summary>
        /// Produces the same text layout as DragDropChannel.ToString, including its
        /// "DragDropChannel (" prefix, so the two types cannot be told apart from this output
        /// alone.
        /// </summary>
        public override string ToString()
        {
            string channelInfo = "DragDropChannel (" + ChannelName + ")- " +
                "LSM (Serial=" + SerialNumber.ToString() +
                "),(NumUser=" + NumUser.ToString() +
                "),(Routage=" + RoutageMachineNum.ToString() + ") - ";
            channelInfo += "Channel (Type=" + ChannelType.ToString() + "),(Num=" + ChannelNum.ToString() + ")";
            return channelInfo;
        }

    }


    /// <summary>
    /// CExchangeObjects is the structure used to work with drag&drop mechanism. It's a list of CexchangeObject.
    /// </summary>
    [Serializable]
    public class CExchangeObjects : List<CExchangeObject>
    {
        #region Private Attributes
        /// <summary>
        /// These fields record the source of the drag. Only the control is given at construction
        /// and it has no setter; the other three stay null or at the enum's default until assigned.
        /// </summary>
        private Control m_SourceControl;
        private DragDropComponent m_SourceComponent;
        private IDragDropProvider m_SourceController;
        private CIPRemoteConstants.ClientDBTreeNodeType m_SourceNodeType;

        #endregion
        public Control SourceControl { get { return m_SourceControl; } }

        public DragDropComponent SourceComponent
        {
            get
            {
                return m_SourceComponent;
            }
            set
            {
                m_SourceComponent = value;
            }
        }

        public IDragDropProvider SourceController
        {
            get
            {
                return m_SourceController;
            }
            set
            {
                m_SourceController = value;
            }
        }


        public CIPRemoteConstants.ClientDBTreeNodeType SourceNodeType
        {
            get
            {
                return m_SourceNodeType;
            }
            set
            {
                m_SourceNodeType = value;
            }
        }


        /// <summary>
        /// Only records the source control; the list itself starts empty and items are added
        /// through the inherited List methods.
        /// </summary>
        public CExchangeObjects(Control _SourceControl)
        {
            m_SourceControl = _SourceControl;

        }
    }
}

/*
 * Holds one channel's identity, type, mode, name and numeric settings as plain settable
 * properties, with a constructor that gives each field a default.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{

    /// <summary>
    /// GOP.Channel
    /// </summary>
    public class WsChannel 
    {
        public Guid Guid { get; set; }

        public CIPRemoteConstants.ChannelType ChannelType { get; set; }

        public CIPRemoteConstants.Mode Mode { get; set; }

        public string Name { get; set; }

        public int SerialNumber { get; set; }

        public int Num { get; set; }

        public int PlayerLiveTrainLsmSN { get; set; }

        public string PlayerLiveTrainCamera { get; set; }

        public int MSListID { get; set; }

        public int MSListPos { get; set; }

        public int FillKeyID { get; set; }

        public int FillKeyPos { get; set; }

        /// <summary>
        /// The constructor does not set Umid, so it stays null until assigned, unlike Name and
        /// PlayerLiveTrainCamera, which start as empty strings.
        /// </summary>
        public string Umid { get; set; }

        /// <summary>
        /// The constructor leaves this null, so "never set" stays distinct from false.
        /// </summary>
        public Nullable<bool> IsPreview { get; set; }
        
        public WsChannel()
        {
            Guid = System.Guid.Empty;
            ChannelType = CIPRemoteConstants.ChannelType.In;
            Mode = CIPRemoteConstants.Mode.Record;
            Name = string.Empty;
            // Every int property starts at Int32.MinValue, so a never-assigned number stays
            // distinct from an assigned 0.
            SerialNumber = Int32.MinValue;
            Num = Int32.MinValue;
            PlayerLiveTrainLsmSN = Int32.MinValue;
            PlayerLiveTrainCamera = string.Empty;
            MSListID = Int32.MinValue;
            MSListPos = Int32.MinValue;
            FillKeyID = Int32.MinValue;
            FillKeyPos = Int32.MinValue;
        }
    }
}

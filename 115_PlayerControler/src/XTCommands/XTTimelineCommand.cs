using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;


using RenlaNix;

using IpdDataObject;
using BatchCommand;
using ChannelManager;
using Log.CLog;


using PlayerControler.Player;


namespace PlayerControler.XTCommands
{
#region XT like Commands for play list
    
    /// <summary>
    /// Timeline-mode command builder. None of these commands apply to a timeline, so every override
    /// returns an empty list and sends nothing to the player.
    /// </summary>
    internal class XTTimelineCommand : XTCommandBase
    {
#region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_XT">Reference to player XT state machine</param>
        public XTTimelineCommand(XTStateMachine _XT) : base(_XT){}
#endregion Constructor
                        

        #region Redefined XTCommandBase Methods
        /// <summary>
        /// This method asks to be setout the material at a given position 
        /// </summary>
        /// <param name="_LsmSerialNumTCRef">Ident of server where the timecode reference is defined</param>
        /// <param name="_idxCamTCRef">Camera number where the timecode reference is defined</param>
        /// <param name="_TimeCodeOut">Timecode given by the Shuttle</param>
        /// <param name="_Extended">Use Extended field of IRQCode (time of day apply on out field)</param>
        /// <param name="_Format">Video format for out TC (not used byplayLst)</param>
        /// <param name="_TCType">TimeCode type used :  0 = legacy, 1= user bits, other TOD</param>
        /// <returns>Coomand list to be performed</returns>
        public override List<BatchCommand.BatchCommandItem> setOut(LsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef, TimeCode _TimeCodeOut, 
            byte _Extended, byte _Format, CIPRemoteConstants.TC_PRIMARY _TCType)
        {
            // Set out is ignored in timeline mode; an empty list means no command.
            List<BatchCommand.BatchCommandItem> ret = new List<BatchCommandItem>();
            
            return ret;
        }
        /// <summary>
        /// This method asks to be setin the material at a given position 
        /// </summary>
        /// <param name="_LsmSerialNumTCRef">Ident of server where the timecode reference is defined</param>
        /// <param name="_idxCamTCRef">Camera number where the timecode reference is defined</param>
        /// <param name="_TimeCodeIn">Timecode given by the Shuttle</param>
        /// <param name="_Extended">Use Extended field of IRQCode (time of day apply on out field)</param>
        /// <param name="_Format">Video format for in TC (not used byplayLst)</param>
        /// <param name="_TCType">TimeCode type used :  0 = legacy, 1= user bits, other : TOD</param>
        /// <returns>Coomand list to be performed</returns>
        public override List<BatchCommand.BatchCommandItem> setIn(LsmSerialNum _LsmSerialNumTCRef, byte _idxCamTCRef, TimeCode _TimeCodeIn, 
            byte _Extended, byte _Format, CIPRemoteConstants.TC_PRIMARY _TCType)
        {
            // Set in is ignored in timeline mode.
            List<BatchCommand.BatchCommandItem> ret = new List<BatchCommandItem>();
            
            return ret;
        }
        /// <summary>
        /// This command is not used in Playlist context
        /// </summary>
        /// <returns>Empty</returns>
        public override List<BatchCommand.BatchCommandItem> MarkOut()
        {
            List<BatchCommand.BatchCommandItem> ret = new List<BatchCommandItem>();
            return ret;            
        }
        /// <summary>
        /// This command is not used in Playlist context
        /// </summary>
        /// <returns>Empty</returns>
        public override List<BatchCommand.BatchCommandItem> MarkIn()
        {
            List<BatchCommand.BatchCommandItem> ret = new List<BatchCommandItem>();
            return ret;
        }

        /// <summary>
        /// This command is not used in Playlist context
        /// </summary>
        /// <returns>Empty</returns>
        public override List<BatchCommand.BatchCommandItem> SetLimit(byte _borneType, uint _borneIn, uint _borneOut, bool _EditMode)
        {
            List<BatchCommand.BatchCommandItem> ret = new List<BatchCommandItem>();
            return ret;
        }

        /// <summary>
        /// This method asks to be set a check box loop type the material at a given position 
        /// </summary>
        /// <param name="_loop">Looping value wanted (may take 2 values 0x00 or 0x01)</param>
        /// <returns>Coomand list to be performed</returns>
        public override List<BatchCommand.BatchCommandItem> SetLoop(byte _loop)
        {
            // Loop is ignored; loop state is not changed on a timeline.
            List<BatchCommand.BatchCommandItem> ret = new List<BatchCommandItem>();
            return ret;            
        }
        /// <summary>
        /// This method is used to reset the IN OUT or BORNE IN/OUT for a given material at a given position
        /// </summary>
        /// <param name="_maskReset">Mask that indicates what reset needed</param>
        /// <returns>Coomand list to be performed</returns>
        public override List<BatchCommand.BatchCommandItem> ResetInOut(byte _maskReset)
        {
            // The reset mask is ignored in timeline mode.
            List<BatchCommand.BatchCommandItem> ret = new List<BatchCommandItem>();
            return ret;  
        }
       
        /// <summary>
        /// This command is not used in Playlist context
        /// </summary>
        /// <param name="_IdLSM">Id of LSM that used as the chained one</param>
        /// <param name="_field">Absolute field for chained command</param>
        /// <param name="_speedN">Numerator value of speed for chained material</param>
        /// <param name="_speedD">Denominator value of speed for chained material</param>
        /// <param name="_borneType">Type of borne for chained command. 0 = no padding , 1 = overmargin , 2 = over play</param>
        /// <param name="_borneIn">Borne In for chained material</param>
        /// <param name="_borneOut">Borne Out for chained material</param>
        /// <returns>Empty</returns>
        public override List<BatchCommand.BatchCommandItem> Chain(IDLSMEx _IdLSM, uint _field, ushort _speedN, ushort _speedD, byte _borneType, uint _borneIn, uint _borneOut)
        {
            List<BatchCommand.BatchCommandItem> ret = new List<BatchCommandItem>();
            return ret;
        }
        
        /// <summary>
        /// This method will position onAir video at a given TimeCode 
        /// </summary>
        /// <param name="_TC">TimeCode onAir target</param>
        /// <param name="_Pos">Playlist position for Gotoo</param>
        /// <param name="_play">Play flag (TRUE = play, FALSE = pause)</param>
        /// <param name="_TCType">TimeCode type : 0 = legacy, 1= user bits, other : TOD</param>
        /// <returns>Coomand list to be performed</returns>
        public override List<BatchCommand.BatchCommandItem> GotoTC(TimeCode _TC, int _Pos, bool _play, CIPRemoteConstants.TC_PRIMARY _TCType)
        {
            // Goto timecode is ignored; the player does not move.
            List<BatchCommand.BatchCommandItem> ret = new List<BatchCommandItem>();
            return ret;
        }
        /// <summary>
        /// This method is not used in List context
        /// </summary>
        /// <param name="_TC">TimeCode onAir</param>
        /// <param name="_Pos">position value</param>
        /// <param name="_playState">Play flag (TRUE = play, FALSE = pause)</param>
        /// <param name="_TCType">TimeCode type : 0 = legacy, 1= user bits, other : TOD</param>
        /// <returns>Empty</returns>
        public override List<BatchCommand.BatchCommandItem> GotoTC(TimeCode _TC, int _Pos, bool _play, CIPRemoteConstants.TC_PRIMARY _TCType, TimeCode _TCIn, TimeCode _TCOut)
        {
            // The in/out variant is also ignored here, unlike the playlist version, which forwards
            // it.
            List<BatchCommand.BatchCommandItem> ret = new List<BatchCommandItem>();
            
            return ret;
        }
        /// <summary>
        /// This command allows the user to load clip with given Playlist index (GO TO position only)
        /// </summary>
        /// <param name="_index">The clip index</param>
        /// <returns>Coomand list to be performed</returns>
        public override List<BatchCommand.BatchCommandItem> GotoElement(ushort _index)
        {
            // Element navigation has no timeline meaning; the index is ignored.
            List<BatchCommand.BatchCommandItem> ret = new List<BatchCommandItem>();            
            return ret;
        }
        /// <summary>
        /// This method is used to performed a RECUE command
        /// </summary>
        /// <returns>Command list to be performed</returns>
        public override List<BatchCommand.BatchCommandItem> Recue()
        {
            // Recue sends nothing in timeline mode.
            List<BatchCommand.BatchCommandItem> ret = new List<BatchCommandItem>();            
            return ret;
        }

        /// <summary>
        /// This method is used to performed a Out command 
        /// </summary>
        /// <returns>Command list to be performed</returns>
        public override List<BatchCommand.BatchCommandItem> GotoOut()
        {
            // Go to out sends nothing in timeline mode.
            List<BatchCommand.BatchCommandItem> ret = new List<BatchCommandItem>();
            
            return ret;
        }
        #endregion Redefined XTCommandBase Methods
    }
#endregion XT like Commands for play list
}

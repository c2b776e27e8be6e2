/*
 * Wraps single player and recorder operations as batch command objects that are built now and sent
 * later. Each class derives from BatchCommandItemPlayer, stores its operation's arguments in its
 * constructor, and replays them through Send against a CAVSP instance. Constructors set a
 * CommandWeight entry, and several of them also clear m_CanBeGrouped; an exception while storing
 * arguments is logged and swallowed, so a partly set up object can still be returned. Send picks
 * one of two device-call overloads by whether the inherited m_TimeStamp is null. It then writes
 * either an error line with the returned code or a normal log line to CLog under m_LogType, and
 * drops the ticket it receives.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using CIPRemoteConstants = RenlaNix.CIPRemoteConstants;
using System;
using System.Runtime.CompilerServices;
using CAVSP;
using RenlaNix;
using IpdDataObject;
using CLog = Log.CLog;
using UserManager;
using CIpDbParamManager;

namespace BatchCommand
{
    /// <summary>
    /// Skip command that carries one element identifier and sends it through
    /// MulticamPlayCommand.Skip for the machine and player mask kept by the base class.
    /// </summary>
    public class BatchCommandSkip : BatchCommandItemPlayer
    {
        /// <summary>
        /// Element identifier passed unchanged to Skip and repeated at the end of both the error
        /// and the success log line.
        /// </summary>
        private uint m_IDElem;

        /// <summary>
        /// This overload does not touch m_CanBeGrouped, so the command keeps whatever grouping
        /// value the base constructor leaves.
        /// </summary>
        public BatchCommandSkip(uint _MachineID, byte _MaskPlayer, uint _IDElem) : base(_MachineID, _MaskPlayer)
        {
            try
            {
                // Each command class assigns its own CommandWeight entry here, after the base
                // constructor has run.
                this.m_Weight = CommandWeight.BatchCommandSkip;
                this.m_IDElem = _IDElem;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Same as the three-argument constructor, but the caller decides whether this Skip may be
        /// grouped with other commands.
        /// </summary>
        public BatchCommandSkip(uint _MachineID, byte _MaskPlayer, uint _IDElem, bool _canbeGrouped) : base(_MachineID, _MaskPlayer)
        {
            try
            {
                this.m_Weight = CommandWeight.BatchCommandSkip;
                this.m_IDElem = _IDElem;
                this.m_CanBeGrouped = _canbeGrouped;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Issues the stored Skip, with or without the time stamp, and logs the outcome; exceptions
        /// are logged here and not rethrown to the batch runner.
        /// </summary>
        public override void Send(CAVSP.CAVSP _Avsp)
        {
            try
            {
                // Filled in by the out parameter of the device call and then discarded; nothing
                // here keeps or returns it.
                uint ticket;
                // Both branches below overwrite this starting value; if the call throws, control
                // jumps to the catch and code is never compared.
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code =
                    TorvoLinReturnCode.General.Default.NOT_OK;
                // A null m_TimeStamp selects the overload without a time stamp; otherwise the
                // stamp goes between the application ID and the player mask.
                if (this.m_TimeStamp == null)
                {
                    code =
                        _Avsp.MulticamPlayCommand.Skip(this.m_MachineID, this.m_ApplicationID, this.m_MaskPlayer,
                            this.m_IDElem, out ticket);
                }
                else
                {
                    code =
                        _Avsp.MulticamPlayCommand.Skip(this.m_MachineID, this.m_ApplicationID, this.m_TimeStamp,
                            this.m_MaskPlayer, this.m_IDElem, out ticket);
                }
                // Only an exact match with OK counts as success; any other returned code produces
                // the error line.
                if (code != TorvoLinReturnCode.General.Default.OK)
                {
                    int type = this.m_LogType;
                    // Eight pieces: message, machine, mask, returned code, and the element ID,
                    // concatenated in this order.
                    string[] textArray1 = new string[8];
                    textArray1[0] = "Could not send command Skip on ";
                    textArray1[1] = this.m_MachineID.ToString();
                    textArray1[2] = " with mask ";
                    textArray1[3] = this.m_MaskPlayer.ToString();
                    textArray1[4] = " because ";
                    textArray1[5] = code.ToString();
                    textArray1[6] = " - IDElem : ";
                    textArray1[7] = this.m_IDElem.ToString();
                    CLog.Log.AddError(type, string.Concat(textArray1));
                }
                else
                {
                    // Separate try so that a failure while building the success line is logged on
                    // its own and cannot be confused with a failed send.
                    try
                    {
                        int logType = this.m_LogType;
                        string[] textArray2 = new string[6];
                        // For example MachineID 3, mask 5 and IDElem 12 give "Send command Skip on
                        // 3 with mask 5 - IDElem : 12".
                        textArray2[0] = "Send command Skip on ";
                        textArray2[1] = this.m_MachineID.ToString();
                        textArray2[2] = " with mask ";
                        textArray2[3] = this.m_MaskPlayer.ToString();
                        textArray2[4] = " - IDElem : ";
                        textArray2[5] = this.m_IDElem.ToString();
                        CLog.Log.AddLog(logType, string.Concat(textArray2));
                    }
                    catch (Exception exception)
                    {
                        CLog.Log.AddException(m_LogType, exception);
                    }
                }
            }
            catch (Exception exception2)
            {
                // Reached when the Skip call itself throws or the error line cannot be built; the
                // command is then neither retried nor reported as sent.
                CLog.Log.AddException(m_LogType, exception2);
            }
        }
    }

    /// <summary>
    /// Start-recording command with no arguments beyond machine and mask; it goes through
    /// MulticamRecCommand rather than MulticamPlayCommand.
    /// </summary>
    public class BatchCommandStartRec : BatchCommandItemPlayer
    {
        /// <summary>
        /// Grouping is left at the base default because this constructor does not set
        /// m_CanBeGrouped.
        /// </summary>
        public BatchCommandStartRec(uint _MachineID, byte _MaskPlayer) : base(_MachineID, _MaskPlayer)
        {
            try
            {
                this.m_Weight = CommandWeight.BatchCommandStartRec;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        public override void Send(CAVSP.CAVSP _Avsp)
        {
            try
            {
                uint ticket;
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code =
                    TorvoLinReturnCode.General.Default.NOT_OK;
                if (this.m_TimeStamp == null)
                {
                    // The recorder call takes the mask as ushort; the cast only widens it, so a
                    // mask of 5 is sent as 5.
                    code = _Avsp.MulticamRecCommand.StartRec(this.m_MachineID, this.m_ApplicationID,
                        (ushort)this.m_MaskPlayer, out ticket);
                }
                else
                {
                    // Timed variant: the time stamp is inserted before the widened mask,
                    // everything else is the same as the untimed call.
                    code = _Avsp.MulticamRecCommand.StartRec(this.m_MachineID, this.m_ApplicationID, this.m_TimeStamp,
                        (ushort)this.m_MaskPlayer, out ticket);
                }
                // Any code other than OK is logged as an error together with its text form.
                if (code != TorvoLinReturnCode.General.Default.OK)
                {
                    int type = this.m_LogType;
                    // Six pieces: message, machine, mask, returned code; StartRec has no further
                    // arguments to report.
                    string[] textArray1 = new string[6];
                    textArray1[0] = "Could not send command StartRec on ";
                    textArray1[1] = this.m_MachineID.ToString();
                    textArray1[2] = " with mask ";
                    textArray1[3] = this.m_MaskPlayer.ToString();
                    textArray1[4] = " because ";
                    textArray1[5] = code.ToString();
                    CLog.Log.AddError(type, string.Concat(textArray1));
                }
                else
                {
                    try
                    {
                        // With MachineID 3 and mask 5 this logs "Send command StartRec on 3 with
                        // mask 5".
                        CLog.Log.AddLog(m_LogType, "Send command StartRec on " + this.m_MachineID.ToString() +
                                                   " with mask " + this.m_MaskPlayer.ToString());
                    }
                    catch (Exception exception)
                    {
                        CLog.Log.AddException(m_LogType, exception);
                    }
                }
            }
            catch (Exception exception2)
            {
                // Catches exceptions from the recorder call or from building the error line and
                // records them under the same log type.
                CLog.Log.AddException(m_LogType, exception2);
            }
        }
    }

    /// <summary>
    /// Stop-recording counterpart of BatchCommandStartRec, with its own weight and the StopRec call
    /// on MulticamRecCommand.
    /// </summary>
    public class BatchCommandStopRec : BatchCommandItemPlayer
    {
        /// <summary>
        /// Like StartRec, grouping stays at the base default.
        /// </summary>
        public BatchCommandStopRec(uint _MachineID, byte _MaskPlayer) : base(_MachineID, _MaskPlayer)
        {
            try
            {
                this.m_Weight = CommandWeight.BatchCommandStopRec;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        public override void Send(CAVSP.CAVSP _Avsp)
        {
            try
            {
                uint ticket;
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code =
                    TorvoLinReturnCode.General.Default.NOT_OK;
                if (this.m_TimeStamp == null)
                {
                    // The mask is widened to ushort exactly as for StartRec.
                    code = _Avsp.MulticamRecCommand.StopRec(this.m_MachineID, this.m_ApplicationID,
                        (ushort)this.m_MaskPlayer, out ticket);
                }
                else
                {
                    // The time stamp is inserted before the mask when one is set.
                    code = _Avsp.MulticamRecCommand.StopRec(this.m_MachineID, this.m_ApplicationID, this.m_TimeStamp,
                        (ushort)this.m_MaskPlayer, out ticket);
                }
                if (code != TorvoLinReturnCode.General.Default.OK)
                {
                    int type = this.m_LogType;
                    // Six-part error line: message, machine, mask and the returned code.
                    string[] textArray1 = new string[6];
                    textArray1[0] = "Could not send command StopRec on ";
                    textArray1[1] = this.m_MachineID.ToString();
                    textArray1[2] = " with mask ";
                    textArray1[3] = this.m_MaskPlayer.ToString();
                    textArray1[4] = " because ";
                    textArray1[5] = code.ToString();
                    CLog.Log.AddError(type, string.Concat(textArray1));
                }
                else
                {
                    try
                    {
                        // Success line without any command-specific values, since StopRec carries
                        // none.
                        CLog.Log.AddLog(m_LogType, "Send command StopRec on " + this.m_MachineID.ToString() +
                                                   " with mask " + this.m_MaskPlayer.ToString());
                    }
                    catch (Exception exception)
                    {
                        CLog.Log.AddException(m_LogType, exception);
                    }
                }
            }
            catch (Exception exception2)
            {
                // Exceptions from the call or the error line end up here and are only logged.
                CLog.Log.AddException(m_LogType, exception2);
            }
        }
    }

    /// <summary>
    /// Black-screen command that carries a black value and three wall colour components named Y, U
    /// and V, all passed as single bytes.
    /// </summary>
    public class BatchCommandSetBlackScreen : BatchCommandItemPlayer
    {
        /// <summary>
        /// Passed to SetBlackScreen directly after the player mask and logged as "Black".
        /// </summary>
        private byte m_Black;
        /// <summary>
        /// Colour components sent in Y, U, V order after the black value; each is a byte, so 0 to
        /// 255.
        /// </summary>
        private byte m_WallColorY;
        private byte m_WallColorU;
        private byte m_WallColorV;

        public BatchCommandSetBlackScreen(uint _MachineID, byte _MaskPlayer, byte _Black, byte _WallColorY,
            byte _WallColorU, byte _WallColorV) : base(_MachineID, _MaskPlayer)
        {
            try
            {
                this.m_Weight = CommandWeight.BatchCommandSetBlackScreen;
                // Always marked as not groupable, whatever the base class default is.
                this.m_CanBeGrouped = false;
                this.m_Black = _Black;
                this.m_WallColorY = _WallColorY;
                this.m_WallColorU = _WallColorU;
                this.m_WallColorV = _WallColorV;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        public override void Send(CAVSP.CAVSP _Avsp)
        {
            try
            {
                uint ticket;
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code =
                    TorvoLinReturnCode.General.Default.NOT_OK;
                if (this.m_TimeStamp == null)
                {
                    // Untimed call; argument order is mask, black, Y, U, V, then the ticket out
                    // parameter.
                    code =
                        _Avsp.MulticamPlayCommand.SetBlackScreen(this.m_MachineID, this.m_ApplicationID,
                            this.m_MaskPlayer, this.m_Black, this.m_WallColorY, this.m_WallColorU, this.m_WallColorV,
                            out ticket);
                }
                else
                {
                    // Timed call; the stamp comes after the application ID and the rest of the
                    // order is unchanged.
                    code =
                        _Avsp.MulticamPlayCommand.SetBlackScreen(this.m_MachineID, this.m_ApplicationID,
                            this.m_TimeStamp, this.m_MaskPlayer, this.m_Black, this.m_WallColorY, this.m_WallColorU,
                            this.m_WallColorV, out ticket);
                }
                if (code != TorvoLinReturnCode.General.Default.OK)
                {
                    int type = this.m_LogType;
                    // Fourteen pieces: the six common parts followed by four name/value pairs for
                    // Black, Y, U and V.
                    string[] textArray1 = new string[14];
                    textArray1[0] = "Could not send command SetBlackScreen on ";
                    textArray1[1] = this.m_MachineID.ToString();
                    textArray1[2] = " with mask ";
                    textArray1[3] = this.m_MaskPlayer.ToString();
                    textArray1[4] = " because ";
                    textArray1[5] = code.ToString();
                    textArray1[6] = " - Black : ";
                    textArray1[7] = this.m_Black.ToString();
                    textArray1[8] = " - WallColorY : ";
                    textArray1[9] = this.m_WallColorY.ToString();
                    textArray1[10] = " - WallColorU : ";
                    textArray1[11] = this.m_WallColorU.ToString();
                    textArray1[12] = " - WallColorV : ";
                    textArray1[13] = this.m_WallColorV.ToString();
                    CLog.Log.AddError(type, string.Concat(textArray1));
                }
                else
                {
                    try
                    {
                        int logType = this.m_LogType;
                        // Twelve pieces: the same name/value pairs as the error line, without the
                        // "because" text and the returned code.
                        string[] textArray2 = new string[12];
                        textArray2[0] = "Send command SetBlackScreen on ";
                        textArray2[1] = this.m_MachineID.ToString();
                        textArray2[2] = " with mask ";
                        textArray2[3] = this.m_MaskPlayer.ToString();
                        textArray2[4] = " - Black : ";
                        textArray2[5] = this.m_Black.ToString();
                        textArray2[6] = " - WallColorY : ";
                        textArray2[7] = this.m_WallColorY.ToString();
                        textArray2[8] = " - WallColorU : ";
                        textArray2[9] = this.m_WallColorU.ToString();
                        textArray2[10] = " - WallColorV : ";
                        textArray2[11] = this.m_WallColorV.ToString();
                        CLog.Log.AddLog(logType, string.Concat(textArray2));
                    }
                    catch (Exception exception)
                    {
                        CLog.Log.AddException(m_LogType, exception);
                    }
                }
            }
            catch (Exception exception2)
            {
                // Logs any exception from the call or from building the error text; nothing is
                // rethrown.
                CLog.Log.AddException(m_LogType, exception2);
            }
        }
    }

    /// <summary>
    /// Command that resets in/out settings on the players in the mask, selected by a second reset
    /// mask.
    /// </summary>
    public class BatchCommandResetInOut : BatchCommandItemPlayer
    {
        /// <summary>
        /// Reset mask passed to ResetInOut right after the player mask and shown as "MaskReset" in
        /// both log lines.
        /// </summary>
        private byte m_MaskReset;

        public BatchCommandResetInOut(uint _MachineID, byte _MaskPlayer, byte _MaskReset) : base(_MachineID, _MaskPlayer)
        {
            try
            {
                this.m_Weight = CommandWeight.BatchCommandResetInOut;
                // Always marked as not groupable.
                this.m_CanBeGrouped = false;
                this.m_MaskReset = _MaskReset;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        public override void Send(CAVSP.CAVSP _Avsp)
        {
            try
            {
                uint ticket;
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code =
                    TorvoLinReturnCode.General.Default.NOT_OK;
                if (this.m_TimeStamp == null)
                {
                    // Untimed call: player mask first, then the reset mask.
                    code =
                        _Avsp.MulticamPlayCommand.ResetInOut(this.m_MachineID, this.m_ApplicationID, this.m_MaskPlayer,
                            this.m_MaskReset, out ticket);
                }
                else
                {
                    // Timed call: time stamp inserted before the player mask.
                    code =
                        _Avsp.MulticamPlayCommand.ResetInOut(this.m_MachineID, this.m_ApplicationID, this.m_TimeStamp,
                            this.m_MaskPlayer, this.m_MaskReset, out ticket);
                }
                if (code != TorvoLinReturnCode.General.Default.OK)
                {
                    int type = this.m_LogType;
                    // Eight pieces: the six common parts plus the reset mask.
                    string[] textArray1 = new string[8];
                    textArray1[0] = "Could not send command ResetInOut on ";
                    textArray1[1] = this.m_MachineID.ToString();
                    textArray1[2] = " with mask ";
                    textArray1[3] = this.m_MaskPlayer.ToString();
                    textArray1[4] = " because ";
                    textArray1[5] = code.ToString();
                    textArray1[6] = " - MaskReset : ";
                    textArray1[7] = this.m_MaskReset.ToString();
                    CLog.Log.AddError(type, string.Concat(textArray1));
                }
                else
                {
                    try
                    {
                        int logType = this.m_LogType;
                        // Six pieces: machine, player mask and reset mask, without any return
                        // code.
                        string[] textArray2 = new string[6];
                        textArray2[0] = "Send command ResetInOut on ";
                        textArray2[1] = this.m_MachineID.ToString();
                        textArray2[2] = " with mask ";
                        textArray2[3] = this.m_MaskPlayer.ToString();
                        textArray2[4] = " - MaskReset : ";
                        textArray2[5] = this.m_MaskReset.ToString();
                        CLog.Log.AddLog(logType, string.Concat(textArray2));
                    }
                    catch (Exception exception)
                    {
                        CLog.Log.AddException(m_LogType, exception);
                    }
                }
            }
            catch (Exception exception2)
            {
                // Exceptions from the call or the error text are logged under m_LogType.
                CLog.Log.AddException(m_LogType, exception2);
            }
        }
    }

    /// <summary>
    /// Command that sets an image mode byte on the players in the mask through
    /// MulticamPlayCommand.SetImgMode.
    /// </summary>
    public class BatchCommandSetImgMode : BatchCommandItemPlayer
    {
        /// <summary>
        /// Mode value passed after the player mask and logged as "ImgMode".
        /// </summary>
        private byte m_ImgMode;

        public BatchCommandSetImgMode(uint _MachineID, byte _MaskPlayer, byte _ImgMode) : base(_MachineID, _MaskPlayer)
        {
            try
            {
                // Grouping left at the base default because m_CanBeGrouped is not assigned here.
                this.m_Weight = CommandWeight.BatchCommandSetImgMode;
                this.m_ImgMode = _ImgMode;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        public override void Send(CAVSP.CAVSP _Avsp)
        {
            try
            {
                uint ticket;
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code =
                    TorvoLinReturnCode.General.Default.NOT_OK;
                if (this.m_TimeStamp == null)
                {
                    // When m_TimeStamp is null this overload receives machine, application, mask
                    // and mode, then the ticket out parameter.
                    code =
                        _Avsp.MulticamPlayCommand.SetImgMode(this.m_MachineID, this.m_ApplicationID, this.m_MaskPlayer,
                            this.m_ImgMode, out ticket);
                }
                else
                {
                    code =
                        _Avsp.MulticamPlayCommand.SetImgMode(this.m_MachineID, this.m_ApplicationID, this.m_MaskPlayer,
                            this.m_ImgMode, out ticket);
                }
                if (code != TorvoLinReturnCode.General.Default.OK)
                {
                    int type = this.m_LogType;
                    // Eight pieces: the six common parts plus the image mode.
                    string[] textArray1 = new string[8];
                    textArray1[0] = "Could not send command SetImgMode on ";
                    textArray1[1] = this.m_MachineID.ToString();
                    textArray1[2] = " with mask ";
                    textArray1[3] = this.m_MaskPlayer.ToString();
                    textArray1[4] = " because ";
                    textArray1[5] = code.ToString();
                    textArray1[6] = " - ImgMode : ";
                    textArray1[7] = this.m_ImgMode.ToString();
                    CLog.Log.AddError(type, string.Concat(textArray1));
                }
                else
                {
                    try
                    {
                        int logType = this.m_LogType;
                        // Six pieces: machine, mask and image mode.
                        string[] textArray2 = new string[6];
                        textArray2[0] = "Send command SetImgMode on ";
                        textArray2[1] = this.m_MachineID.ToString();
                        textArray2[2] = " with mask ";
                        textArray2[3] = this.m_MaskPlayer.ToString();
                        textArray2[4] = " - ImgMode : ";
                        textArray2[5] = this.m_ImgMode.ToString();
                        CLog.Log.AddLog(logType, string.Concat(textArray2));
                    }
                    catch (Exception exception)
                    {
                        CLog.Log.AddException(m_LogType, exception);
                    }
                }
            }
            catch (Exception exception2)
            {
                // Exceptions from the call or the error text are logged and swallowed.
                CLog.Log.AddException(m_LogType, exception2);
            }
        }
    }

    /// <summary>
    /// Command that sets an in point from a TimeCode and a TC_PRIMARY time code type.
    /// </summary>
    public class BatchCommandSetIn : BatchCommandItemPlayer
    {
        /// <summary>
        /// Holds the object returned by Clone, not the caller's reference; it stays null if the
        /// constructor failed before this assignment.
        /// </summary>
        private TimeCode m_TimeCode;
        /// <summary>
        /// Enum value that Send casts to byte for the device call and prints by enum name in the
        /// logs.
        /// </summary>
        private CIPRemoteConstants.TC_PRIMARY m_TCType;

        public BatchCommandSetIn(uint _MachineID, byte _MaskPlayer, TimeCode _TimeCode,
            CIPRemoteConstants.TC_PRIMARY _TCType) : base(_MachineID, _MaskPlayer)
        {
            try
            {
                this.m_Weight = CommandWeight.BatchCommandSetIn;
                // Always marked as not groupable.
                this.m_CanBeGrouped = false;
                // A null _TimeCode makes Clone throw; the catch logs it, and m_TimeCode and
                // m_TCType keep their default values while weight and grouping are already set.
                this.m_TimeCode = (TimeCode)_TimeCode.Clone();
                this.m_TCType = _TCType;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        public override void Send(CAVSP.CAVSP _Avsp)
        {
            try
            {
                uint ticket;
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code =
                    TorvoLinReturnCode.General.Default.NOT_OK;
                if (this.m_TimeStamp == null)
                {
                    // The time code type is cast to byte, so the device receives the enum's
                    // numeric value and not its name.
                    code =
                        _Avsp.MulticamPlayCommand.setIn(this.m_MachineID, this.m_ApplicationID, this.m_MaskPlayer,
                            this.m_TimeCode, (byte)this.m_TCType, out ticket);
                }
                else
                {
                    // Timed call: the stamp goes before the player mask, the rest is as in the
                    // untimed call.
                    code =
                        _Avsp.MulticamPlayCommand.setIn(this.m_MachineID, this.m_ApplicationID, this.m_TimeStamp,
                            this.m_MaskPlayer, this.m_TimeCode, (byte)this.m_TCType, out ticket);
                }
                if (code != TorvoLinReturnCode.General.Default.OK)
                {
                    int type = this.m_LogType;
                    // Ten pieces: common parts, the time code's ToString text and the TCType enum
                    // name.
                    string[] textArray1 = new string[10];
                    textArray1[0] = "Could not send command SetIn on ";
                    textArray1[1] = this.m_MachineID.ToString();
                    textArray1[2] = " with mask ";
                    textArray1[3] = this.m_MaskPlayer.ToString();
                    textArray1[4] = " because ";
                    textArray1[5] = code.ToString();
                    textArray1[6] = " - TimeCode : ";
                    // If m_TimeCode is null, this ToString throws and the outer catch logs that
                    // exception instead of the error line.
                    textArray1[7] = this.m_TimeCode.ToString();
                    textArray1[8] = " - TCType : ";
                    textArray1[9] = this.m_TCType.ToString();
                    CLog.Log.AddError(type, string.Concat(textArray1));
                }
                else
                {
                    try
                    {
                        int logType = this.m_LogType;
                        // Eight pieces: machine, mask, time code text and type name.
                        string[] textArray2 = new string[8];
                        textArray2[0] = "Send command SetIn on ";
                        textArray2[1] = this.m_MachineID.ToString();
                        textArray2[2] = " with mask ";
                        textArray2[3] = this.m_MaskPlayer.ToString();
                        textArray2[4] = " - TimeCode : ";
                        textArray2[5] = this.m_TimeCode.ToString();
                        textArray2[6] = " - TCType : ";
                        textArray2[7] = this.m_TCType.ToString();
                        CLog.Log.AddLog(logType, string.Concat(textArray2));
                    }
                    catch (Exception exception)
                    {
                        CLog.Log.AddException(m_LogType, exception);
                    }
                }
            }
            catch (Exception exception2)
            {
                // Catches failures of the call or the error text, including a null time code left
                // by the constructor.
                CLog.Log.AddException(m_LogType, exception2);
            }
        }
    }

    /// <summary>
    /// Out-point counterpart of BatchCommandSetIn, with the same fields and logging but the setOut
    /// call and its own weight.
    /// </summary>
    public class BatchCommandSetOut : BatchCommandItemPlayer
    {
        private TimeCode m_TimeCode;
        private CIPRemoteConstants.TC_PRIMARY m_TCType;

        public BatchCommandSetOut(uint _MachineID, byte _MaskPlayer, TimeCode _TimeCode,
            CIPRemoteConstants.TC_PRIMARY _TCType) : base(_MachineID, _MaskPlayer)
        {
            try
            {
                this.m_Weight = CommandWeight.BatchCommandSetOut;
                // Always marked as not groupable.
                this.m_CanBeGrouped = false;
                // Same Clone handling as SetIn: a null argument is logged, and m_TimeCode and
                // m_TCType are left at their defaults.
                this.m_TimeCode = (TimeCode)_TimeCode.Clone();
                this.m_TCType = _TCType;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        public override void Send(CAVSP.CAVSP _Avsp)
        {
            try
            {
                uint ticket;
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code =
                    TorvoLinReturnCode.General.Default.NOT_OK;
                if (this.m_TimeStamp == null)
                {
                    // The time code type is sent as its byte value after the time code.
                    code =
                        _Avsp.MulticamPlayCommand.setOut(this.m_MachineID, this.m_ApplicationID, this.m_MaskPlayer,
                            this.m_TimeCode, (byte)this.m_TCType, out ticket);
                }
                else
                {
                    // Timed variant with the stamp before the player mask.
                    code =
                        _Avsp.MulticamPlayCommand.setOut(this.m_MachineID, this.m_ApplicationID, this.m_TimeStamp,
                            this.m_MaskPlayer, this.m_TimeCode, (byte)this.m_TCType, out ticket);
                }
                if (code != TorvoLinReturnCode.General.Default.OK)
                {
                    int type = this.m_LogType;
                    // Ten pieces: common parts plus time code text and type name.
                    string[] textArray1 = new string[10];
                    textArray1[0] = "Could not send command SetOut on ";
                    textArray1[1] = this.m_MachineID.ToString();
                    textArray1[2] = " with mask ";
                    textArray1[3] = this.m_MaskPlayer.ToString();
                    textArray1[4] = " because ";
                    textArray1[5] = code.ToString();
                    textArray1[6] = " - TimeCode : ";
                    // Throws if the time code is null, which sends control to the outer catch.
                    textArray1[7] = this.m_TimeCode.ToString();
                    textArray1[8] = " - TCType : ";
                    textArray1[9] = this.m_TCType.ToString();
                    CLog.Log.AddError(type, string.Concat(textArray1));
                }
                else
                {
                    try
                    {
                        int logType = this.m_LogType;
                        // Eight pieces: machine, mask, time code and type.
                        string[] textArray2 = new string[8];
                        textArray2[0] = "Send command SetOut on ";
                        textArray2[1] = this.m_MachineID.ToString();
                        textArray2[2] = " with mask ";
                        textArray2[3] = this.m_MaskPlayer.ToString();
                        textArray2[4] = " - TimeCode : ";
                        textArray2[5] = this.m_TimeCode.ToString();
                        textArray2[6] = " - TCType : ";
                        textArray2[7] = this.m_TCType.ToString();
                        CLog.Log.AddLog(logType, string.Concat(textArray2));
                    }
                    catch (Exception exception)
                    {
                        CLog.Log.AddException(m_LogType, exception);
                    }
                }
            }
            catch (Exception exception2)
            {
                // Logs any exception from the call or the log text, without rethrowing.
                CLog.Log.AddException(m_LogType, exception2);
            }
        }
    }

    /// <summary>
    /// Timeline preload command with position, field, speed fraction and several mode bytes; it can
    /// also carry a user ID.
    /// </summary>
    public class BatchCommandPreloadTimeLine : BatchCommandItemPlayer
    {
        /// <summary>
        /// Timeline number sent to PreloadTL after the player mask.
        /// </summary>
        private byte m_NumTL;
        /// <summary>
        /// Position and field are sent in that order after the timeline number.
        /// </summary>
        private ushort m_Position;
        private uint m_Field;
        /// <summary>
        /// Speed numerator; signed, so it can be negative, and logged with the denominator as
        /// "N/D".
        /// </summary>
        private short m_SpeedN;
        /// <summary>
        /// Speed denominator; unsigned and sent right after the numerator.
        /// </summary>
        private ushort m_SpeedD;
        private byte m_ModeSwitch2Diff;
        private byte m_ModeEdit;
        /// <summary>
        /// Stores the _ModeDiff argument and is sent after the edit mode.
        /// </summary>
        private byte m_ModeDifft;
        private byte m_Play;
        /// <summary>
        /// Sent after m_insFIFO in the call, although the constructors take it before _insFIFO.
        /// </summary>
        private byte m_instance;
        private bool m_insFIFO;
        /// <summary>
        /// -1 means no user ID: Send then calls the PreloadTL overloads that have no user
        /// parameter.
        /// </summary>
        private int m_userID;

        /// <summary>
        /// Constructor without a user ID; it stores -1, so Send uses the overloads without a user
        /// parameter.
        /// </summary>
        public BatchCommandPreloadTimeLine(uint _MachineID, byte _MaskPlayer, byte _NumTL, ushort _Position,
            uint _Field, byte _ModeSwitch2Diff, byte _ModeEdit, byte _ModeDiff, byte _Play, short _SpeedN,
            ushort _SpeedD, byte _instance, bool _insFIFO) : base(_MachineID, _MaskPlayer)
        {
            try
            {
                this.m_Weight = CommandWeight.BatchCommandPreloadTimeLine;
                // Always marked as not groupable.
                this.m_CanBeGrouped = false;
                this.m_NumTL = _NumTL;
                this.m_Position = _Position;
                this.m_Field = _Field;
                this.m_SpeedN = _SpeedN;
                this.m_SpeedD = _SpeedD;
                this.m_ModeSwitch2Diff = _ModeSwitch2Diff;
                this.m_ModeEdit = _ModeEdit;
                this.m_ModeDifft = _ModeDiff;
                this.m_Play = _Play;
                this.m_instance = _instance;
                this.m_insFIFO = _insFIFO;
                // The -1 sentinel that Send checks to choose the overloads without a user ID.
                this.m_userID = -1;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Constructor with a user ID; passing -1 here behaves exactly like the shorter
        /// constructor.
        /// </summary>
        public BatchCommandPreloadTimeLine(uint _MachineID, byte _MaskPlayer, byte _NumTL, ushort _Position,
            uint _Field, byte _ModeSwitch2Diff, byte _ModeEdit, byte _ModeDiff, byte _Play, short _SpeedN,
            ushort _SpeedD, byte _instance, bool _insFIFO, int _userID) : base(_MachineID, _MaskPlayer)
        {
            try
            {
                this.m_Weight = CommandWeight.BatchCommandPreloadTimeLine;
                // Always marked as not groupable, as in the other constructor.
                this.m_CanBeGrouped = false;
                this.m_NumTL = _NumTL;
                this.m_Position = _Position;
                this.m_Field = _Field;
                this.m_SpeedN = _SpeedN;
                this.m_SpeedD = _SpeedD;
                this.m_ModeSwitch2Diff = _ModeSwitch2Diff;
                this.m_ModeEdit = _ModeEdit;
                this.m_ModeDifft = _ModeDiff;
                this.m_Play = _Play;
                this.m_instance = _instance;
                this.m_insFIFO = _insFIFO;
                this.m_userID = _userID;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        /// <summary>
        /// Chooses among four PreloadTL overloads: with or without a user ID, each with or without
        /// a time stamp.
        /// </summary>
        public override void Send(CAVSP.CAVSP _Avsp)
        {
            // Declared before the try, unlike the other Send methods; the selection and logging
            // below work the same way.
            uint ticket;
            TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code =
                TorvoLinReturnCode.General.Default.NOT_OK;
            try
            {
                // Only exactly -1 selects the overloads without a user ID; any other value,
                // negative ones included, is sent.
                if (this.m_userID == -1)
                {
                    if (this.m_TimeStamp == null)
                    {
                        // Argument order is mask, timeline, position, field, switch, edit and diff
                        // modes, play, speed N and D, then insFIFO before instance.
                        code =
                            _Avsp.MulticamPlayCommand.PreloadTL(this.m_MachineID, this.m_ApplicationID,
                                this.m_MaskPlayer, this.m_NumTL, this.m_Position, this.m_Field, this.m_ModeSwitch2Diff,
                                this.m_ModeEdit, this.m_ModeDifft, this.m_Play, this.m_SpeedN, this.m_SpeedD,
                                this.m_insFIFO, this.m_instance, out ticket);
                    }
                    else
                    {
                        // Same order as the untimed call with the time stamp inserted before the
                        // player mask.
                        code =
                            _Avsp.MulticamPlayCommand.PreloadTL(this.m_MachineID, this.m_ApplicationID,
                                this.m_TimeStamp, this.m_MaskPlayer, this.m_NumTL, this.m_Position, this.m_Field,
                                this.m_ModeSwitch2Diff, this.m_ModeEdit, this.m_ModeDifft, this.m_Play, this.m_SpeedN,
                                this.m_SpeedD, this.m_insFIFO, this.m_instance, out ticket);
                    }
                }
                else
                {
                    if (this.m_TimeStamp == null)
                    {
                        // Same arguments as the call without a user ID, with the user ID added
                        // after the instance.
                        code =
                            _Avsp.MulticamPlayCommand.PreloadTL(this.m_MachineID, this.m_ApplicationID,
                                this.m_MaskPlayer, this.m_NumTL, this.m_Position, this.m_Field, this.m_ModeSwitch2Diff,
                                this.m_ModeEdit, this.m_ModeDifft, this.m_Play, this.m_SpeedN, this.m_SpeedD,
                                this.m_insFIFO, this.m_instance, this.m_userID, out ticket);
                    }
                    else
                    {
                        // Timed variant with both the time stamp and the user ID.
                        code =
                            _Avsp.MulticamPlayCommand.PreloadTL(this.m_MachineID, this.m_ApplicationID,
                                this.m_TimeStamp, this.m_MaskPlayer, this.m_NumTL, this.m_Position, this.m_Field,
                                this.m_ModeSwitch2Diff, this.m_ModeEdit, this.m_ModeDifft, this.m_Play, this.m_SpeedN,
                                this.m_SpeedD, this.m_insFIFO, this.m_instance, this.m_userID, out ticket);
                    }
                }
                // Any code other than OK produces the long error line.
                if (code != TorvoLinReturnCode.General.Default.OK)
                {
                    int type = this.m_LogType;
                    // Thirty pieces covering every stored argument, the user ID included; -1 is
                    // printed when the command has no user ID.
                    string[] textArray1 = new string[30];
                    textArray1[0] = "Could not send command PreloadTimeline on ";
                    textArray1[1] = this.m_MachineID.ToString();
                    textArray1[2] = " with mask ";
                    textArray1[3] = this.m_MaskPlayer.ToString();
                    textArray1[4] = " because ";
                    textArray1[5] = code.ToString();
                    textArray1[6] = " - NumTL : ";
                    textArray1[7] = this.m_NumTL.ToString();
                    textArray1[8] = " - Position : ";
                    textArray1[9] = this.m_Position.ToString();
                    textArray1[10] = " - Field : ";
                    textArray1[11] = this.m_Field.ToString();
                    textArray1[12] = " - ModeSwitch2Diff : ";
                    textArray1[13] = this.m_ModeSwitch2Diff.ToString();
                    textArray1[14] = " - ModeEdit : ";
                    textArray1[15] = this.m_ModeEdit.ToString();
                    textArray1[16] = " - ModeDifft : ";
                    textArray1[17] = this.m_ModeDifft.ToString();
                    textArray1[18] = " - Play : ";
                    textArray1[19] = this.m_Play.ToString();
                    textArray1[20] = " - Speed : ";
                    textArray1[21] = this.m_SpeedN.ToString();
                    // Speed is printed as a fraction, e.g. SpeedN -1 and SpeedD 2 give " - Speed :
                    // -1/2".
                    textArray1[22] = "/";
                    textArray1[23] = this.m_SpeedD.ToString();
                    textArray1[24] = " - insFIFO : ";
                    textArray1[25] = this.m_insFIFO.ToString();
                    textArray1[26] = " - instance : ";
                    textArray1[27] = this.m_instance.ToString();
                    textArray1[28] = " - userID : ";
                    textArray1[29] = this.m_userID.ToString();
                    CLog.Log.AddError(type, string.Concat(textArray1));
                }
                else
                {
                    try
                    {
                        int logType = this.m_LogType;
                        // Twenty-eight pieces: the error line's fields without the "because" text
                        // and the returned code.
                        string[] textArray2 = new string[28];
                        textArray2[0] = "Send command PreloadTimeline on ";
                        textArray2[1] = this.m_MachineID.ToString();
                        textArray2[2] = " with mask ";
                        textArray2[3] = this.m_MaskPlayer.ToString();
                        textArray2[4] = " - NumTL : ";
                        textArray2[5] = this.m_NumTL.ToString();
                        textArray2[6] = " - Position : ";
                        textArray2[7] = this.m_Position.ToString();
                        textArray2[8] = " - Field : ";
                        textArray2[9] = this.m_Field.ToString();
                        textArray2[10] = " - ModeSwitch2Diff : ";
                        textArray2[11] = this.m_ModeSwitch2Diff.ToString();
                        textArray2[12] = " - ModeEdit : ";
                        textArray2[13] = this.m_ModeEdit.ToString();
                        textArray2[14] = " - ModeDifft : ";
                        textArray2[15] = this.m_ModeDifft.ToString();
                        textArray2[16] = " - Play : ";
                        textArray2[17] = this.m_Play.ToString();
                        textArray2[18] = " - Speed : ";
                        textArray2[19] = this.m_SpeedN.ToString();
                        textArray2[20] = "/";
                        textArray2[21] = this.m_SpeedD.ToString();
                        textArray2[22] = " - insFIFO : ";
                        textArray2[23] = this.m_insFIFO.ToString();
                        textArray2[24] = " - instance : ";
                        textArray2[25] = this.m_instance.ToString();
                        textArray2[26] = " - userID : ";
                        textArray2[27] = this.m_userID.ToString();
                        CLog.Log.AddLog(logType, string.Concat(textArray2));
                    }
                    catch (Exception exception)
                    {
                        CLog.Log.AddException(m_LogType, exception);
                    }
                }
            }
            catch (Exception exception2)
            {
                // Logs any exception from the four-way call or from building the error text.
                CLog.Log.AddException(m_LogType, exception2);
            }
        }
    }

    /// <summary>
    /// Command that resyncs the players in the mask towards a target interrupt count passed to
    /// SetResyncPlayer.
    /// </summary>
    public class BatchCommandResyncPlayer : BatchCommandItemPlayer
    {
        /// <summary>
        /// Target count sent after the player mask and logged as "irqToReach".
        /// </summary>
        private uint m_irqToReach;

        public BatchCommandResyncPlayer(uint _MachineID, byte _MaskPlayer, uint _irqToReach) : base(_MachineID,
            _MaskPlayer)
        {
            try
            {
                this.m_Weight = CommandWeight.BatchCommandSyncFrom;
                this.m_irqToReach = _irqToReach;
            }
            catch (Exception exception)
            {
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        public override void Send(CAVSP.CAVSP _Avsp)
        {
            try
            {
                uint ticket;
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode code =
                    TorvoLinReturnCode.General.Default.NOT_OK;
                if (this.m_TimeStamp == null)
                {
                    // Untimed call: mask, then the target count.
                    code =
                        _Avsp.MulticamPlayCommand.SetResyncPlayer(this.m_MachineID, this.m_ApplicationID,
                            this.m_MaskPlayer, this.m_irqToReach, out ticket);
                }
                else
                {
                    // Timed call with the stamp before the mask.
                    code =
                        _Avsp.MulticamPlayCommand.SetResyncPlayer(this.m_MachineID, this.m_ApplicationID,
                            this.m_TimeStamp, this.m_MaskPlayer, this.m_irqToReach, out ticket);
                }
                if (code != TorvoLinReturnCode.General.Default.OK)
                {
                    int type = this.m_LogType;
                    // Eight pieces: the six common parts plus the target count.
                    string[] textArray1 = new string[8];
                    textArray1[0] = "Could not send command ResyncPlayer on ";
                    textArray1[1] = this.m_MachineID.ToString();
                    textArray1[2] = " with mask ";
                    textArray1[3] = this.m_MaskPlayer.ToString();
                    textArray1[4] = " because ";
                    textArray1[5] = code.ToString();
                    textArray1[6] = " - irqToReach : ";
                    textArray1[7] = this.m_irqToReach.ToString();
                    CLog.Log.AddError(type, string.Concat(textArray1));
                }
                else
                {
                    try
                    {
                        int logType = this.m_LogType;
                        // Six pieces: machine, mask and target count.
                        string[] textArray2 = new string[6];
                        textArray2[0] = "Send command ResyncPlayer on ";
                        textArray2[1] = this.m_MachineID.ToString();
                        textArray2[2] = " with mask ";
                        textArray2[3] = this.m_MaskPlayer.ToString();
                        textArray2[4] = " - irqToReach : ";
                        textArray2[5] = this.m_irqToReach.ToString();
                        CLog.Log.AddLog(logType, string.Concat(textArray2));
                    }
                    catch (Exception exception)
                    {
                        CLog.Log.AddException(m_LogType, exception);
                    }
                }
            }
            catch (Exception exception2)
            {
                // Exceptions from the call or the error text are logged and not rethrown.
                CLog.Log.AddException(m_LogType, exception2);
            }
        }
    }
}

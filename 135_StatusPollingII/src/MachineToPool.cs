/*
 * Holds the per-machine polling state and the ticketed synchro command records used by status
 * polling, along with comparers that order them. MachineToPool keeps, for one machine id, a flag
 * and a skip counter per request kind and the last seen timeline and status values, so that new
 * replies can be compared against them. SynchroCommandSend records a ticketed command with its
 * masks and creation time. SynchroCommandToSend gathers a target machine and its masks. The Sort
 * comparers order lists by Machine or Ticket ascending, and the Search comparers use the same
 * order, so a list must be sorted with the matching Sort comparer before it is searched.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Resources;

using CLog = Log.CLog;
using IpdDataObject;

namespace StatusPollingII {
    /// <summary>
    /// A command identified by Ticket alone: the ticket comparers look only at that number, so two
    /// records with the same ticket compare equal whatever their masks.
    /// </summary>
    [Serializable]
    class SynchroCommandSend {
        public uint Ticket;
        public byte MaskPlayer;
        public UInt16 MaskRecorder;
        public DateTime InsertTime;
        public byte MaskGpi;
        public UInt16 MaskIpDirectorZalneVel;

        /// <summary>
        /// Category passed to the logger with any exception caught in this class.
        /// </summary>
        private int m_LogType = 31;

        public SynchroCommandSend(uint _Ticket, byte _MaskPlayer, UInt16 _MaskRecorder, UInt16 _MaskIpDirectorZalneVel, byte _MaskGpi) {
            try {
                this.Ticket = _Ticket;
                this.MaskPlayer = _MaskPlayer;
                this.MaskRecorder = _MaskRecorder;
                this.MaskIpDirectorZalneVel = _MaskIpDirectorZalneVel;
                this.MaskGpi = _MaskGpi;
                // Stamped with the local clock when the object is built, not when anything is
                // transmitted.
                this.InsertTime = DateTime.Now;
            } catch (Exception ex) {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }
    }

    /// <summary>
    /// The constructor sets every field to zero or false, the same values the runtime would assign,
    /// so an unfilled entry targets machine 0 with empty masks.
    /// </summary>
    [Serializable]
    class SynchroCommandToSend {
        public UInt32 IdMachine;
        public byte MaskPlayer;
        public UInt16 MaskRecorder;
        public UInt32 PasserelMachineIDLsm;

        public bool BySTDI;

        private int m_LogType = 31;

        public SynchroCommandToSend() {
            try {
                this.IdMachine = 0;
                this.MaskPlayer = 0;
                this.MaskRecorder = 0;
                this.PasserelMachineIDLsm = 0;
                this.BySTDI = false;
            } catch (Exception ex) {
                CLog.Log.AddException(this.m_LogType, ex);
            }
        }
    }

    /// <summary>
    /// State kept between polling rounds for one machine; both MachineToPool comparers treat
    /// Machine as its only key.
    /// </summary>
    [Serializable]
    public class MachineToPool {

        // display mode
        public bool LightMode;

        // input machine mask
        public uint Machine;
        public Byte MaskPlay;
        public UInt16 MaskRec;
        public uint PasserelMachineIDLsm;
        public bool BySTDI;

        // TC in
        public StatusPollingSynchroDBServer.enumDiffModePlayer[] OldStatus;
        // TimeLine
        public bool cmdTcInSent;
        /// <summary>
        /// One flag per request kind, all cleared by the constructor.
        /// </summary>
        public bool cmdGetInfoTimeLineSent;
        public bool cmdGetCapacitySent;
        public bool cmdGetMulticamConfigSent;
        public bool cmdGetInfoPlaySent;
        public bool cmdGetInfoRecSent;
        public bool cmdGetIpDirectorZalneVelsSent;
        public bool cmdGetInfoGpiInSent;
        public bool cmdGetInfoGpiOutSent;
        public bool cmdGetMulticamInformationSent;

        // counter of command not sent because of hauthorization
        public Byte NbcmdTcInNotSent;
        public Byte NbcmdGetInfoTimeLineNotSent;
        public Byte NbcmdGetCapacityNotSent;
        public Byte NbcmdGetMulticamConfigNotSent;
        public Byte NbcmdGetInfoPlayNotSent;
        public Byte NbcmdGetInfoRecNotSent;
        public Byte NbcmdGetIpDirectorZalneVelsNotSent;
        public Byte NbcmdGetInfoGpiInsNotSent;
        public Byte NbcmdGetInfoGpiOutsNotSent;
        public Byte NbcmdGetMulticamInformationNotSent;

        // Time Line
        public byte[] OldNumPlst;
        public uint[] OldPlstIdElem;
        public Int16[] OldSpeedN;
        public uint[] OldIdElem;
        public uint[] OldIdElemPrv;


        // status
        public InfoRecorders OldInfoRecorders;
        public MulticamInformation OldMulticamInformation;




        public MachineToPool(uint _Machine, byte _MaskPlay, UInt16 _MaskRec, uint _PasserelMachineIDLsm, bool _BySTDI) {

            this.Machine = _Machine;
            this.MaskPlay = _MaskPlay;
            this.MaskRec = _MaskRec;
            this.PasserelMachineIDLsm = _PasserelMachineIDLsm;
            this.BySTDI = _BySTDI;

            // display mode
            this.LightMode = false;

            // TimeLine
            this.cmdTcInSent = false;
            this.cmdGetInfoTimeLineSent = false;
            this.cmdGetCapacitySent = false;
            this.cmdGetMulticamConfigSent = false;
            this.cmdGetInfoPlaySent = false;
            this.cmdGetInfoRecSent = false;
            this.cmdGetIpDirectorZalneVelsSent = false;
            this.cmdGetInfoGpiInSent = false;
            this.cmdGetInfoGpiOutSent = false;
            this.cmdGetMulticamInformationSent = false;

            this.NbcmdTcInNotSent = 0;
            this.NbcmdGetInfoTimeLineNotSent = 0;
            this.NbcmdGetCapacityNotSent = 0;
            this.NbcmdGetMulticamConfigNotSent = 0;
            this.NbcmdGetInfoPlayNotSent = 0;
            this.NbcmdGetInfoRecNotSent = 0;
            this.NbcmdGetIpDirectorZalneVelsNotSent = 0;
            this.NbcmdGetInfoGpiInsNotSent = 0;
            this.NbcmdGetInfoGpiOutsNotSent = 0;
            this.NbcmdGetMulticamInformationNotSent = 0;

            // Fixed length 6 for every slot array; an index of 6 or more throws
            // IndexOutOfRangeException.
            this.OldNumPlst = new byte[6];
            this.OldPlstIdElem = new uint[6];
            this.OldSpeedN = new Int16[6];
            this.OldIdElem = new uint[6];
            this.OldIdElemPrv = new uint[6];
            this.OldStatus = new StatusPollingSynchroDBServer.enumDiffModePlayer[6];
        }
    }

    /// <summary>
    /// Orders by Machine ascending: Machine 3 against 7 gives -1, 7 against 7 gives 0, and 9
    /// against 7 gives 1.
    /// </summary>
    [Serializable]
    class SynchroCompareMachineToPoolSearch : IComparer<MachineToPool> {

        private int m_LogType = 31;
        public SynchroCompareMachineToPoolSearch() {
        }

        public int Compare(MachineToPool x, MachineToPool y) {

            try {
                if (x.Machine < y.Machine) {
                    return -1;
                } else if (x.Machine == y.Machine) {
                    return 0;
                } else {
                    return 1;
                }
            } catch (Exception ex) {
                CLog.Log.AddException(this.m_LogType, ex);
            }
            // Reached only after a caught exception, for example a null argument, in which case x
            // ranks first whatever y holds.
            return -1;
        }
    }

    /// <summary>
    /// Uses the same ordering as SynchroCompareMachineToPoolSearch, so a list sorted with this
    /// comparer can be searched with that one.
    /// </summary>
    [Serializable]
    class SynchroCompareMachineToPoolSort : IComparer<MachineToPool> {

        private int m_LogType = 31;
        public SynchroCompareMachineToPoolSort() {
        }

        public int Compare(MachineToPool x, MachineToPool y) {

            try {
                if (x.Machine < y.Machine) {
                    return -1;
                } else if (x.Machine == y.Machine) {
                    return 0;
                } else {
                    return 1;
                }
            } catch (Exception ex) {
                CLog.Log.AddException(this.m_LogType, ex);
            }
            return -1;
        }
    }

    /// <summary>
    /// Non-generic comparer whose second argument is a bare ticket key rather than a record: o1
    /// must be a SynchroCommandSend and o2 a boxed uint.
    /// </summary>
    [Serializable]
    class SynchroCompareByTicketSearch : IComparer {

        private int m_LogType = 31;
        public SynchroCompareByTicketSearch() {
        }

        public int Compare(object o1, object o2) {
            try {

                SynchroCommandSend cpse1 = (SynchroCommandSend)o1;

                // Unboxing needs exactly a boxed uint; a boxed int such as 5 fails the cast, and
                // the method then logs the exception and returns -1.
                uint Ticket = (uint)o2;

                if (cpse1.Ticket < Ticket) {
                    return -1;
                } else if (cpse1.Ticket == Ticket) {
                    return 0;
                } else {
                    return 1;
                }

            } catch (Exception ex) {
                CLog.Log.AddException(this.m_LogType, ex);
            }
            return -1;
        }
    }

    /// <summary>
    /// Compares two SynchroCommandSend records by Ticket; tickets 10 and 12 give -1, producing the
    /// ascending order the search comparer relies on.
    /// </summary>
    [Serializable]
    class SynchroCompareByTicketSort : IComparer {

        private int m_LogType = 31;
        public SynchroCompareByTicketSort() {
        }

        public int Compare(object o1, object o2) {
            try {

                SynchroCommandSend cpse1 = (SynchroCommandSend)o1;
                SynchroCommandSend cpse2 = (SynchroCommandSend)o2;

                if (cpse1.Ticket < cpse2.Ticket) {
                    return -1;
                } else if (cpse1.Ticket == cpse2.Ticket) {
                    return 0;
                } else {
                    return 1;
                }

            } catch (Exception ex) {
                CLog.Log.AddException(this.m_LogType, ex);
            }
            // A wrong element type or a null record ends here after logging.
            return -1;
        }
    }
}

/*
 * Per-machine registration state for the status-polling client. It keeps byte properties for play
 * and VTR channels and a UInt16 property for record channels, the same widths as the masks
 * GetGlobalConfigForMachine returns, plus separate ToCalculate values for play and record. The
 * Register, Unregister and Get methods each act on one channel number, and VTR has no calculate
 * variant.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.Logic.LogicStatusPollingClient
{
    interface ILogicXtConfigurationStatusPooling
    {
        byte ablnPlayChannelRegistering { get; set; }
        byte ablnPlayChannelRegisteringToCalculate { get; set; }
        UInt16 ablnRecChannelRegistering { get; set; }
        UInt16 ablnRecChannelRegisteringToCalculate { get; set; }
        byte ablnVtrChannelRegistering { get; set; }
        uint IdMachine { get; set; }
        int SqlID { get; set; }


        /// <summary>
        /// GetCalculate* reads the ToCalculate state for one channel, and Get* reads the plain
        /// registration state.
        /// </summary>
        bool GetCalculatePlayChannel(byte PlayChannelNumber);

        bool GetCalculateRecChannel(UInt16 RecChannelNumber);

        bool GetPlayChannel(byte PlayChannelNumber);

        bool GetRecChannel(UInt16 RecChannelNumber);

        bool GetVtrChannel(byte _vtrChannelNumber);

        ReturnCode RegisterPlayChannel(byte PlayChannelNumber, bool _Calculate);

        ReturnCode RegisterRecChannel(UInt16 RecChannelNumber, bool _Calculate);

        ReturnCode RegisterVtrChannel(byte _vtrChannelNumber);

        ReturnCode UnregisterPlayChannel(byte PlayChannelNumber);

        ReturnCode UnregisterRecChannel(UInt16 RecChannelNumber);

        ReturnCode UnregisterVtrChannel(byte _vtrChannelNumber);
    }
}

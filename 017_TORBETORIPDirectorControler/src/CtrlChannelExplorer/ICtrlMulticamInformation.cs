/*
 * Defines a status dialog controller for one machine, identified by MachineID and MachineName and
 * tied to an ICtrlStorage, with Init and with close and refresh commands. Its figures fall into
 * timing groups for the end and start of iterations, monitoring counters, and status entries.
 * Every figure is a settable string, so values are held in display form and the view needs no
 * conversion.
 */
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;


namespace TORBETOR.IPDirector.Controler.CtrlChannelExplorer
{
    internal interface ICtrlMulticamInformation
    : ICtrlLogicActionView
    {
        #region Methods

        void Init();

        #endregion
        #region Properties

        /// <summary>
        /// Unsigned, so a machine identifier can never be negative.
        /// </summary>
        uint MachineID { get; set; }
        string Caption { get; set; }
        string MachineName { get; set; }
        ICtrlStorage XT { get; set; }

        #endregion

        #region Commands

        System.Windows.Input.ICommand CloseCommand { get; }

        #endregion

        #region EndItTask Properties

        /// <summary>
        /// Each timing group has four strings, in the same order: average, delta average, delta
        /// worst and worst.
        /// </summary>
        string EndItTaskSendCommandAverage { get; set; }
        string EndItTaskSendCommandDeltaAverage { get; set; }
        string EndItTaskSendCommandDeltaWorst { get; set; }
        string EndItTaskSendCommandWorst { get; set; }

        #endregion

        #region Monitoring Properties

        string MonitoringBgTaskaverage { get; set; }
        string MonitoringBgTaskonlast100It { get; set; }
        string MonitoringBroadcastSDTITimeOut { get; set; }
        string MonitoringCommandSDTITimeOut { get; set; }
        /// <summary>
        /// The name contains the µ character, which C# accepts as a letter in identifiers.
        /// </summary>
        string MonitoringIRQDivergencetoµCode { get; set; }
        string MonitoringOutofIRQ { get; set; }
        string MonitoringSDTIHeavyTraffic { get; set; }
        string MonitoringSDTILightTraffic { get; set; }

        #endregion

        #region Commands
        /// <summary>
        /// A second Commands region; RefreshCommand belongs with CloseCommand even though it is
        /// declared apart from it.
        /// </summary>
        System.Windows.Input.ICommand RefreshCommand { get; }
        #endregion

        #region StartItTask Properties

        string StartItTaskControlManagerAverage { get; set; }
        string StartItTaskControlManagerDeltaAverage { get; set; }
        string StartItTaskControlManagerDeltaWorst { get; set; }
        string StartItTaskControlManagerWorst { get; set; }

        /// <summary>
        /// The start send-command group repeats, property for property, the end-of-iteration
        /// send-command group above.
        /// </summary>
        string StartItTaskSendCommandAverage { get; set; }
        string StartItTaskSendCommandDeltaAverage { get; set; }
        string StartItTaskSendCommandDeltaWorst { get; set; }
        string StartItTaskSendCommandWorst { get; set; }

        #endregion

        #region Status Properties

        string StatusDBCorruptedIndexMismatch { get; set; }
        string StatusDBCorruptedLocalClips { get; set; }
        string StatusDiskProblem { get; set; }
        string StatusGenlockKo { get; set; }
        string StatusSDTIConnectionerror { get; set; }

        string StatusSDTICorruptionNotifyLost { get; set; }
        string StatusSDTICorruptionUsedClipFiFo { get; set; }

        #endregion
    }
}

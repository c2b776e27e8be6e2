/*
 * Describes one GPI output setting through get-only byte and short wrappers. Clone wraps the copy
 * in ReturnCodeGeneric, and entries are collected in ILogicDataTimelineInfoGPIOuts.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static RenlaNix.CIPRemoteConstants;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    #region Interface

    internal interface ILogicDataTimelineInfoGPIOut
    {
        #region methods

        ReturnCodeGeneric<ILogicDataTimelineInfoGPIOut> Clone();

        #endregion

        #region properties

        DataPrimitif<byte> Action { get; }

        /// <summary>
        /// Advanced, Delay and PulseDuration are signed shorts, so negative values are
        /// representable.
        /// </summary>
        DataPrimitif<short> Advanced { get; }

        DataPrimitif<short> Delay { get; }

        DataPrimitif<byte> Enabled { get; }

        DataPrimitif<short> PulseDuration { get; }

        DataPrimitif<byte> Trigger { get; }

        #endregion
    }

    #endregion
}

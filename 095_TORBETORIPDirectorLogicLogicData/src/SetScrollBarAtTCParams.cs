/*
 * Data holder implementing ILogicSetScrollBarAtTCParams that bundles a scroll type, a pixel
 * offset, a target time code and a ForceIfOverflow flag; TC stays null until a caller sets it.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicTimelineEdit;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    class SetScrollBarAtTCParams : ILogicSetScrollBarAtTCParams
    {
        #region ILogicSetScrollBarAtTCParams Membri di

        public LogicSetScrollBarAtNowLineType Type
        {
            get;
            set;
        }

        public int OffsetInPixels
        {
            get;
            set;
        }

        public TimeCode TC
        {
            get;
            set;
        }

        public bool ForceIfOverflow
        {
            get;
            set;
        }

        #endregion
    }
}

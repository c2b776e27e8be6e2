/*
 * Contract for a software video player drawn into native windows. Init takes an IntPtr handle for
 * the video and one per VU meter. SizeChanged, DoWindowsPosChanged and DoInvalidate pass later
 * layout changes on, and two bool events report readiness to listen and disposal. Guid identifies
 * the instance.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicSoftwarePlayer
{
    interface ILogicSoftwarePlayer
    {
        #region Event

        event IPEvent<ILogicSoftwarePlayer, bool>.IPEventEventHandler eSoftwarePlayerReadyToListen;
        event IPEvent<ILogicSoftwarePlayer, bool>.IPEventEventHandler eSoftwarePlayerDisposed;

        #endregion

        #region Toggle debug

        void DoToggleDebugScreen();

        #endregion

        #region SizeChanged

        void SizeChanged(Size _videoSize, Size[] _vuMetersSizes);

        #endregion

        #region DoWindowsPosChanged

        void DoWindowsPosChanged();

        #endregion

        #region DoInvalidate

        void DoInvalidate();

        #endregion

        #region Properties

        Guid Guid { get; }

        #endregion

        #region Init

        /// <summary>
        /// _initialHeight comes before _initialWidth, the reverse of the width-then-height order of
        /// Size.
        /// </summary>
        void Init(IntPtr _videoHandle, IntPtr[] _vuMetersHandles, bool _showOsd, int _initialHeight, int _initialWidth);

        #endregion
    }
}

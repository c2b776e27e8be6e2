/*
 * Nested helpers for the TleView control: event argument classes, two control subclasses that
 * change wheel and key handling, the explicit ITLEView bridge, a delegate type, private enums and
 * a debug flag holder. The panel subclass turns wheel motion into a one-step scroll event for its
 * subscribers instead of scrolling itself, while the track bar keeps normal wheel behaviour but
 * raises no key events. The ITLEView members forward to the control's own Invoke and
 * IsHandleCreated. DebugStatus holds one static flag set shared by every TleView instance.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLine_Engine
{
    /// <summary>
    /// Nombre: TleView
    /// Clase que define el TimeLine en si mismo
    /// Creado:         Jan-2009
    /// Modificado:
    /// </summary>
    public partial class TleView : UserControl, TimeLine.ITimeLineChild, TleDataClasses.ITLEView
    {
        #region Eventos

        /// <summary>
        /// Carries a single scroll step; TlePanel only ever creates it with 1 or -1.
        /// </summary>
        private class TleScrollEventArgs : EventArgs
        {
            private int m_Scroll;
            public int Scroll { get { return m_Scroll; } }

            public TleScrollEventArgs(int _scroll)
            {
                m_Scroll = _scroll;
            }
        }

        /// <summary>
        /// Unlike the other argument classes, both properties have setters, so a handler can change
        /// them after construction.
        /// </summary>
        private class TleModifierChangedArgs : EventArgs
        {
            private bool m_Up;
            private Keys m_Key;

            public bool Up { get { return m_Up; } set { m_Up=value; } }
            public Keys Key { get { return m_Key; } set { m_Key=value; } }

            public TleModifierChangedArgs(bool _up, Keys _key) 
            {
                m_Key = _key;
                m_Up = _up;
            }
        }

        private class TleUserColorEventArgs : EventArgs
        {
            private TleDataClasses.TleUserColor m_uc;
            private int m_ucIndex;
            private TleDataClasses.TleBlock[] m_Block;

            public TleDataClasses.TleUserColor UserColor { get { return m_uc; } }
            public int UserColorIndex { get { return m_ucIndex; } }

            public TleDataClasses.TleBlock[] Blocks { get { return m_Block; } }

            /// <summary>
            /// The blocks array is stored by reference, so later changes to it are visible through
            /// Blocks.
            /// </summary>
            public TleUserColorEventArgs(TleDataClasses.TleUserColor _uc,int _ucIndex,TleDataClasses.TleBlock[] _blocks)
            {
                m_uc = _uc;
                m_ucIndex = _ucIndex;
                m_Block = _blocks;
            }
        }
        #endregion

        #region Controles

        private class TleTrackBar : TrackBar
        {
            private int m_LogType = 22;
            private EventHandler<TleScrollEventArgs> m_eMouseScroll;

            public TleTrackBar() 
            { 
            }

            public event EventHandler<TleScrollEventArgs> eMouseScroll
            {
                add
                {
                    m_eMouseScroll += value;
                }
                remove
                {
                    m_eMouseScroll -= value; 
                }
            }
            
            /// <summary>
            /// The base handler still runs, so the wheel keeps moving the track bar; any exception
            /// from it or its handlers is logged with m_LogType instead of propagating.
            /// </summary>
            protected override void OnMouseWheel(MouseEventArgs e)
            {
                try
                {
                    base.OnMouseWheel(e);
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }

            /// <summary>
            /// These empty overrides do not call the base, so KeyDown and KeyPress events are never
            /// raised to this track bar's subscribers.
            /// </summary>
            protected override void OnKeyDown(KeyEventArgs e)
            {
            }

            protected override void OnKeyPress(KeyPressEventArgs e)
            {
            }
        }

        private class TlePanel:Panel
        {
            int m_LogType = 22;
            private EventHandler<TleScrollEventArgs> m_eMouseScroll;

            public TlePanel()
            {
            }

            public event EventHandler<TleScrollEventArgs> eMouseScroll
            {
                add
                {
                    m_eMouseScroll += value;
                }
                remove
                {
                    m_eMouseScroll -= value;
                }
            }
            
            /// <summary>
            /// The base is not called, so the panel does not scroll itself. Only the sign of Delta
            /// matters: Delta 120 raises Scroll 1, Delta -240 raises Scroll -1, and Delta 0 raises
            /// nothing. Handler exceptions are caught and logged.
            /// </summary>
            protected override void OnMouseWheel(MouseEventArgs e)
            {
                try
                {
                    if (e.Delta > 0)
                    {
                        if (m_eMouseScroll != null)
                        {
                            m_eMouseScroll(this, new TleScrollEventArgs(1));
                        }
                    }
                    else if (e.Delta < 0 && m_eMouseScroll != null)
                    {
                        m_eMouseScroll(this, new TleScrollEventArgs(-1));
                    }
                }
                catch (Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
            }
        }
        #endregion

        #region ITLEView
        /// <summary>
        /// Forwards to Control.Invoke, which runs the delegate on the thread owning the control's
        /// handle and returns its result; Invoke needs that handle, which IsHandleCreated below
        /// lets callers check first.
        /// </summary>
        object TleDataClasses.ITLEView.Invoke(Delegate _method)
        {
            return this.Invoke(_method);
        }

        bool TleDataClasses.ITLEView.IsHandleCreated
        {
            get { return this.IsHandleCreated; }
        }
        #endregion

        #region Delegados
        /// <summary>
        /// Delegate type with the same parameters and return type as a scroll-setting call, so such
        /// a call can be passed through Invoke.
        /// </summary>
        private delegate TleDataClasses.TleReturnFlag m_delSetScroll(TleDataClasses.SetScrollBarAtNowLineType _type, int _offsetInPixels, TimeCode _tc, bool _forceIfOverflow);
        #endregion

        #region Enumeraciones
        /*Acciones que puede tomar por ejemplo un bloque en el TLE*/
        private enum TleAction
        {
            None,
            SelectionBox,
            SetNowLine,
            DragDrop,
            ResizeLeft,
            ResizeRight,
            Roll,
            Slip,
            Slide,
            DragAssetItem,
            DragTimelineElem,
            ViewBounds,
            MoveTagAudioLevel,
            MoveTagAudioLevelBetweenInOut,
            MoveTagAudioLevelLine,
            BeforeMoveTagAudioLevelLine,
			BeforeMoveGPITag,
            MoveGPITag,
        }

        /*Estilos para los snaps que mueve el mouse*/
        private enum SnapMode
        {
            NoSnap,
            SnapHead,
            SnapTail,
            Vertical,
        }

        private enum GetCurrentMode
        {
            BLOCKFROMMOUSE,
            MOUSEFROMBLOCK,
            /// <summary>
            /// An alias, not a third mode: TL2Mouse and MOUSEFROMBLOCK share the same value, so
            /// comparisons treat them as equal.
            /// </summary>
            TL2Mouse = MOUSEFROMBLOCK
        }

        /*Tipo de movimiento que se puede hacer con un clip*/
        private enum MoveType
        {
            /// <summary>
            /// Each name pairs the number of blocks moved with the number of tracks involved.
            /// </summary>
            MOVE_1_BLOCK_1_TRACK,
            MOVE_N_BLOCKS_1_TRACK,
            MOVE_1_BLOCK_N_TRACKS,
            MOVE_N_BLOCK_N_TRACKS,
            ERROR
        }
        #endregion

        #region Clases

        private class DebugStatus
        {
            /// <summary>
            /// Starts with only STANDARDCONSOLE set. Being static, the flags are shared by all
            /// TleView instances.
            /// </summary>
            private static DebugClass m_Status = DebugClass.STANDARDCONSOLE;
            /// <summary>
            /// True only when every bit in _flag is set, so a combined flag needs all of its parts.
            /// </summary>
            public static bool GetFlag(DebugClass _flag)
            {
                return ((m_Status & _flag) == _flag);
            }
            /// <summary>
            /// Static and starting at -1, shared like the flags.
            /// </summary>
            public static int trackToShow = -1;
            /// <summary>
            /// XOR toggles the bits. Starting from 1, SwitchFlag(TOOLTIPS) gives 5 and returns
            /// true; calling it again gives 1 and returns false.
            /// </summary>
            public static bool SwitchFlag(DebugClass _flag)
            {
                m_Status ^= _flag;
                return GetFlag(_flag);
            }
        }

        #endregion

        #region Enumeradores

        /// <summary>
        /// Tipo de Debug, se puede elegir tener la ventana del debug y lo que uno quiere ver
        /// </summary>
        [Flags()]
        private enum DebugClass
        {
            /// <summary>
            /// Each value is a distinct bit, so values combine with | and are tested through
            /// DebugStatus.GetFlag.
            /// </summary>
            STANDARDCONSOLE = 1,
            LASTNOTIFICATIONS = 2,
            TOOLTIPS = 4,
            AUDIOLEVEL = 8,
        }

        /*Propiedades del TLE que se pueden ver en el debug*/
        private enum DebugSpecialInfo
        {
            /// <summary>
            /// Not a flags enum: plain sequential values, one per property.
            /// </summary>
            SPEED,
            GUID,
            GROWINGCLIP,
            LOUTHID,
        }
        #endregion

    }
}

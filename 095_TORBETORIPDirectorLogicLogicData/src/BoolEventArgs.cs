/*
 * Event arguments that carry one bool value, set by the constructor and writable afterwards.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    class BoolEventArgs : EventArgs
    {
        public bool m_Param = false;

        public BoolEventArgs(bool _param)
        {
            m_Param = _param;
        }
    }
}

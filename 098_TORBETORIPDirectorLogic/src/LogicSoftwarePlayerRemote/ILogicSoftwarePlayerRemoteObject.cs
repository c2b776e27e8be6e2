/*
 * Remote form of the player. It adds a round-trip message test, collection of reported events as a
 * list, and audio and size notifications using System.Drawing sizes.
 */
using System.Drawing;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic.LogicSoftwarePlayer;

namespace TORBETOR.IPDirector.Logic.LogicSoftwarePlayerRemote
{
    internal interface ILogicSoftwarePlayerRemoteObject : ILogicSoftwarePlayerBase
    {
        string TestCommunication(string _Msg);
        List<ILogicSoftwarePlayerRemoteEvents> GetLatestEvents();

        void DoAudioInvalidate();
        void DoAudioSizeChanged(Size[] _Sizes);
        void DoSizeChanged(Size _Size);
    }

}

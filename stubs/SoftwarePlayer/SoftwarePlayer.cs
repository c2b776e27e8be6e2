// STAND-IN for SoftwarePlayer.exe, the host process of the software (lo-res) player, which the repository lacks: 081's
// SPWrapper starts it beside the program with its SPParameters as arguments (the video panel's handle, the VU meters',
// the audio tracks, the remoting port) and asks its SPRemoteObject over TCP remoting at the ports of the range the
// database's Net_SoftwarePlayerPortRange* set above that port (113 CNetConfiguration), under the name "SoftwarePlayerServer". It serves 081's own SPRemoteObject there, which drives the MMEPlayer stand-in (stubs/MMEPlayer);
// no video.
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using IpdSPWrapper;

namespace SoftwarePlayer
{
    public static class Program
    {
        public static void Main(string[] _Args)
        {
            SPRemoteObject.m_SPParameters = new SPParameters(string.Join(" ", _Args));
            // the first free port of the range, where the wrapper's scan begins
            int[] range = new NetConfiguration.CNetConfiguration().SoftwarePlayerPortRange;
            for (int port = SPRemoteObject.m_SPParameters.Port + range[0]; port < SPRemoteObject.m_SPParameters.Port + range[1]; port++)
            {
                try
                {
                    ChannelServices.RegisterChannel(new TcpChannel(port), false);
                    break;
                }
                catch (System.Net.Sockets.SocketException)
                {
                }
            }
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(SPRemoteObject), "SoftwarePlayerServer", WellKnownObjectMode.Singleton);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}

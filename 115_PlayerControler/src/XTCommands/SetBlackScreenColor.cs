/*
 * Lists three black-screen color choices with the explicit values 0, 1 and 2.
 */
using RenlaNix;

using IpdDataObject;
using BatchCommand;
using ChannelManager;
using Log.CLog;


namespace PlayerControler.XTCommands
{
    public enum SetBlackScreenColor
    {
        Black = 0,
        White = 1,
        None = 2

    }
}

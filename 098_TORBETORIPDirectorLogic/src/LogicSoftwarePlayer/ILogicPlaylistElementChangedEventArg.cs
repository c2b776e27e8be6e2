/*
 * Settable GUID strings for the current element, next element and current media, carried by
 * ePlaylistElementChanged.
 */
namespace TORBETOR.IPDirector.Logic.LogicSoftwarePlayer
{
    internal interface ILogicPlaylistElementChangedEventArg
    {
        string CurrElemGuid { get; set; }

        string NextElemGuid { get; set; }

        string CurrMediaGuid { get; set; }

    }

}

using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// A playlist element tag with its database conversions.
    /// </summary>
    internal interface ILogicInternalIpdBasedPlaylistTag : ILogicIpdBasedPlaylistTag
    {
        void From(IDAIpdBasedPlaylistTag _obj);
        IDAIpdBasedPlaylistTag To();
    }
}

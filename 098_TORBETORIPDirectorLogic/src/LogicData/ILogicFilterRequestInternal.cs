using TORBETOR.IPDirector.DataAccess.DAFilter;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// The filter request as the logic layer sees it: the data-access request it wraps.
    /// </summary>
    internal interface ILogicFilterRequestInternal : ILogicFilterRequest
    {
        void From(IDAFilterRequest _obj);
        IDAFilterRequest To();
    }
}

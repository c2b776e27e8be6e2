/*
 * Internal view of a logsheet meta profile that adds a read-only ID and links it to
 * ILogicMetaDataLogsheetMetaProfile through the internal item-collection and data-base contracts.
 */
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlMetaDataLogsheetMetaProfileInternal : ICtrlMetaDataLogsheetMetaProfile, ICtrlDataBaseItemColectionInternal<ICtrlMetaDataLogsheetMetaProfile, ILogicMetaDataLogsheetMetaProfile>, ICtrlDataBaseInternal<ILogicMetaDataLogsheetMetaProfile>
    {
        int ID
        {
            get;
        }
    }
}

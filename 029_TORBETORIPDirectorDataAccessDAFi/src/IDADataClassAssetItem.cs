/*
 * Extends IDADataClass with a settable IsFirstLevel flag beside IsLastLevel.
 */
namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDADataClassAssetItem : IDADataClass
    {
        bool IsFirstLevel
        {
            get;
            set;
        }
    }
}

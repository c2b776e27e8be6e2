/*
 * Declares the internal asset item faces: the resume item converts to and from
 * ILogicAssetItemResume, and the asset item adds a settable int ID to its ILogicAssetItem
 * conversion.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Logic.LogicData;

#pragma warning disable 109
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlAssetItemResumeInternal : ICtrlAssetItemResume
    {
        void From(ILogicAssetItemResume _obj);
        ILogicAssetItemResume To();
    }

    internal interface ICtrlAssetItemInternal : ICtrlAssetItem, ICtrlDataBaseInternal<ILogicAssetItem>
	{
		int ID { get; set; }
	}

}
#pragma warning restore

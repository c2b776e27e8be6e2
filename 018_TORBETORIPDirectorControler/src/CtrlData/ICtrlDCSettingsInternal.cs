/*
 * Internal DC settings face: a settable ID and Name, From/To with ILogicDCSettings, Set taking the
 * public ICtrlDCSettings, and equality against ILogicDCSettings.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Logic.LogicData;

#pragma warning disable 109
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlDCSettingsInternal : ICtrlDCSettings, ICtrlDataBaseInternal<ICtrlDCSettings, ILogicDCSettings>, System.IEquatable<ILogicDCSettings>
	{
        int ID { get; set; }
        string Name { get; set; }
	}
}
#pragma warning restore

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using TORBETOR.IPDirector.Logic.LogicData;
	/// <summary>
	/// Internal face of ICtrlIpdBasedPlaylistTag. No class implements it here.
	/// </summary>
	internal interface ICtrlIpdBasedPlaylistTagInternal : ICtrlIpdBasedPlaylistTag, ICtrlDataBaseInternal<ILogicIpdBasedPlaylistTag>
	{
	}
}

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Logic;

	/// <summary>
	/// Internal face of ICtrlConfigSwapAudio: the public members plus the conversion to and from the logic object. Implemented by ConfigSwapAudio (016).
	/// </summary>
	internal interface ICtrlConfigSwapAudioInternal : ICtrlConfigSwapAudio, ICtrlDataBaseInternal<ICtrlConfigSwapAudioInternal, ILogicConfigSwapAudio>, IEquatable<ILogicConfigSwapAudio>
	{
	}
}

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.Linq;
	using System.Drawing;
	using TORBETOR.IPDirector.Logic.LogicData;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using TORBETOR.IPDirector.Infrastructure;

	/// <summary>
	/// Internal face of ICtrlTleNewTagInfo: the public members plus the conversion to and from the logic object. Implemented by TleNewTagInfo (016).
	/// </summary>
	internal interface ICtrlTleNewTagInfoInternal : ICtrlTleNewTagInfo, ICtrlDataBaseInternal<ILogicTleNewTagInfo>
	{
	}
}

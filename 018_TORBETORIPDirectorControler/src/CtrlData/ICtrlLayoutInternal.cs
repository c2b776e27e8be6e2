namespace TORBETOR.IPDirector.Controler.CtrlData
{
	using System;
	using System.ComponentModel;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;
	using System.Windows.Media.Imaging;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using System.Windows.Media;

	/// <summary>
	/// Internal face of ICtrlLayout: the public members plus the conversion to and from the logic object. Implemented by Layout (016).
	/// </summary>
	internal interface ICtrlLayoutInternal : ICtrlLayout, ICtrlDataBaseInternal<ICtrlLayoutInternal, ILogicLayout>, IEquatable<ILogicLayout>
	{
	}
}

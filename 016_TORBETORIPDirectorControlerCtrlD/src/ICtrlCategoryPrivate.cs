using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Internal interface to ICtrlCategory
	/// </summary>
	internal interface ICtrlCategoryPrivate : ICtrlCategoryInternal
	{
		/// <summary>
		/// Source Category
		/// </summary>
		ILogicCategory SourceCategory
		{
			// Logic-layer category behind this object; it has no setter.
			get;
		}
	} //ICtrlCategoryPrivate
}////namespace TORBETOR.IPDirector.Controler.CtrlData

using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
	/// <summary>
	/// Internal Interface to ICtrlCSVProfile
	/// </summary>
	internal interface ICtrlCSVProfilePrivate : ICtrlCSVProfileInternal
	{
		#region properties
		/// <summary>
		/// Source CSVProfile
		/// </summary>
		ILogicCSVProfile SourceCSVProfile
		{
			// Logic-layer CSV profile wrapped by this object, exposed for reading only.
			get;
		}
		#endregion //properties

	} //ICtrlCSVProfilePrivate
}////namespace TORBETOR.IPDirector.Controler.CtrlData

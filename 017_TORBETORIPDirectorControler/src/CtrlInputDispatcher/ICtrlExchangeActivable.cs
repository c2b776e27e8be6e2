using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.Controler.CtrlInputDispatcher
{
    /// <summary>
    /// This interface must be implement by Object that can be take focus (like ViewModel)
    /// </summary>
	public interface ICtrlExchangeActivable
	{
		#region -
	    #region PUBLIC
		#region Method(s)
		/// <summary>
		/// Called when the object is to take focus.
		/// </summary>
		void Activate();
		#endregion
		#endregion
		#endregion
	}
}

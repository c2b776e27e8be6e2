using RenlaNix;
using System.Windows.Forms;
using CLog = global::Log.CLog;
using Shortcut;

namespace IpdInterfaces {
	/// <summary>
	/// Interface pour les Child Desktop
	/// </summary>
	public interface IChildDesktop {
		/// <summary>
		/// Active un bureau Mise en sommeil
		/// </summary>
		void DesktopSleep();
		/// <summary>
		/// Remobilise un bureau
		/// </summary>
		void DesktopWakeUp();
	}
}

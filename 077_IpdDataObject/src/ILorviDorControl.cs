using System.Drawing.Drawing2D;

namespace IpdDataObject {
	/// <summary>
	/// Interface pour les controls Dessinable
	/// </summary>
	public interface ILorviDorControl {
		/// <summary>
		/// Chemin d'accés à afficher
		/// </summary>
		GraphicsPath graphicsPath { get; }
	}
}

using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;


namespace TORBETOR.IPDirector.Controler.CtrlTargetManager
{
	/// <summary>
	/// Host-side contract of the transfer monitoring module. It holds the switches that decide what
	/// the monitoring control shows and filters.
	/// </summary>
	internal interface ICtrlTransferMonitoring : IGfxWPFModuleController
	{
		#region Proeprties

		/// <summary>
		/// Gets or sets a value indicating whether the clip limit panel must be displayed.
		/// </summary>
		/// <value><c>true</c> if [show panel clip limit]; otherwise, <c>false</c>.</value>
        bool ShowPanelClipLimit { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether the combobox "My Transfert", "All Transfert" must be visible.
		/// </summary>
		/// <value><c>true</c> if [show all my transfert combo]; otherwise, <c>false</c>.</value>
		bool ShowAllMyTransferCombo { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [my transfert only].
		/// </summary>
		/// <value><c>true</c> if [my transfert only]; otherwise, <c>false</c>.</value>
		bool MyTransfertOnly { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [current transfert only].
		/// </summary>
		/// <value><c>true</c> if [current transfert only]; otherwise, <c>false</c>.</value>
		bool CurrentTransfertOnly { get; set; }
		#endregion Properties
	}
}

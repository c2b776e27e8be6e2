using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Controler.CtrlLogicFilterSF;
using TORBETOR.IPDirector.Controler.CtrlLogicUserManagerSF;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlTargetManager
{
	/// <summary>
	/// Contract of the transfer monitoring control. Besides its commands, it carries the clip quota
	/// figures shown in the clip limit panel.
	/// </summary>
	internal interface ICtrlTransferMonitoringControl : 
          IGfxWPFModuleController
	{
		#region Properties

		/// <summary>
		/// Gets or sets a value indicating whether the user have a clip limit property.
		/// </summary>
		/// <value>
		/// <c>true</c> if [user have clip limit]; otherwise, <c>false</c>.
		/// </value>
        bool UserHaveClipLimit { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether a refresh is required for the Clip Limit Values.
		/// </summary>
		/// <value>
		/// <c>true</c> if [need to refresh clip limit]; otherwise, <c>false</c>.
		/// </value>
		bool NeedToRefreshClipLimit { get; set; }

		#region [Drop Down List ALL MY TRANSFER]

		/// <summary>
		/// Gets or sets a value indicating whether [all my transfer combo visible].
		/// </summary>
		/// <value>
		/// <c>true</c> if [all my transfer combo visible]; otherwise, <c>false</c>.
		/// </value>
		bool AllMyTransferComboVisible { get; set; }

		/// <summary>
		/// Gets or sets the values of the alltransfertcombo.
		/// </summary>
		/// <value>The values of the alltransfertcombo.</value>
		ObservableCollection<string> AllMyTransferComboValues { get; set; }

		/// <summary>
		/// Gets or sets the selected value of alltransfertcombo.
		/// </summary>
		/// <value>The selected value of alltransfertcombo.</value>
		string SelectedAllMyTransferCombo { get; set; }
		#endregion

		#region ICommand

		/// <summary>
        /// the command corresponding to the "selected index changed event".
        /// </summary>
        ICommand AllMyTransferComboSelectionChangedCommand
        {
            // Bound to the selection-changed event of the all/my transfer combo. It is expected to
            // apply SelectedAllMyTransferCombo to the filtering.
            get;
        }

		/// <summary>
		/// The Command to cancel a job
		/// </summary>
		ICommand CancelJobCommand
		{ get; }

		/// <summary>
		/// The Command to clear a history
		/// </summary>
		ICommand ClearHistoryCommand
		{ get; }

		/// <summary>
		/// The Command to clear the selection of elements
		/// </summary>
		ICommand ClearSelectedCommand
		{ get; }

		/// <summary>
		/// Command to refresh all jobs
		/// </summary>
		ICommand RefreshCommand
		{ get; }
		#endregion

		/// <summary>
		/// Gets or sets a value indicating whether [current transfert only].
		/// </summary>
		/// <value><c>true</c> if [current transfert only]; otherwise, <c>false</c>.</value>
		bool CurrentTransfertOnly { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [my transfert only].
		/// </summary>
		/// <value><c>true</c> if [my transfert only]; otherwise, <c>false</c>.</value>
		bool MyTransfertOnly { get; set; }

		/// <summary>
		/// Gets or sets the nb clip.
		/// </summary>
		/// <value>The nb clip.</value>
		string NbClip { get; set; }

		/// <summary>
		/// Gets or sets the PCT clip created.
		/// </summary>
		/// <value>The PCT clip created.</value>
		int PctClipCreated { get; set; }

		/// <summary>
		/// Gets or sets the remaining clip duration.
		/// </summary>
		/// <value>The remaining clip duration.</value>
		string RemainingClipDuration { get; set; }

		/// <summary>
		/// Gets or sets the remaining clip.
		/// </summary>
		/// <value>The remaining clip.</value>
		string RemainingClip { get; set; }

		/// <summary>
		/// Gets or sets the ID of the selected elements in a tree. This is only a support to send requests.
		/// </summary>
		/// <value>The selected elems ID.</value>
		ObservableCollection<int> SelectedElemsID { get; set; }

		/// <summary>
		/// Gets or sets the type the selected elements in a tree. This is only a support to send requests.
		/// </summary>
		CtrlElementType SelectedElemsType { get; set; }

		/// <summary>
		/// Gets or sets the total clip duration.
		/// </summary>
		/// <value>The total clip duration.</value>
		string TotalClipDuration { get; set; }

		/// <summary>
		/// Gets the Logic ctrl logic user manager SF.
		/// </summary>
		/// <value>The ctrl logic user manager SF.</value>
		ICtrlLogicUserManagerSF CtrlLogicUserManagerSF { get; }

		/// <summary>
		/// Gets the Logic ctrl logic filter SF.
		/// </summary>
		/// <value>The ctrl logic filter SF.</value>
		ICtrlLogicFilterSF CtrlLogicFilterSF { get; }
		#endregion

	}
}

using System.Linq;
using TORBETOR.IPDirector.Controler.CtrlLogicAutoCompleteSL;
using TORBETOR.IPDirector.Controler.CtrlData;
using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls;


namespace TORBETOR.IPDirector.Controler.CtrlAutoComplete
{
    /// <summary>
    /// Interface for a control associated with a WPF Element
    /// </summary>
    interface ICtrlAutoComplete : IGfxWPFModuleController
    {
        /// <summary>
        /// This command is fired by the view whenever the content of the field is changed
        /// Its execution should trigger the fetching of search result
        /// </summary>
        ICommand TextChangedCommand { get; }

        /// <summary>
        /// The suggestion list is an observable collection, so the view updates when results are
        /// added or removed.
        /// </summary>
        CtrlData.ICtrlObservableCollection<CtrlData.ICtrlAutoCompleteResult> Suggestions { get; }

        /// <summary>
        /// SelectionStart is a caret position in Text, and SelectedIndex is a position in
        /// Suggestions. Both are plain ints, and this contract places no bounds on them.
        /// </summary>
        int SelectionStart { get; set; }
        /// <summary>
        /// A selected index of -1 is the usual WPF value for no selection, if the view follows that
        /// convention.
        /// </summary>
        int SelectedIndex { get; set; }

        /// <summary>
        /// Gets the maximum length of the text
        /// </summary>
        int MaxLength { get; set; }

        /// <summary>
        /// Hides the dropdown
        /// </summary>
        void HideDropdown();

        /// <summary>
        ///  Hides the dropdown and prevents the fetching of results from server until the user type something again
        /// </summary>
        void ValidateChoice();

        /// <summary>
        /// Hides the dropdown
        /// </summary>
        void ValidateChoice(ICtrlAutoCompleteResult _selectedresult);


        /// <summary>
        /// Get/Set that indicate whether the text from results should be added quotes (true) on expand or not (false)
        /// Default value is true
        /// </summary>
        bool AddQuotesOnKeywords { get; set; }

        /// <summary>
        /// The text of the widget
        /// </summary>
        string Text { get; set; }

        /// <summary>
        /// The metadata criteria to search on
        /// </summary>
        CtrlField Field { get; set; }

        /// <summary>
        /// The type of item to search for
        /// </summary>
        CtrlItemType ItemType { get; set; }

        /// <summary>
        /// To uniquely identify an instance of an auto-completeview
        /// </summary>
        int UFID { get; set; }

        /// <summary>
        /// Prevent the sending of request to the server if set to true
        /// Returns true if the server request was actually cancelled 
        /// if false, it means that we couldn't stop the request thread, hance a second one will pop
        /// </summary>
        bool PreventSendRequest { get; set; }

        /// <summary>
        /// indicate that the search request sent was not valid and thus should be rejected as much as possible
        /// </summary>
        void SkipResponseForLastRequest();
    }
}

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Controler.CtrlDataGridControl;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlKeywordList;

namespace TORBETOR.IPDirector.Controler.CtrlEdl
{
    /// <summary>
    /// Window that edit or creates a new edl element
    /// </summary>
    internal enum NewEditWindowAction
    {
        /// <summary>
        /// Create a new edl element
        /// </summary>
        New,
        /// <summary>
        /// Edit an edl element
        /// </summary>
        Edit,
        /// <summary>
        /// Do nothing
        /// </summary>
        Nothing,
        /// <summary>
        /// [TORBETOR INTERNAL] : not used
        /// </summary>
        ConvertFromPlaylist
    };

    /// <summary>
    /// Represents an Edl element
    /// </summary>
    internal interface ICtrlNewEdit :
        ICtrlLogicActionView
    {
        #region Properties

        /// <summary>
        /// The edit that this window creates or changes.
        /// </summary>
        ICtrlEdit Edit { get; set; }
        /// <summary>
        /// The keyword panel for the edit.
        /// </summary>
        ICtrlKeywordPanel CtrlKeywordPanel { get; }

        #endregion // Properties
       
        #region Commands

        /// <summary>
        /// OK keeps the changes, and Cancel drops them.
        /// </summary>
        ICommand OKCommand { get; }
        ICommand CancelCommand { get; }
        /// <summary>
        /// ShowMetadata is a property and not a command; ChangeShowMetadataCommand switches it.
        /// </summary>
        bool ShowMetadata { get; set; }
        ICommand ChangeShowMetadataCommand { get; }

        #endregion

    }
}

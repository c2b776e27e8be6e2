using System.Windows.Input;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using System.Collections.Generic;

using TORBETOR.IPDirector.Controler.CtrlLogicAction;
using TORBETOR.IPDirector.Controler.CtrlData;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlTargetManager
{
    /// <summary>
    /// View-model contract for the dialog that creates a transfer target. It is both a logic-action
    /// view and a graphics view model, so any implementation must satisfy both contracts.
    /// </summary>
    internal interface ICtrlNewTarget : 
          ICtrlLogicActionView
        , IGfxViewModelView
    {
        #region Properties

        /// <summary>
        /// Get or sets Target Name.
        /// </summary>
        string TargetName
        { 
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets the studio files DestinationDirectory.
        /// </summary>
        string BackupDestinationDirectory
        {
            get;
            set;
        }

        /// <summary>
        /// Get Data Base Studio Files
        /// </summary>
        ICtrlObservableCollection<ICtrlXMLUnit> XFiles
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the selected item in the xml files list.
        /// </summary>
        ICtrlXMLUnit SelectedXFiles
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the current file format
        /// </summary>
        CIPRemoteConstants.XFileWrappingFormat SelectedFileFormat
        {
            get;
            set;
        }
        /// <summary>
        /// Lists the format names the view offers for choice. It has no summary, and nothing in
        /// this contract ties its entries to the values of SelectedFileFormat, so keep the two
        /// consistent in the implementation.
        /// </summary>
        List<string> FileFormat
        {
            get;
            set;
        }
        /// <summary>
        /// Gets or sets a value indicating whether [generate XML file] ( CleanEdit ).
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [generate XML file]; otherwise, <c>false</c>.
        /// </value>
        bool GenerateXMLMetadataFile
        {
            // Together with XMLMetadataFilePath, this decides whether a metadata file is produced.
            // The path is only meaningful when this flag is true.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the XML metadata file path.
        /// </summary>
        string XMLMetadataFilePath
        {
            get;
            set;
        }

        #endregion Properties

        #region Commands

        /// <summary>
        /// Gets the OK command for this view model
        /// </summary>
        ICommand OKCommand
        { get; }



        /// <summary>
        /// Get Browse Backup Destination Directory
        /// </summary>
        ICommand BrowseBackupDestinationDirectoryCommand
        {
            // Lets the user pick BackupDestinationDirectory instead of typing it.
            get;
        }
        /// <summary>
        /// Gets the browser command to search a XMLMetadata file path.
        /// </summary>
        ICommand BrowseXMLMetadataFilePathCommand
        {
            // Lets the user pick XMLMetadataFilePath instead of typing it.
            get;
        }

        /// <summary>
        /// Gets the cancel command for this view model
        /// </summary>
        ICommand CancelCommand
        { get; }

        #endregion Commands
    }
}

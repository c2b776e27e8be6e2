using TORBETOR.IPDirector.Controler.CtrlMessageBox;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using System;
    /// <summary>
    /// One selectable answer in a message box. The Guid identifies the answer independently of its
    /// displayed text.
    /// </summary>
    interface ICtrlAnswerItem
    {
        /// <summary>
        /// This guid allows an answer item to be identifiable.
        /// For example, the guid rep of the product name can be used for the "add" answer.
        /// </summary>
        Guid Guid { get; }

        /// <summary>
        /// This field is shown on the DisplayString property of ctrlmessagebox
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Indicates if this answer is set by default
        /// </summary>
        bool IsDefault { get; set; }

        /// <summary>
        /// Indicates if it is the "Cancel" answer
        /// </summary>
        bool IsCancel { get; }

        /// <summary>
        /// Indicates if this answer will be the default answer when applying to multiple answer dialog and Generalize choice is checked.
        /// </summary>
        bool IsLogicalDefault { get; }

        /// <summary>
        /// True if this answer can be generalized to a multiple answer dialog
        /// </summary>
        bool IsGeneralizable { get; }

        /// <summary>
        /// indicates if that answer item can be selected or not.
        /// </summary>
        bool IsEnable { get; set; }

        /// <summary>
        /// Indicates the button result for the ctrlmessagebox
        /// Must be CtrlMessageBoxResult.YesNo, CtrlMessageBoxResult.OkCancel or CtrlMessageBoxResult.CancelTryContinue
        /// </summary>
        CtrlMessageBoxResult ButtonType { get; set; }
    }

}

using System;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicAction;
using CtrlMessageBoxResult = TORBETOR.IPDirector.Controler.CtrlMessageBox.CtrlMessageBoxResult;


namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// One answer choice in a message box, either built from a button kind or copied from a logic
    /// answer item.
    /// </summary>
    internal class AnswerItem
        : ICtrlAnswerItem
    {
        #region Properties

        /// <summary>
        /// Gets or sets a value indicating what will be displayed on the answer item
        /// </summary>
        public string Description
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating if this answer is the cancel value
        /// </summary>
        public bool IsCancel
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating if this answer is the default value
        /// </summary>
        public bool IsDefault
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating if this answer can be generalize
        /// </summary>
        public bool IsGeneralizable
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating if this answer is the default logic value
        /// </summary>
        public bool IsLogicalDefault
        {
            get;
            set;
        }

        public Guid Guid
        {
            get;
            set;
        }

        public bool IsEnable
        {
            get;
            set;
        }

        public CtrlMessageBoxResult ButtonType
        {
            get;
            set;
        }

        #endregion Properties

        #region Constructor

        protected string m_LogType = "CtrlData";

        /// <summary>
        /// Initializes a new instance of the <see cref="AnswerItem"/> class.
        /// </summary>
        public AnswerItem()
        {
            // The defaults give a plain "OK" answer that is enabled and default, with an empty
            // Guid.
            this.Description = "OK";
            this.IsCancel = false;
            this.IsDefault = true;
            this.IsGeneralizable = false;
            this.Guid = Guid.Empty;
            this.IsEnable = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AnswerItem"/> class.
        /// </summary>
        /// <param name="_MessageBoxButton">The _ message box button.</param>
        public AnswerItem( CtrlMessageBoxResult _MessageBoxButton )
            : this()
        {
            // IsDefault keeps the true set by the base constructor, so every answer built from a
            // button kind is marked default.
            try
            {
                this.IsCancel = ( CtrlMessageBoxResult.Cancel == _MessageBoxButton );
                // Only the Yes1of2 and No1of2 answers can be generalized, which matches their "to
                // all" labels.
                this.IsGeneralizable = ( CtrlMessageBoxResult.Yes1of2 == _MessageBoxButton ||
                    CtrlMessageBoxResult.No1of2 == _MessageBoxButton );
                this.ButtonType = _MessageBoxButton;
                switch( _MessageBoxButton )
                {
                    case CtrlMessageBoxResult.Ok:
                        this.Description = "Ok";
                        break;
                    case CtrlMessageBoxResult.Cancel:
                        this.Description = "Cancel";
                        break;
                    case CtrlMessageBoxResult.Yes:
                        this.Description = "Yes";
                        break;
                    case CtrlMessageBoxResult.No:
                        this.Description = "No";
                        break;
                    case CtrlMessageBoxResult.Yes1of2:
                        this.Description = "Yes to all";
                        break;
                    case CtrlMessageBoxResult.No1of2:
                        this.Description = "No to all";
                        break;
                    // For any other button kind the label stays "OK" from the base constructor.
                    default:
                        break;
                }
            }
            catch( Exception _exc )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, _exc );
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AnswerItem"/> class.
        /// </summary>
        /// <param name="_MessageBoxButton">The _ message box button.</param>
        /// <param name="_isCancel">if set to <c>true</c> [_is cancel].</param>
        public AnswerItem( CtrlMessageBoxResult _MessageBoxButton, bool _isCancel )
            : this( _MessageBoxButton )
        {
            // Overrides the cancel flag that was taken from the button kind, for example to make
            // No act as cancel.
            this.IsCancel = _isCancel;
        }

        /// <summary>
        /// ButtonType and IsEnable are not copied from the logic item, so they keep the enum's
        /// default value and true.
        /// </summary>
        public AnswerItem( ILogicAnswerItem _logicOne )
            : this()
        {
            try
            {
                // A null _logicOne makes this line throw. The error is logged, and the item keeps
                // its default "OK" values.
                this.Description = _logicOne.Description;
                this.IsCancel = _logicOne.IsCancel;
                this.IsDefault = _logicOne.IsDefault;
                this.IsGeneralizable = _logicOne.IsGeneralizable;
                this.Guid = _logicOne.Guid;
                this.IsLogicalDefault = _logicOne.IsLogicalDefault;
            }
            catch( Exception _exc )
            {
                InfraStaticPublic.Instance.Log.AddException( m_LogType, _exc );
            }
        }

        #endregion Constructor
    }
}

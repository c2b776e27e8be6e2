using System;
using System.ComponentModel;
using System.Windows.Forms;


/**
 * This control derives from the RadioButton control.
 */
namespace LorviDor
{
    public class ipdRadioButton : RadioButton, IFocusControl
    {	
        // Variables
        FocusControl m_focusControl = null;

        // Methods
        #region "Methods"
		public Control NextControlToFocus
		{
			// These properties forward to m_focusControl, which is null before the constructor
			// assigns it and after Dispose, so using them then throws NullReferenceException.
			get { return m_focusControl.NextControlToFocus; }
			set { m_focusControl.NextControlToFocus = value; }
		}
		public Control PreviousControlToFocus
		{
			get { return m_focusControl.PreviousControlToFocus; }
			set { m_focusControl.PreviousControlToFocus = value; }
		}
		public bool ActiveNextControlOnEnter
		{
			get { return m_focusControl.ActiveNextControlOnEnter; }
			set { m_focusControl.ActiveNextControlOnEnter = value; }
		}
		public ipdRadioButton()
        {
            // InitializeComponent runs first; the FocusControl is then created with this control
            // as its owner.
            InitializeComponent();
            
            //create a focus control which is used for every control to make the 
            //focus change for each control.
            m_focusControl = new FocusControl(this);
        }

		/// <summary>
		/// Initializes the ipdRadioButton Object and adds it to the given container
		/// </summary>
		/// <param name="container"></param>
		public ipdRadioButton(IContainer container)
        {            
            /// Required for Windows.Forms Class Composition Designer support
            container.Add(this);

            InitializeComponent();

            //create a focus control which is used for every control to make the 
            //focus change for each control.
            m_focusControl = new FocusControl(this);
        }

		/// <summary>
		/// Reimplemented Dispose
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
				if (components != null)
				{
					components.Dispose();
				}
            }
            base.Dispose( disposing );
            // This runs after base.Dispose whether or not disposing is true; the field is set to
            // null so a repeated Dispose does not release it twice.
            if(m_focusControl != null)
            {
                m_focusControl.Dispose(true);
                m_focusControl = null;
            }
        }


        #region Component Designer generated code

        /// <summary>
                /// Required method for Designer support - do not modify
                /// the contents of this method with the code editor.
                /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion
        private System.ComponentModel.IContainer components;
    }
}

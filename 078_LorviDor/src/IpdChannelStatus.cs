/*
 * Shows a channel as a small panel: a name label on top and a colored status box below, over a
 * rounded, vertically shaded background. Both parts are IpdChannelControl children created in
 * InitializeComponent. Most public properties forward their value to one child and call
 * Invalidate. AutoPaintButton switches between two painting modes. When true, each child paints
 * itself and this control's Paint event draws the background. When false, the children stop
 * painting themselves and the Paint handler is detached. The public IpdChannelStatus_Paint must
 * then be called with an outside Graphics, and it draws the background and both children shifted
 * by Location.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CLog = Log.CLog;

namespace LorviDor
{
    /// <summary>
    /// User Control permmettant l'affichage d'un status
    /// </summary>
    public class IpdChannelStatus : UserControl
    {
        #region members
        private Color m_BackColorFrom = Color.White;
        /// <summary>
        /// Top color of the vertical gradient behind both children. The control repaints only when
        /// the value differs.
        /// </summary>
        [Category("IpDirector Style")]
        [Description("Détermine la couleur du haut du bouton (utilisé pour faire un dégradé) ")]
        public Color BackGroundColorFrom
        {
            get { return m_BackColorFrom; }
            set
            {
                try
                {
                    if (m_BackColorFrom != value)
                    {
                        m_BackColorFrom = value;
                        Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(42, ex);
                }
            }
        }
        private Color m_BackbuttonColorTo = Color.Gray;
        /// <summary>
        /// Bottom color of the same gradient.
        /// </summary>
        [Category("IpDirector Style")]
        [Description("Détermine la couleur du bas du bouton (utilisé pour faire un dégradé) ")]
        public Color BackGroundColorTo
        {
            get { return m_BackbuttonColorTo; }
            set
            {
                try
                {
                    if (m_BackbuttonColorTo != value)
                    {
                        m_BackbuttonColorTo = value;
                        Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(42, ex);
                }
            }
        }
        private Color m_StatusBackGroundColor = Color.White;
        [Category("IpDirector Style")]
        [Description("Détermine la couleur du status")]
        public Color StatusBackGroundColor
        {
            get { return m_StatusBackGroundColor; }
            set
            {
                try
                {
                    if (m_StatusBackGroundColor != value)
                    {
                        m_StatusBackGroundColor = value;
                        // Setting both gradient ends of the status child to one color gives it a
                        // flat fill.
                        m_ChannelStatus.BackGroundColorFrom = value;
                        m_ChannelStatus.BackGroundColorTo = value;
                        Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(42, ex);
                }
            }
        }
        private float m_Radius = 5;
        [Category("IpDirector Style")]
        [Description("Détermine l'angle d'arrondi des labels ! Valeurs possibles : de 1 à 50")]
        public float Radius
        {
            get { return m_Radius; }
            set
            {
                try
                {
                    if (m_Radius != value)
                    {
                        m_Radius = value;
                        // The value is clamped after it is stored: 80 becomes 50 and -3 becomes 0.
                        if (m_Radius < 0)
                        {
                            m_Radius = 0;
                        }
                        if (m_Radius > 50)
                        {
                            m_Radius = 50;
                        }
                        Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(42, ex);
                }
            }
        }
        private Color m_NameTextColor = Color.Transparent;
        [Category("IpDirector Style")]
        [Description("Détermine la couleur du texte du nom du canal")]
        public Color NameTextColor
        {
            get { return m_NameTextColor; }
            set
            {
                try
                {
                    if (m_NameTextColor != value)
                    {
                        m_NameTextColor = value;
                        // The color goes to the name child's ForeColor, not to its TextColor,
                        // which InitializeComponent sets separately.
                        m_ChannelName.ForeColor = value;
                        Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(42, ex);
                }
            }
        }
        private Color m_StatusTextColor = Color.Transparent;
        [Category("IpDirector Style")]
        [Description("Détermine la couleur du texte du label")]
        public Color StatusTextColor
        {
            get { return m_StatusTextColor; }
            set
            {
                try
                {
                    if (m_StatusTextColor != value)
                    {
                        m_StatusTextColor = value;
                        m_ChannelStatus.ForeColor = value;
                        Invalidate();
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(42, ex);
                }
            }
        }

        private bool m_AutoPaintButton = true;
        public bool AutoPaintButton
        {
            get
            {
                return m_AutoPaintButton;
            }
            set
            {
                // The guard keeps at most one Paint handler attached. Turning the mode off and
                // then on again re-adds the single handler that InitializeComponent wired up for
                // the default true.
                if (m_AutoPaintButton != value)
                {
                    m_AutoPaintButton = value;
                    m_ChannelStatus.AutoPaintButton = m_AutoPaintButton;
                    m_ChannelName.AutoPaintButton = m_AutoPaintButton;
                    if (m_AutoPaintButton)
                    {
                        Paint += new PaintEventHandler(IpdChannelStatus_Paint);
                    }
                    else
                    {
                        Paint -= new PaintEventHandler(IpdChannelStatus_Paint);
                    }
                }
            }
        }


        private int m_LogType = 68;
        public enum enumLockedType { None, LockedByMe, LockedByXX }
        private enumLockedType m_LockedType = enumLockedType.None;
        public enumLockedType LockedType
        {
            get
            {
                return m_LockedType;
            }
            set
            {
                // Forwarded to the status child, with a repaint even when the value is unchanged.
                m_LockedType = value;
                m_ChannelStatus.LockedType = value;

                Invalidate();
            }
        }

        public enum enumRecStatus { None = -1, Idle = 12, On = 13 }
        private enumRecStatus m_RecStatus = enumRecStatus.None;
        public enumRecStatus RecStatus
        {
            get
            {
                return m_RecStatus;
            }
            set
            {

                m_RecStatus = value;
                // The enum's numeric value becomes the name child's ImageID: On gives 13, Idle
                // gives 12 and None gives -1, the same -1 the designer sets at start.
                m_ChannelName.ImageID = Convert.ToInt32(value);
            }
        }
        private int m_GroupNbr = -1;
        public int GroupNbr
        {
            get
            {
                return m_GroupNbr;
            }
            set
            {
                // GroupNbr feeds the status child's ImageID and FillKeyNbr its ImageFKID. Both
                // start at -1, the value the designer gives ImageID.
                m_GroupNbr = value;
                m_ChannelStatus.ImageID = value;
                Invalidate();
            }
        }
        private int m_FillKeyNbr = -1;
        public int FillKeyNbr
        {
            get
            {
                return m_FillKeyNbr;
            }
            set
            {
                m_FillKeyNbr = value;
                m_ChannelStatus.ImageFKID = value;
                Invalidate();
            }
        }

        private System.ComponentModel.IContainer components;
        private IpdChannelControl m_ChannelStatus;
        private IpdChannelControl m_ChannelName;
        private System.Windows.Forms.ImageList imageList1;

        #endregion

        #region Properties
        // label du statut
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public string ChannelName
        {
            // Name and status texts live only in the children; these properties just pass them
            // through.
            get { return m_ChannelName.Text; }
            set { m_ChannelName.Text = value; }
        }
        // label du statut
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public string ChannelStatus
        {
            get { return m_ChannelStatus.Text; }
            set { m_ChannelStatus.Text = value; }
        }
        // Alignement du status
        [Category("Appearance")]
        public IpdChannelControl.enumTextAlign StatusAlign
        {
            get { return m_ChannelStatus.TextAlign; }
            set { m_ChannelStatus.TextAlign = value; }
        }

        #endregion

        #region Constructor
        public IpdChannelStatus()
        {
            try
            {
                InitializeComponent();
                // Replaces the MistyRose back color that InitializeComponent sets, so only the
                // gradient path is visible at run time.
                BackColor = Color.Transparent;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        public void IpdChannelStatus_Paint(object sender, PaintEventArgs e)
        {
            try
            {

                // With AutoPaintButton off, the caller's Graphics uses the container's
                // coordinates, so drawing is shifted by this control's Location. Otherwise the
                // identity matrix keeps local coordinates.
                Matrix transform = new Matrix();
                if (!m_AutoPaintButton)
                {
                    transform.Translate(Location.X, Location.Y);
                }
                e.Graphics.Transform = transform;
                transform.Dispose();
                // The path fills the whole control, with all four corners rounded by the clamped
                // Radius.
                RoundedRectangle dr = new RoundedRectangle(new Rectangle(new Point(0, 0), Size), RoundedCorner.All, m_Radius);
                LinearGradientBrush brush = new LinearGradientBrush(dr.ToRectangle(), m_BackColorFrom, m_BackbuttonColorTo, LinearGradientMode.Vertical);
                Blend blend = new Blend();
                // Each factor is the share of the bottom color at a relative height. Up to 98% of
                // the height the fill stays within 40% of the way from the top to the bottom
                // color, and only the last 2% turns fully to the bottom color. On the default
                // 40-pixel height, the middle row at 0.49 is 20% toward the bottom color.
                blend.Factors = new float[] { 0.0F, 0.1F, 0.2F, 0.3F, 0.4F, 1.0F };
                blend.Positions = new float[] { 0.0F, 0.2F, 0.49F, 0.65F, 0.98F, 1.0F };
                brush.Blend = blend;
                e.Graphics.FillPath(brush, dr.ToGraphicsPath());

                if (!m_AutoPaintButton)
                {
                    // In the outside-painter mode the children are drawn with the same translated
                    // Graphics, after the background so that they appear on top of it.
                    m_ChannelName.IpdChannelControl_Paint(sender, e);
                    m_ChannelStatus.IpdChannelControl_Paint(sender, e);
                }
                // The transform is reset so that later drawing on a Graphics shared with the
                // caller is not shifted.
                e.Graphics.ResetTransform();
                brush.Dispose();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void lblText_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // Raises this control's MouseEnter from a child's event, so hover listeners
                // attached to the panel also react over the labels.
                OnMouseEnter(e);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void lblText_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                OnMouseLeave(e);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            // components owns imageList1. base.Dispose also disposes the child controls in
            // Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 100x40 double-buffered panel with the name child at (3,0), size 93x17, and the
        /// status child at (4,19), size 93x19. The status child starts with a red flat fill and
        /// white text. The Paint handler wired at the end matches AutoPaintButton's default of
        /// true.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_ChannelName = new IpdChannelControl();
            this.m_ChannelStatus = new IpdChannelControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_ChannelName
            // 
            this.m_ChannelName.AutoPaintButton = true;
            this.m_ChannelName.BackColor = System.Drawing.Color.Transparent;
            this.m_ChannelName.BackGroundColorFrom = System.Drawing.Color.Transparent;
            this.m_ChannelName.BackGroundColorTo = System.Drawing.Color.Transparent;
            this.m_ChannelName.ImageID = -1;
            this.m_ChannelName.Location = new System.Drawing.Point(3, 0);
            this.m_ChannelName.Name = "m_ChannelName";
            this.m_ChannelName.Radius = 0F;
            this.m_ChannelName.Size = new System.Drawing.Size(93, 17);
            this.m_ChannelName.TabIndex = 0;
            this.m_ChannelName.TextAlign = IpdChannelControl.enumTextAlign.MiddleCenter;
            this.m_ChannelName.TextColor = System.Drawing.Color.Black;
            this.m_ChannelName.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // m_ChannelStatus
            // 
            this.m_ChannelStatus.AutoPaintButton = true;
            this.m_ChannelStatus.BackColor = System.Drawing.Color.Transparent;
            this.m_ChannelStatus.BackGroundColorFrom = System.Drawing.Color.Red;
            this.m_ChannelStatus.BackGroundColorTo = System.Drawing.Color.Red;
            this.m_ChannelStatus.ImageID = -1;
            this.m_ChannelStatus.Location = new System.Drawing.Point(4, 19);
            this.m_ChannelStatus.Name = "m_ChannelStatus";
            this.m_ChannelStatus.Radius = 5F;
            this.m_ChannelStatus.Size = new System.Drawing.Size(93, 19);
            this.m_ChannelStatus.TabIndex = 1;
            this.m_ChannelStatus.TextAlign = IpdChannelControl.enumTextAlign.MiddleCenter;
            this.m_ChannelStatus.TextColor = System.Drawing.Color.White;
            this.m_ChannelStatus.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // IpdChannelStatus
            // 
            this.BackColor = System.Drawing.Color.MistyRose;
            this.Controls.Add(this.m_ChannelName);
            this.Controls.Add(this.m_ChannelStatus);
            this.DoubleBuffered = true;
            this.Name = "IpdChannelStatus";
            this.Size = new System.Drawing.Size(100, 40);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.IpdChannelStatus_Paint);
            this.ResumeLayout(false);

        }
        #endregion

    }
}

/*
 * Shows one top-most window, centred on its parent, whose client area is filled by a ucMonitoring
 * control docked in a panel. InitializeComponent builds a default control. Each parameterized
 * constructor disposes it and inserts a replacement built either for a local component (ID plus
 * monitoring object) or for a remote application reached by host and port.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Log.CLog;

namespace MonitoringManager
{
    /// <summary>
    /// Summary description for MonitoringForm.
    /// </summary>
    public class MonitoringForm : Form
    {
        #region Field
        private System.Windows.Forms.Panel panel1;
        private MonitoringManager.ucMonitoring ucMonitoring1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor/Destuctor
        public MonitoringForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public MonitoringForm(int _ComponentID, IMonitoringRemoteObject _Object)
        {
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Remove ucMonitoring from panel
            ucMonitoring1.Dispose();
            // The designer-built control is disposed and detached before its replacement is added,
            // so the panel ends up holding only the new control.
            panel1.Controls.Remove(ucMonitoring1);

            // Create new instance
            ucMonitoring1 = new ucMonitoring(_ComponentID, _Object);

            // 
            // ucMonitoring1
            // 
            this.ucMonitoring1.Dock = DockStyle.Fill;
            this.ucMonitoring1.Location = new System.Drawing.Point(0, 0);
            this.ucMonitoring1.Name = "ucMonitoring1";
            // Dock Fill resizes the control to the panel during layout, so this size applies only
            // until then.
            this.ucMonitoring1.Size = new System.Drawing.Size(820, 646);
            this.ucMonitoring1.TabIndex = 0;           

            // Add to panel
            panel1.Controls.Add(ucMonitoring1);
        }

        /// <summary>
        /// Besides swapping the control, this constructor appends " - " plus the software name and
        /// host to the title set by InitializeComponent.
        /// </summary>
        public MonitoringForm(string _SoftwareName, string _Host, int _Port)
        {
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Remove ucMonitoring from panel
            ucMonitoring1.Dispose();
            panel1.Controls.Remove(ucMonitoring1);

            // Create new instance
            ucMonitoring1 = new ucMonitoring(_SoftwareName, _Host, _Port);

            // 
            // ucMonitoring1
            // 
            this.ucMonitoring1.Dock = DockStyle.Fill;
            this.ucMonitoring1.Location = new System.Drawing.Point(0, 0);
            this.ucMonitoring1.Name = "ucMonitoring1";
            this.ucMonitoring1.Size = new System.Drawing.Size(820, 646);
            this.ucMonitoring1.TabIndex = 0;

            // Add to panel
            panel1.Controls.Add(ucMonitoring1);

            // Build the title
            this.Text += " - " + _SoftwareName + " - " + _Host;
        }
        #endregion

        #region Methodes
        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Releases only the designer components container; child controls such as the panel
            // are disposed by base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: the panel fills the form and the default ucMonitoring fills the panel;
        /// TopMost keeps the window above other windows.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.ucMonitoring1 = new MonitoringManager.ucMonitoring();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ucMonitoring1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(934, 646);
            this.panel1.TabIndex = 0;
            // 
            // ucMonitoring1
            // 
            this.ucMonitoring1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucMonitoring1.Location = new System.Drawing.Point(0, 0);
            this.ucMonitoring1.Name = "ucMonitoring1";
            this.ucMonitoring1.Size = new System.Drawing.Size(934, 646);
            this.ucMonitoring1.TabIndex = 0;
            // 
            // MonitoringForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 646);
            this.Controls.Add(this.panel1);
            this.Name = "MonitoringForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MonitoringManager";
            this.TopMost = true;
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}

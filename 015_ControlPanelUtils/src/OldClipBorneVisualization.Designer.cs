namespace ControlPanelUtils
{
    partial class OldClipBorneVisualization
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ClipBorneVisualization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.DoubleBuffered = true;
            this.Name = "ClipBorneVisualization";
            this.Size = new System.Drawing.Size(360, 10);
            this.Click += new System.EventHandler(this.ClipBorneVisualization_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ClipBorneVisualization_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ClipBorneVisualization_MouseMove);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ClipBorneVisualization_Paint);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ClipBorneVisualization_MouseUp);
            this.ResumeLayout(false);
        }
    }
}
